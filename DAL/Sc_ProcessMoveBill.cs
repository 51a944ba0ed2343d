/*
 * Binds the base bill to Sc_ProcessMoveBillMain and Sc_ProcessMoveBillSub, with title 工序移转单 and
 * bill type 3770.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_ProcessMoveBill : ClsXt_BaseBill<ClsSc_ProcessMoveBillMain, ClsSc_ProcessMoveBillSub>
    {
        public ClsSc_ProcessMoveBill()
        {
            MvarItemKey = "Sc_ProcessMoveBillMain";
            MvarItemKeySub = "Sc_ProcessMoveBillSub";
            MvarReportTitle = "工序移转单";
            BillType = "3770";
        }
    }
}
