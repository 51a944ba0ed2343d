using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_ICMOBill_K3 : ClsXt_BaseBill<ClsSc_ICMOBill_K3Main, ClsSc_ICMOBill_K3Sub>
    {
        public ClsSc_ICMOBill_K3()
        {
            MvarItemKey = "Sc_ICMOBill_K3Main";
            MvarItemKeySub = "Sc_ICMOBill_K3Sub";
            MvarReportTitle = "生产任务单";
            BillType = "85";
        }
    }
}
