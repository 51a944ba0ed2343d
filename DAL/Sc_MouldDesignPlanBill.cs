/*
 * Configures Sc_MouldDesignPlanBillMain and Sc_MouldDesignPlanBillSub as the base bill's tables,
 * with title 模具设计计划单 and bill type 3810, the same type Cls_S_Sc_MouldDesignPlanBill uses.
 */
using DBUtility;
using Model;

namespace DAL
{
    public class ClsSc_MouldDesignPlanBill : ClsXt_BaseBill<ClsSc_MouldDesignPlanBillMain, ClsSc_MouldDesignPlanBillSub>
    {
        public ClsSc_MouldDesignPlanBill()
        {
            MvarItemKey = "Sc_MouldDesignPlanBillMain";
            MvarItemKeySub = "Sc_MouldDesignPlanBillSub";
            MvarReportTitle = "模具设计计划单";
            BillType = "3810";
        }
    }
}
