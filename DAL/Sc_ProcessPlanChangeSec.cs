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
    }
}
