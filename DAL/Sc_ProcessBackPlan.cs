/*
 * Ties the rework process bill to header table Sc_ProcessBackPlanMain, entry table
 * Sc_ProcessBackPlanSub, its report title and bill type.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_ProcessBackPlan : ClsXt_BaseBill<ClsSc_ProcessBackPlanMain, ClsSc_ProcessBackPlanSub>
    {
        public ClsSc_ProcessBackPlan()
        {
            MvarItemKey = "Sc_ProcessBackPlanMain";
            MvarItemKeySub = "Sc_ProcessBackPlanSub";
            MvarReportTitle = "返工工序";
            BillType = "3718";
        }
    }
}
