using System.Collections.Generic;
using System.Data;
using Model;
using Pub_Class;
using SQLHelper;

namespace DAL
{
    /// <summary>A QC check project with its check items (tables Gy_QCCheckProject, Gy_QCCheckProjectSub).</summary>
    public class ClsGy_QCCheckProjectMain
    {
        public List<ClsGy_QCCheckProjectSub> DetailColl = new List<ClsGy_QCCheckProjectSub>();

        /// <summary>Loads the items of project lngBillKey; false when there is no such project.</summary>
        public bool ShowBill(long lngBillKey, out string sReturn)
        {
            sReturn = "";
            DetailColl = new List<ClsGy_QCCheckProjectSub>();
            if (!new ClsGy_QCCheckProject_View().GetInfoByID(lngBillKey))
            {
                sReturn = "检验方案不存在";
                return false;
            }
            DataSet ds = new ClsCN().RunProcReturn("select * from Gy_QCCheckProjectSub where HInterID=@p0 order by HEntryID", "Gy_QCCheckProjectSub", ref sReturn, lngBillKey);
            if (ds == null) return false;
            foreach (DataRow oRow in ds.Tables[0].Rows)
            {
                ClsGy_QCCheckProjectSub oSub = new ClsGy_QCCheckProjectSub();
                oSub.HQCCheckItemID = ClsPub.isLong(oRow["HQCCheckItemID"]);
                oSub.HQCStd = ClsPub.isStrNull(oRow["HQCStd"]);
                oSub.HQCStdMax = ClsPub.isStrNull(oRow["HQCStdMax"]);
                oSub.HQCUnit = ClsPub.isStrNull(oRow["HQCUnit"]);
                DetailColl.Add(oSub);
            }
            return true;
        }
    }

    /// <summary>The barcodes of a bill (table Gy_BarCodeBill).</summary>
    public class ClsGy_BarCodeEdit_Ctl
    {
        /// <summary>The barcodes whose source bill is sBillNo; null on an error.</summary>
        public DataSet SetGridViewByBillNo(string sBillNo)
        {
            string sReturnInfo = "";
            return new ClsCN().RunProcReturn("select * from Gy_BarCodeBill where HSourceBillNo=@p0 order by HBarCode", "Gy_BarCodeBill", ref sReturnInfo, sBillNo);
        }
    }
}
