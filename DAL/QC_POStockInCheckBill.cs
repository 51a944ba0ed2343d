/*
 * Maps the 来料检验单 bill to its QC_POStockInCheckBill header and body tables, with bill type code
 * 7503 for source tracing.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsQC_POStockInCheckBill : ClsXt_BaseBill<ClsQC_POStockInCheckBillMain, ClsQC_POStockInCheckBillSub>
    {
        public ClsQC_POStockInCheckBill()
        {
            MvarItemKey = "QC_POStockInCheckBillMain";
            MvarItemKeySub = "QC_POStockInCheckBillSub";
            MvarReportTitle = "来料检验单";
            BillType = "7503";
        }
    }
}
