/*
 * Points the base bill at Sc_MouldEntrustOutPlanBillMain and Sc_MouldEntrustOutPlanBillSub with
 * title 模具外加工计划单; bill type 3809 is shared with the Cls_S_Sc_MouldEntrustOutPlanBill selector.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_MouldEntrustOutPlanBill : ClsXt_BaseBill<ClsSc_MouldEntrustOutPlanBillMain, ClsSc_MouldEntrustOutPlanBillSub>
    {
        public ClsSc_MouldEntrustOutPlanBill()
        {
            MvarItemKey = "Sc_MouldEntrustOutPlanBillMain";
            MvarItemKeySub = "Sc_MouldEntrustOutPlanBillSub";
            MvarReportTitle = "模具外加工计划单";
            BillType = "3809";
        }
    }
}
