using System.Data;
using DBUtility;
using Model;
using Pub_Class;

namespace DAL
{
    public class ClsSc_ICMOBill : ClsXt_BaseBill<ClsSc_ICMOBillMain, ClsSc_ICMOBillSub>
    {
        public ClsSc_ICMOBill()
        {
            MvarItemKey = "Sc_ICMOBillMain";
            MvarItemKeySub = "Sc_ICMOBillSub";
            MvarReportTitle = "生产任务单";
            BillType = "3710";
        }

        /// <summary>
        /// A task order may be deleted only while nothing stands on it: no issue list written by a
        /// release, no process flow card, assembly bill or pause record naming it.
        /// </summary>
        public bool Fun_AllowDeleteBill(long lngBillKey, ref string sReturn)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            DataSet ds = oCn.RunProcReturn("select (select count(*) from Sc_ICMOPPBom where HICMOInterID=@p0) HPPBom,"
                + " (select count(*) from Sc_ProcessExchangeBillMain where HICMOInterID=@p0) HProcExch,"
                + " (select count(*) from Sc_AssemblyBillMain where HICMOInterID=@p0) HAssembly,"
                + " (select count(*) from Sc_ICMOPauseBillMain where HICMOInterID=@p0) HPause", "Sc_ICMOBillMain", ref sReturn, lngBillKey);
            if (ds == null)
            {
                return false;
            }
            DataRow oRow = ds.Tables[0].Rows[0];
            sReturn = ClsPub.isLong(oRow["HPPBom"]) > 0 ? "单据已下达"
                : ClsPub.isLong(oRow["HProcExch"]) > 0 ? "单据已生成工序流转卡"
                : ClsPub.isLong(oRow["HAssembly"]) > 0 ? "单据已有生产组装单"
                : ClsPub.isLong(oRow["HPause"]) > 0 ? "单据已有任务挂起记录" : "";
            return sReturn == "";
        }

        /// <summary>
        /// 下达: writes the checked task order's issue list (Sc_ICMOPPBom) from its BOM, one row a BOM
        /// entry: the usage per product (entry quantity over the BOM's batch) and that times the
        /// planned quantity. A closed, voided or already released order, or a BOM without entries,
        /// is refused.
        /// </summary>
        public bool AddPPBom(long lngBillKey, ref string sReturn)
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            DataSet ds = oCn.RunProcReturn("select m.HChecker, m.HCloseMan, m.HDeleteMan, m.HBomID, m.HPlanQty,"
                + " (select count(*) from Sc_ICMOPPBom where HICMOInterID=m.HInterID) HPPBom,"
                + " (select count(*) from Gy_ICBomBillSub where HInterID=m.HBomID) HBomEntry"
                + " from Sc_ICMOBillMain m where m.HInterID=@p0", "Sc_ICMOBillMain", ref sReturn, lngBillKey);
            if (ds == null)
            {
                return false;
            }
            if (ds.Tables[0].Rows.Count == 0)
            {
                sReturn = "单据不存在";
                return false;
            }
            DataRow oRow = ds.Tables[0].Rows[0];
            sReturn = ClsPub.isStrNull(oRow["HChecker"]) == "" ? "单据未审核"
                : ClsPub.isStrNull(oRow["HCloseMan"]) != "" ? "单据已关闭"
                : ClsPub.isStrNull(oRow["HDeleteMan"]) != "" ? "单据已作废"
                : ClsPub.isLong(oRow["HPPBom"]) > 0 ? "单据已经下达"
                : ClsPub.isLong(oRow["HBomEntry"]) == 0 ? "生产BOM没有子项" : "";
            if (sReturn != "")
            {
                return false;
            }
            return oCn.RunProc("insert into Sc_ICMOPPBom (HICMOInterID,HEntryID,HMaterID,HUnitID,HUnitQty,HQty)"
                + " select @p0, s.HEntryID, s.HMaterID, s.HUnitID, s.HQty/b.HQty, s.HQty/b.HQty*@p1"
                + " from Gy_ICBomBillSub s join Gy_ICBomBillMain b on b.HInterID=s.HInterID where b.HInterID=@p2",
                ref sReturn, lngBillKey, ClsPub.isDoule(oRow["HPlanQty"]), ClsPub.isLong(oRow["HBomID"]));
        }
    }
}
