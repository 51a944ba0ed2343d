/*
 * Maps the 产品入库检验单 bill to its QC_LastPieceCheckBill header and body tables, with bill type code
 * 7501 for source tracing.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsQC_LastPieceCheckBill : ClsXt_BaseBill<ClsQC_LastPieceCheckBillMain, ClsQC_LastPieceCheckBillSub>
    {
        public ClsQC_LastPieceCheckBill()
        {
            MvarItemKey = "QC_LastPieceCheckBillMain";
            MvarItemKeySub = "QC_LastPieceCheckBillSub";
            MvarReportTitle = "产品入库检验单";
            BillType = "7501";
        }
    }
}
