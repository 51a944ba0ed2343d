/*
 * Configures a header-only base bill on Sc_ProcExchReportMain, with an empty entry key, title
 * 产量汇报单 and bill type 3773.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_ProcExchReport : ClsXt_BaseBill<ClsSc_ProcExchReportMain, ClsSc_ProcExchReportSub>
    {
        public ClsSc_ProcExchReport()
        {
            MvarItemKey = "Sc_ProcExchReportMain";
            MvarItemKeySub = "";
            MvarReportTitle = "产量汇报单";
            BillType = "3773";
        }
    }
}
