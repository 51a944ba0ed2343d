using DBUtility;
using Model;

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
    }
}
