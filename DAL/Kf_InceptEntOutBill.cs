using DBUtility;
using Model;

namespace DAL
{
    public class ClsKf_InceptEntOutBill : ClsXt_BaseBill<ClsKf_InceptEntOutBillMain, ClsKf_InceptEntOutBillSub>
    {
        public ClsKf_InceptEntOutBill()
        {
            MvarItemKey = "Kf_InceptEntOutBillMain";
            MvarItemKeySub = "Kf_InceptEntOutBillSub";
            MvarReportTitle = "";
            BillType = "";
        }
    }
}
