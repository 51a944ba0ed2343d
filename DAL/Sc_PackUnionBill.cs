/*
 * Ties the production packing bill to header table Sc_PackUnionBillMain, entry table
 * Sc_PackUnionBillSub, its report title and bill type.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_PackUnionBill : ClsXt_BaseBill<ClsSc_PackUnionBillMain, ClsSc_PackUnionBillSub>
    {
        public ClsSc_PackUnionBill()
        {
            MvarItemKey = "Sc_PackUnionBillMain";
            MvarItemKeySub = "Sc_PackUnionBillSub";
            MvarReportTitle = "生产包装单";
            BillType = "3783";
        }
    }
}
