/*
 * Maps the 首件检验单 bill to its QC_FirstPieceCheckBill header and body tables, with bill type code
 * 7505 for source tracing.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsQC_FirstPieceCheckBill : ClsXt_BaseBill<ClsQC_FirstPieceCheckBillMain, ClsQC_FirstPieceCheckBillSub>
    {
        public ClsQC_FirstPieceCheckBill()
        {
            MvarItemKey = "QC_FirstPieceCheckBillMain";
            MvarItemKeySub = "QC_FirstPieceCheckBillSub";
            MvarReportTitle = "首件检验单";
            BillType = "7505";
        }
    }
}
