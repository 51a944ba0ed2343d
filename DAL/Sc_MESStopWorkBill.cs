/*
 * Points the base bill at Sc_MESStopWorkBillMain and Sc_MESStopWorkBillSub, with title 停工单 and
 * bill type 3789.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_MESStopWorkBill : ClsXt_BaseBill<ClsSc_MESStopWorkBillMain, ClsSc_MESStopWorkBillSub>
    {
        public ClsSc_MESStopWorkBill()
        {
            MvarItemKey = "Sc_MESStopWorkBillMain";
            MvarItemKeySub = "Sc_MESStopWorkBillSub";
            MvarReportTitle = "停工单";
            BillType = "3789";
        }
    }
}
