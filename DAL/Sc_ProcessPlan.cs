/*
 * Sets up the 工序计划单 base bill, bill type 3715, that ClsSc_ICMOBill_K3.ProcessPlanBill_Add fills
 * and saves.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_ProcessPlan : ClsXt_BaseBill<ClsSc_ProcessPlanMain, ClsSc_ProcessPlanSub>
    {
        public ClsSc_ProcessPlan()
        {
            MvarItemKey = "Sc_ProcessPlanMain";
            MvarItemKeySub = "Sc_ProcessPlanSub";
            MvarReportTitle = "工序计划单";
            BillType = "3715";
        }
    }
}
