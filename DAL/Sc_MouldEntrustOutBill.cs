/*
 * Binds the base bill to Sc_MouldEntrustOutBillMain and Sc_MouldEntrustOutBillSub, with report
 * title 模具外加工汇报单 and bill type 3806.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_MouldEntrustOutBill : ClsXt_BaseBill<ClsSc_MouldEntrustOutBillMain, ClsSc_MouldEntrustOutBillSub>
    {
        public ClsSc_MouldEntrustOutBill()
        {
            MvarItemKey = "Sc_MouldEntrustOutBillMain";
            MvarItemKeySub = "Sc_MouldEntrustOutBillSub";
            MvarReportTitle = "模具外加工汇报单";
            BillType = "3806";
        }
    }
}
