using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_StationEntrustInBill : ClsXt_BaseBill<ClsSc_StationEntrustInBillMain, ClsSc_StationEntrustInBillSub>
    {
        public ClsSc_StationEntrustInBill()
        {
            MvarItemKey = "Sc_StationEntrustInBillMain";
            MvarItemKeySub = "Sc_StationEntrustInBillSub";
            MvarReportTitle = "";
            BillType = "";
        }

        public bool DeleteBill(long lngBillKey, long lngProcExchInterID, long lngProcExchEntryID, ref string sReturn) { throw new System.NotImplementedException(); }
    }
}
