/*
 * Header data holder for a process move bill. It keeps both the in side and the out side of a move
 * on the header, with order, material and quantity. The entry type adds nothing.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_ProcessMoveBillMain : ClsXt_BaseBillMain
    {
        /// <summary>
        /// HBackDate is a string rather than a DateTime, so it starts empty and is not parsed here.
        /// </summary>
        public string HBackDate = "";
        public string HBacker = "";
        public string HBatchNo = "";
        public string HICMOBillNo = "";
        public long HInCenterID;
        public long HInEmpID;
        public string HInProcPlanBillNo = "";
        public long HInProcPlanEntryID;
        public long HInProcPlanInterID;
        public long HInSourceID;
        public long HMaterID;
        public long HOutCenterID;
        public long HOutEmpID;
        public string HOutProcPlanBillNo = "";
        public long HOutProcPlanEntryID;
        public long HOutProcPlanInterID;
        public long HOutSourceID;
        public double HQty;
        public string HSeOrderBillNo = "";
        public long HSeOrderEntryID;
        public long HSeOrderInterID;
        public long HUnitID;
    }

    public class ClsSc_ProcessMoveBillSub : ClsXt_BaseBillSub
    {
    }
}
