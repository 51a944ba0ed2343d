using DBUtility;
using Model;

namespace DAL
{
    public class ClsWW_EntrustWorkOrderBill : ClsXt_BaseBill<ClsWW_EntrustWorkOrderBillMain, ClsWW_EntrustWorkOrderBillSub>
    {
        public ClsWW_EntrustWorkOrderBill()
        {
            MvarItemKey = "WW_EntrustWorkOrderBillMain";
            MvarItemKeySub = "WW_EntrustWorkOrderBillSub";
            MvarReportTitle = "委外加工单";
            BillType = "1602";
        }
    }
}
