using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_ICMOReportBill : ClsXt_BaseBill<ClsSc_ICMOReportBillMain, ClsSc_ICMOReportBillSub>
    {
        public ClsSc_ICMOReportBill()
        {
            MvarItemKey = "Sc_ICMOReportBillMain";
            MvarItemKeySub = "Sc_ICMOReportBillSub";
            MvarReportTitle = "";
            BillType = "";
        }
    }
}
