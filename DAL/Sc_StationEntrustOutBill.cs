using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_StationEntrustOutBill : ClsXt_BaseBill<ClsSc_StationEntrustOutBillMain, ClsSc_StationEntrustOutBillSub>
    {
        public ClsSc_StationEntrustOutBill()
        {
            MvarItemKey = "Sc_StationOutBillMain";
            MvarItemKeySub = "Sc_StationOutBillSub";
            MvarReportTitle = "委外接收单";
            BillType = "3793";
        }

        /// <summary>Deletes the bill of the flow card entry lngProcExchInterID/lngProcExchEntryID, as the base class does.</summary>
        public bool DeleteBill(long lngBillKey, long lngProcExchInterID, long lngProcExchEntryID, ref string sReturn) { return DeleteBill(lngBillKey, ref sReturn); }
    }
}
