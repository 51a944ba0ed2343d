/*
 * Sets the base bill's tables to Sc_AssemblyBillMain and Sc_AssemblyBillSub, its title to 生产组装单
 * and its bill type to 3720.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_AssemblyBill : ClsXt_BaseBill<ClsSc_AssemblyBillMain, ClsSc_AssemblyBillSub>
    {
        public ClsSc_AssemblyBill()
        {
            MvarItemKey = "Sc_AssemblyBillMain";
            MvarItemKeySub = "Sc_AssemblyBillSub";
            MvarReportTitle = "生产组装单";
            BillType = "3720";
        }
    }
}
