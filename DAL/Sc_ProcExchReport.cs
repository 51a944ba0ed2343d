using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_ProcExchReport : ClsXt_BaseBill<ClsSc_ProcExchReportMain, ClsSc_ProcExchReportSub>
    {
        public ClsSc_ProcExchReport()
        {
            MvarItemKey = "Sc_ProcExchReportMain";
            MvarItemKeySub = "Sc_ProcExchReportSub";
            MvarReportTitle = "";
            BillType = "";
        }
    }
}
