/*
 * Sets the base bill to Sc_PackDoubleBillMain and Sc_PackDoubleBillSub, with title 生产分包单 and bill
 * type 3785.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_PackDoubleBill : ClsXt_BaseBill<ClsSc_PackDoubleBillMain, ClsSc_PackDoubleBillSub>
    {
        public ClsSc_PackDoubleBill()
        {
            MvarItemKey = "Sc_PackDoubleBillMain";
            MvarItemKeySub = "Sc_PackDoubleBillSub";
            MvarReportTitle = "生产分包单";
            BillType = "3785";
        }
    }
}
