/*
 * Sets the base bill to Sc_MouldDesignRequestBillMain and Sc_MouldDesignRequestBillSub with title
 * 模具设计申请单; its bill type 3811 matches Cls_S_Sc_MouldDesignRequestBill.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_MouldDesignRequestBill : ClsXt_BaseBill<ClsSc_MouldDesignRequestBillMain, ClsSc_MouldDesignRequestBillSub>
    {
        public ClsSc_MouldDesignRequestBill()
        {
            MvarItemKey = "Sc_MouldDesignRequestBillMain";
            MvarItemKeySub = "Sc_MouldDesignRequestBillSub";
            MvarReportTitle = "模具设计申请单";
            BillType = "3811";
        }
    }
}
