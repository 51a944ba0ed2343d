/*
 * Maps the base bill onto Sc_MaterToSourceBillMain and Sc_MaterToSourceBillSub, reporting as 上料单
 * with bill type 3786.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_MaterToSourceBill : ClsXt_BaseBill<ClsSc_MaterToSourceBillMain, ClsSc_MaterToSourceBillSub>
    {
        public ClsSc_MaterToSourceBill()
        {
            MvarItemKey = "Sc_MaterToSourceBillMain";
            MvarItemKeySub = "Sc_MaterToSourceBillSub";
            MvarReportTitle = "上料单";
            BillType = "3786";
        }
    }
}
