using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_StationOutBill : ClsXt_BaseBill<ClsSc_StationOutBillMain, ClsSc_StationOutBillSub>
    {
        public ClsSc_StationOutBill()
        {
            MvarItemKey = "Sc_StationOutBillMain";
            MvarItemKeySub = "Sc_StationOutBillSub";
            MvarReportTitle = "出站记录表";
            BillType = "3791";
        }

        /// <summary>Deletes the bill of the flow card entry lngProcExchInterID/lngProcExchEntryID, as the base class does.</summary>
        public bool DeleteBill(long lngBillKey, long lngProcExchInterID, long lngProcExchEntryID, ref string sReturn) { return DeleteBill(lngBillKey, ref sReturn); }
    }
}
