/*
 * Ties the shared bill logic to the WW_EntrustWorkOrderBillMain and WW_EntrustWorkOrderBillSub
 * tables with bill type 1602, and adds a print counter.
 */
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

        //打印次数加一
        public bool Set_PrintQty(long lngBillKey)
        {
            string sReturn = "";
            // The increment runs inside the UPDATE, so two prints at once both count; the message
            // RunProc writes into sReturn is dropped.
            return new SQLHelper.ClsCN().RunProc("update " + MvarItemKey + " set HPrintQty=HPrintQty+1 where HInterID=@p0", ref sReturn, lngBillKey);
        }
    }
}
