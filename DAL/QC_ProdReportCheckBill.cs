/*
 * Maps the 成品报告 bill to its QC_ProdReportCheckBill header and body tables, with bill type code
 * 7508 for source tracing.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsQC_ProdReportCheckBill : ClsXt_BaseBill<ClsQC_ProdReportCheckBillMain, ClsQC_ProdReportBillSub>
    {
        public ClsQC_ProdReportCheckBill()
        {
            MvarItemKey = "QC_ProdReportCheckBillMain";
            MvarItemKeySub = "QC_ProdReportCheckBillSub";
            MvarReportTitle = "成品报告";
            BillType = "7508";
        }
    }
}
