using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_ICMOSortBill : ClsXt_BaseBill<ClsSc_ICMOSortBillMain, ClsSc_ICMOSortBillSub>
    {
        public ClsSc_ICMOSortBill()
        {
            MvarItemKey = "Sc_ICMOSortBillMain";
            MvarItemKeySub = "Sc_ICMOSortBillSub";
            MvarReportTitle = "";
            BillType = "";
        }
    }
}
