/*
 * Binds the base bill to Sc_ICMOPauseBillMain and Sc_ICMOPauseBillSub, with title 任务挂起记录表 and bill
 * type 3730.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_ICMOPauseBill : ClsXt_BaseBill<ClsSc_ICMOPauseBillMain, ClsSc_ICMOPauseBillSub>
    {
        public ClsSc_ICMOPauseBill()
        {
            MvarItemKey = "Sc_ICMOPauseBillMain";
            MvarItemKeySub = "Sc_ICMOPauseBillSub";
            MvarReportTitle = "任务挂起记录表";
            BillType = "3730";
        }
    }
}
