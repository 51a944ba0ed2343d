/*
 * Sets the base bill to Sc_MESEndWorkBillMain and Sc_MESEndWorkBillSub, with title 完工单 and bill
 * type 3788.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_MESEndWorkBill : ClsXt_BaseBill<ClsSc_MESEndWorkBillMain, ClsSc_MESEndWorkBillSub>
    {
        public ClsSc_MESEndWorkBill()
        {
            MvarItemKey = "Sc_MESEndWorkBillMain";
            MvarItemKeySub = "Sc_MESEndWorkBillSub";
            MvarReportTitle = "完工单";
            BillType = "3788";
        }
    }
}
