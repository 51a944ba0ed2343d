using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_StationEntrustOutBill : ClsXt_BaseBill<ClsSc_StationEntrustOutBillMain, ClsSc_StationEntrustOutBillSub>
    {
        public ClsSc_StationEntrustOutBill()
        {
            MvarItemKey = "Sc_StationEntrustOutBillMain";
            MvarItemKeySub = "Sc_StationEntrustOutBillSub";
            MvarReportTitle = "";
            BillType = "";
        }

        public bool DeleteBill(long lngBillKey, long lngProcExchInterID, long lngProcExchEntryID, ref string sReturn) { throw new System.NotImplementedException(); }
    }
}
