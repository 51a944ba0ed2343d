using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_ProcessExchangeBill : ClsXt_BaseBill<ClsSc_ProcessExchangeBillMain, ClsSc_ProcessExchangeBillSub>
    {
        public ClsSc_ProcessExchangeBill()
        {
            MvarItemKey = "Sc_ProcessExchangeBillMain";
            MvarItemKeySub = "Sc_ProcessExchangeBillSub";
            MvarReportTitle = "工序流转卡";
            BillType = "3772";
        }
    }
}
