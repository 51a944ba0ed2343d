/*
 * Sets ClsXt_BaseBill up for the process dispatch bill (工序派工单): its header table
 * Sc_ProcessSendWorkMain, its entry table Sc_ProcessSendWorkSub, its report title and bill type
 * 3712.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_ProcessSendWork : ClsXt_BaseBill<ClsSc_ProcessSendWorkMain, ClsSc_ProcessSendWorkSub>
    {
        public ClsSc_ProcessSendWork()
        {
            MvarItemKey = "Sc_ProcessSendWorkMain";
            MvarItemKeySub = "Sc_ProcessSendWorkSub";
            MvarReportTitle = "工序派工单";
            BillType = "3712";
        }
    }
}
