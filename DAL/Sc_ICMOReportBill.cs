using DBUtility;
using Model;

namespace DAL
{
    /// <summary>
    /// The production stock bills (生产入库单 '2', 生产领料单 '24'), which the stock-bill queries list,
    /// show and check.
    /// </summary>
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
