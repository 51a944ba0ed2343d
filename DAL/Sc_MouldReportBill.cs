/*
 * Configures the base bill for Sc_MouldReportBillMain and Sc_MouldReportBillSub, with title
 * 模具加工汇报单 and bill type 3805.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_MouldReportBill : ClsXt_BaseBill<ClsSc_MouldReportBillMain, ClsSc_MouldReportBillSub>
    {
        public ClsSc_MouldReportBill()
        {
            MvarItemKey = "Sc_MouldReportBillMain";
            MvarItemKeySub = "Sc_MouldReportBillSub";
            MvarReportTitle = "模具加工汇报单";
            BillType = "3805";
        }
    }
}
