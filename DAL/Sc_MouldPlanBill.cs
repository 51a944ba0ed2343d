/*
 * Maps the base bill onto Sc_MouldPlanBillMain and Sc_MouldPlanBillSub, with title 模具加工计划单 and
 * bill type 3808, as does Cls_S_Sc_MouldPlanBill.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_MouldPlanBill : ClsXt_BaseBill<ClsSc_MouldPlanBillMain, ClsSc_MouldPlanBillSub>
    {
        public ClsSc_MouldPlanBill()
        {
            MvarItemKey = "Sc_MouldPlanBillMain";
            MvarItemKeySub = "Sc_MouldPlanBillSub";
            MvarReportTitle = "模具加工计划单";
            BillType = "3808";
        }
    }
}
