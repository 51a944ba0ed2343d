using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_StationEntrustInBill : ClsXt_BaseBill<ClsSc_StationEntrustInBillMain, ClsSc_StationEntrustInBillSub>
    {
        public ClsSc_StationEntrustInBill()
        {
            MvarItemKey = "Sc_StationInBillMain";
            MvarItemKeySub = "Sc_StationInBillSub";
            MvarReportTitle = "委外发出单";
            BillType = "3792";
        }

        /// <summary>Deletes the bill of the flow card entry lngProcExchInterID/lngProcExchEntryID, as the base class does.</summary>
        public bool DeleteBill(long lngBillKey, long lngProcExchInterID, long lngProcExchEntryID, ref string sReturn) { return DeleteBill(lngBillKey, ref sReturn); }
    }
}
