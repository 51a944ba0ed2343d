/*
 * Reads BOM headers from K3's database and picks the one BOM a product should use, returning its
 * ID and number.
 */
using System.Data;
using DBUtility;
using Model;
using Pub_Class;
using SQLHelper;

namespace DAL
{
    /// <summary>K3's BOMs (K3.Gy_ICBomBill_K3Main, HMaterID the product), read by the task-order screens.</summary>
    public class ClsGy_ICBomBill_K3 : ClsXt_BaseBill<ClsGy_ICBomBill_K3Main, ClsGy_ICBomBill_K3Sub>
    {
        public ClsGy_ICBomBill_K3()
        {
            // There is no body table and no bill type code, only the header table and the title.
            MvarItemKey = "K3.dbo.Gy_ICBomBill_K3Main";
            MvarItemKeySub = "";
            MvarReportTitle = "BOM";
            BillType = "";
        }

        //产品的BOM：未作废的，已审核的优先，再取最新的
        public bool Get_BOMIDByMaterID(long lngMaterID, ref long lngBomID, ref string sBomNumber)
        {
            string sReturnInfo = "";
            // For example, with a checked BOM 10 and an unchecked BOM 12 for the same product, BOM
            // 10 is returned.
            DataSet ds = new ClsCNK3().RunProcReturn("select top 1 HInterID, HBillNo from Gy_ICBomBill_K3Main where HMaterID=@p0 and HDeleteMan='' order by case when HChecker<>'' then 1 else 0 end desc, HInterID desc", "Gy_ICBomBill_K3Main", ref sReturnInfo, lngMaterID);
            // When nothing is found, the ref arguments keep their incoming values.
            if (ds == null || ds.Tables[0].Rows.Count == 0) return false;
            lngBomID = ClsPub.isLong(ds.Tables[0].Rows[0]["HInterID"]);
            sBomNumber = ClsPub.isStrNull(ds.Tables[0].Rows[0]["HBillNo"]);
            return true;
        }
    }
}
