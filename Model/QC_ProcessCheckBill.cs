/*
 * Header and entry field classes for one bill type, built on ClsXt_BaseBillMain and
 * ClsXt_BaseBillSub as plain public fields. Strings start as "" and IDs, quantities and sizes at
 * zero.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsQC_ProcessCheckBillMain : ClsXt_BaseBillMain
    {
        public long HBadQty;
        public string HBarCode = "";
        public long HCheckQty;
        public string HCheckerResult = "";
        public string HContrctBatchNo = "";
        public long HCusID;
        /// <summary>
        /// HDiameter1 and HDiameter2 are long, so only whole numbers can be stored.
        /// </summary>
        public long HDiameter1;
        public long HDiameter2;
        public string HDrawingDireID = "";
        public long HEmpID;
        public long HFirstCheckEmp;
        public string HICMOBillNo = "";
        public long HICMOInterID;
        public long HInStockQty;
        public string HLBatchNo = "";
        public long HMaterID;
        public long HPackTypeID;
        public string HProcExchBillNo = "";
        public long HProcExchEntryID;
        public long HProcExchInterID;
        public long HProcID;
        public long HProdAreaID;
        public string HProdStoveNo = "";
        public long HProdTypeID;
        public long HRecipeID;
        public long HRightQty;
        public long HRoutingInterID;
        public string HSortBillNo = "";
        public long HSourceID;
    }

    public class ClsQC_ProcessCheckBillSub : ClsXt_BaseBillSub
    {
        public long HProcCheckEmp;
        /// <summary>
        /// With no initializer, a new entry holds DateTime.MinValue here until it is set.
        /// </summary>
        public DateTime HProcCheckTime;
        public long HQCCheckClassID;
        public long HQCCheckItemID;
        public string HQCRelValue = "";
        public string HQCStd = "";
        public string HResult = "";
    }
}
