/*
 * Maps the 不良评审单 bill to its QC_NoPassProdCheckBill header and body tables, with bill type code
 * 7509 for source tracing.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsQC_NoPassProdCheckBill : ClsXt_BaseBill<ClsQC_NoPassProdCheckBillMain, ClsQC_NoPassProdCheckBillSub>
    {
        public ClsQC_NoPassProdCheckBill()
        {
            MvarItemKey = "QC_NoPassProdCheckBillMain";
            MvarItemKeySub = "QC_NoPassProdCheckBillSub";
            MvarReportTitle = "不良评审单";
            BillType = "7509";
        }
    }
}
