/*
 * Points the base bill at Sc_PlanPriceBillMain and Sc_PlanPriceBillSub, with title 计划单价单 and bill
 * type 3710.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_PlanPriceBill : ClsXt_BaseBill<ClsSc_PlanPriceBillMain, ClsSc_PlanPriceBillSub>
    {
        public ClsSc_PlanPriceBill()
        {
            MvarItemKey = "Sc_PlanPriceBillMain";
            MvarItemKeySub = "Sc_PlanPriceBillSub";
            MvarReportTitle = "计划单价单";
            BillType = "3710";
        }
    }
}
