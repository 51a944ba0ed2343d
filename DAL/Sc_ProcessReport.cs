/*
 * Sets ClsXt_BaseBill up for the process report bill (工序汇报单): its header table
 * Sc_ProcessReportMain, its entry table Sc_ProcessReportSub, its report title and bill type 3714.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_ProcessReport : ClsXt_BaseBill<ClsSc_ProcessReportMain, ClsSc_ProcessReportSub>
    {
        public ClsSc_ProcessReport()
        {
            MvarItemKey = "Sc_ProcessReportMain";
            MvarItemKeySub = "Sc_ProcessReportSub";
            MvarReportTitle = "工序汇报单";
            BillType = "3714";
        }
    }
}
