using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_ICMOBill : ClsXt_BaseBill<ClsSc_ICMOBillMain, ClsSc_ICMOBillSub>
    {
        public ClsSc_ICMOBill()
        {
            MvarItemKey = "Sc_ICMOBillMain";
            MvarItemKeySub = "Sc_ICMOBillSub";
            MvarReportTitle = "生产任务单";
            BillType = "3710";
        }
    }
}
