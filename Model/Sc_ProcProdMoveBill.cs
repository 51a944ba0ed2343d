/*
 * Header and entry data holders for moving product between processes. The header holds only the
 * out and in process IDs. Each entry adds out and in center, employee, source and process-plan
 * links, plus order, material and quantity.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_ProcProdMoveBillMain : ClsXt_BaseBillMain
    {
        public long HInProcID;
        public long HOutProcID;
    }

    public class ClsSc_ProcProdMoveBillSub : ClsXt_BaseBillSub
    {
        public string HBatchNo = "";
        public string HICMOBillNo = "";
        public long HICMOInterID;
        public long HInCenterID;
        public long HInEmpID;
        public string HInProcPlanBillNo = "";
        public long HInProcPlanEntryID;
        public long HInProcPlanInterID;
        public long HInSourceID;
        public long HMaterID;
        /// <summary>
        /// HMoveType is a string that is not checked here and stays empty until set.
        /// </summary>
        public string HMoveType = "";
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
}
