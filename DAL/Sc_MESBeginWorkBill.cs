using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_MESBeginWorkBill : ClsXt_BaseBill<ClsSc_MESBeginWorkBillMain, ClsSc_MESBeginWorkBillSub>
    {
        public ClsSc_MESBeginWorkBill()
        {
            MvarItemKey = "Sc_MESBeginWorkBillMain";
            MvarItemKeySub = "Sc_MESBeginWorkBillSub";
            MvarReportTitle = "开工单";
            BillType = "3787";
        }
    }
}
