/*
 * Field-only header and line classes for a process dispatch bill, built on ClsXt_BaseBillMain and
 * ClsXt_BaseBillSub. They have no methods, strings start as "" and dates start at today's date.
 */
using System;
using DBUtility;

namespace Model
{
    /// <summary>
    /// The header keeps the task order, the sales order and the process plan as a bill number plus
    /// ID fields, each set on its own.
    /// </summary>
    public class ClsSc_ProcessSendWorkMain : ClsXt_BaseBillMain
    {
        public string HBatchNo = "";
        public long HDeptID;
        public string HDeptNumber = "";
        public string HExplanation = "";
        public long HGroupID;
        public string HGroupNumber = "";
        public string HICMOBillNo = "";
        public string HInnerBillNo = "";
        public long HMaterID;
        public string HMaterNumber = "";
        /// <summary>
        /// Planned dates on the header and on each line default to today's date, so a blank bill
        /// already has a one-day plan.
        /// </summary>
        public DateTime HPlanBeginDate = DateTime.Today;
        public DateTime HPlanEndDate = DateTime.Today;
        public double HPlanQty;
        public long HProcID;
        public string HProcNumber = "";
        public string HProcPlanBillNo = "";
        public long HRoutingInterID;
        public string HSeOrderBillNo = "";
        public long HSeOrderEntryID;
        public long HSeOrderInterID;
        public long HUnitID;
        public string HUnitNumber = "";
    }

    /// <summary>
    /// One dispatched line; its group, process and order fields exist separately from the header's,
    /// and nothing here copies one to the other.
    /// </summary>
    public class ClsSc_ProcessSendWorkSub : ClsXt_BaseBillSub
    {
        public long HGroupID;
        public string HGroupNumber = "";
        public string HICMOBillNo = "";
        public long HICMOInterID;
        public DateTime HPlanBeginDate = DateTime.Today;
        public DateTime HPlanEndDate = DateTime.Today;
        public double HPlanTimes;
        public long HProcID;
        public string HProcNumber = "";
        public string HProcPlanBillNo = "";
        public long HProcPlanEntryID;
        public long HProcPlanInterID;
        public double HQty;
        public string HSeOrderBillNo = "";
        public long HSeOrderEntryID;
        public long HSeOrderInterID;
        public long HSourceID;
        public string HSourceNumber = "";
        public long HWorkerID;
        public string HWorkerNumber = "";
    }
}
