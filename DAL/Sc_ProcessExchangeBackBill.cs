using DBUtility;
using Model;

namespace DAL
{
    /// <summary>
    /// A rework card is a process flow card of its own bill type: it is kept in the flow cards'
    /// tables (the rework screen checks it against "Sc_ProcessExchangeBillMain", and the flow card
    /// list opens a card of the list in it).
    /// </summary>
    public class ClsSc_ProcessExchangeBackBill : ClsXt_BaseBill<ClsSc_ProcessExchangeBackBillMain, ClsSc_ProcessExchangeBackBillSub>
    {
        public ClsSc_ProcessExchangeBackBill()
        {
            MvarItemKey = "Sc_ProcessExchangeBillMain";
            MvarItemKeySub = "Sc_ProcessExchangeBillSub";
            MvarReportTitle = "返工工序流转卡";
            BillType = "3769";
        }
    }
}
