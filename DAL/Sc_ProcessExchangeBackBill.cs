using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_ProcessExchangeBackBill : ClsXt_BaseBill<ClsSc_ProcessExchangeBackBillMain, ClsSc_ProcessExchangeBackBillSub>
    {
        public ClsSc_ProcessExchangeBackBill()
        {
            MvarItemKey = "Sc_ProcessExchangeBackBillMain";
            MvarItemKeySub = "Sc_ProcessExchangeBackBillSub";
            MvarReportTitle = "返工工序流转卡";
            BillType = "3769";
        }
    }
}
