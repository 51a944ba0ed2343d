/*
 * Uses the same 工序计划变更单 title and bill type 3715 as the plan bill, but stores data in
 * Sc_ProcessPlanChangeSecMain and Sc_ProcessPlanChangeSecSub with ClsSc_ProcessPlanSub entries.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_ProcessPlanChangeSec : ClsXt_BaseBill<ClsSc_ProcessPlanChangeSecMain, ClsSc_ProcessPlanSub>
    {
        public ClsSc_ProcessPlanChangeSec()
        {
            MvarItemKey = "Sc_ProcessPlanChangeSecMain";
            MvarItemKeySub = "Sc_ProcessPlanChangeSecSub";
            MvarReportTitle = "工序计划变更单";
            BillType = "3715";
        }

        /// <summary>删除单据后，清掉该任务单在表体中已没有表头的行。</summary>
        public bool DeleteBill2(long lngICMOInterID, ref string sReturn)
        {
            // Orphan clean-up reuses ClsSc_ProcessPlanChange's routine with this class's own table
            // keys.
            return ClsSc_ProcessPlanChange.Fun_DeleteBill2(MvarItemKey, MvarItemKeySub, lngICMOInterID, ref sReturn);
        }
    }
}
