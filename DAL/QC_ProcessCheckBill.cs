/*
 * Maps the 工序检验单 bill to its QC_ProcessCheckBill header and body tables, with bill type code 7507
 * for source tracing.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsQC_ProcessCheckBill : ClsXt_BaseBill<ClsQC_ProcessCheckBillMain, ClsQC_ProcessCheckBillSub>
    {
        public ClsQC_ProcessCheckBill()
        {
            MvarItemKey = "QC_ProcessCheckBillMain";
            MvarItemKeySub = "QC_ProcessCheckBillSub";
            MvarReportTitle = "工序检验单";
            BillType = "7507";
        }
    }
}
