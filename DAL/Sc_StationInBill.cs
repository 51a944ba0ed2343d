using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_StationInBill : ClsXt_BaseBill<ClsSc_StationInBillMain, ClsSc_StationInBillSub>
    {
        public ClsSc_StationInBill()
        {
            MvarItemKey = "Sc_StationInBillMain";
            MvarItemKeySub = "Sc_StationInBillSub";
            MvarReportTitle = "进站记录表";
            BillType = "3790";
        }

        /// <summary>Deletes the bill of the flow card entry lngProcExchInterID/lngProcExchEntryID, as the base class does.</summary>
        public bool DeleteBill(long lngBillKey, long lngProcExchInterID, long lngProcExchEntryID, ref string sReturn) { return DeleteBill(lngBillKey, ref sReturn); }
    }
}
