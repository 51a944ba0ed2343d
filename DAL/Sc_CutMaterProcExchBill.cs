/*
 * Configures the base bill for Sc_CutMaterProcExchBillMain headers with Sc_CutMaterProcExchBillSub
 * entries, report title 碎料流传单 and bill type 8501.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_CutMaterProcExchBill : ClsXt_BaseBill<ClsSc_CutMaterProcExchBillMain, ClsSc_CutMaterProcExchBillSub>
    {
        public ClsSc_CutMaterProcExchBill()
        {
            MvarItemKey = "Sc_CutMaterProcExchBillMain";
            MvarItemKeySub = "Sc_CutMaterProcExchBillSub";
            MvarReportTitle = "碎料流传单";
            BillType = "8501";
        }
    }
}
