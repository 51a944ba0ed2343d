/*
 * Configures the 工序计划变更单 base bill and adds two set-based SQL steps: writing an approved change
 * back onto the process plan, and clearing entry rows left without a header.
 */
using DBUtility;
using Model;
using SQLHelper;

namespace DAL
{
    public class ClsSc_ProcessPlanChange : ClsXt_BaseBill<ClsSc_ProcessPlanChangeMain, ClsSc_ProcessPlanChangeSub>
    {
        public ClsSc_ProcessPlanChange()
        {
            MvarItemKey = "Sc_ProcessPlanChangeMain";
            MvarItemKeySub = "Sc_ProcessPlanChangeSub";
            MvarReportTitle = "工序计划变更单";
            BillType = "3734";
        }

        /// <summary>
        /// 变更：审核后把变更单各行写回其源工序计划单的行（源单主内码、源单子内码）。
        /// </summary>
        public bool ChangeBill(long lngBillKey, ref string sReturn)
        {
            // One UPDATE joins each change entry to the plan entry at its HSourceInterID and
            // HSourceEntryID and copies the listed columns. Plan entries that no change entry
            // points at stay untouched, and HPlanQty is not among the copied columns.
            return new ClsCN().RunProc("update p set p.HQty=c.HQty,p.HProcID=c.HProcID,p.HProcNumber=c.HProcNumber,p.HWorkRemark=c.HWorkRemark,p.HCenterID=c.HCenterID,"
                    + "p.HDeptID=c.HDeptID,p.HDeptNumber=c.HDeptNumber,p.HGroupID=c.HGroupID,p.HGroupNumber=c.HGroupNumber,p.HWorkerID=c.HWorkerID,"
                    + "p.HWorkerNumber=c.HWorkerNumber,p.HSourceID=c.HSourceID,p.HTimeUnit=c.HTimeUnit,p.HPlanWorkTimes=c.HPlanWorkTimes,"
                    + "p.HPlanBeginDate=c.HPlanBeginDate,p.HPlanEndDate=c.HPlanEndDate"
                    + " from Sc_ProcessPlanSub p join Sc_ProcessPlanChangeSub c on p.HInterID=c.HSourceInterID and p.HEntryID=c.HSourceEntryID where c.HInterID=@p0", ref sReturn, lngBillKey);
        }

        /// <summary>删除单据后，清掉该任务单在表体中已没有表头的行。</summary>
        public bool DeleteBill2(long lngICMOInterID, ref string sReturn)
        {
            return Fun_DeleteBill2(MvarItemKey, MvarItemKeySub, lngICMOInterID, ref sReturn);
        }

        internal static bool Fun_DeleteBill2(string sMain, string sSub, long lngICMOInterID, ref string sReturn)
        {
            // Removes this task order's entry rows whose HInterID has no header row, so it belongs
            // after a header has been deleted. Rows of other task orders are kept.
            return new ClsCN().RunProc("delete from " + sSub + " where HICMOInterID=@p0 and HInterID not in (select HInterID from " + sMain + ")", ref sReturn, lngICMOInterID);
        }
    }
}
