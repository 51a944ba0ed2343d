using DBUtility;
using Model;

namespace DAL
{
    public class ClsGy_ICBomBill_K3 : ClsXt_BaseBill<ClsGy_ICBomBill_K3Main, ClsGy_ICBomBill_K3Sub>
    {
        public ClsGy_ICBomBill_K3()
        {
            MvarItemKey = "Gy_ICBomBill_K3Main";
            MvarItemKeySub = "Gy_ICBomBill_K3Sub";
            MvarReportTitle = "";
            BillType = "";
        }
    }
}
