/*
 * Header and entry field classes for one bill type, built on ClsXt_BaseBillMain and
 * ClsXt_BaseBillSub as plain public fields. Strings start as "" and IDs and quantities at zero, so
 * an unset reference reads as 0 rather than null.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsQC_LastPieceCheckBillMain : ClsXt_BaseBillMain
    {
        public long HBadQty;
        public string HBarCode = "";
        public long HCheckDept;
        public long HCheckDept2;
        public string HCheckDeptResult = "";
        public string HCheckDeptResult2 = "";
        public long HCheckQty;
        public string HCheckerResult = "";
        public string HContrctBatchNo = "";
        public long HCusID;
        public string HDrawingDireID = "";
        public long HFirstCheckEmp;
        public string HICMOBillNo = "";
        public long HICMOInterID;
        public long HInStockQty;
        public long HMaterID;
        public long HPackTypeID;
        public long HProdAreaID;
        public long HProdTypeID;
        public long HRightQty;
        public long HRoutingInterID;
        public string HSortBillNo = "";
        public long HSourceID;
        public string HStoveBatchNo = "";
    }

    public class ClsQC_LastPieceCheckBillSub : ClsXt_BaseBillSub
    {
        public long HProcCheckEmp;
        /// <summary>
        /// With no initializer, a new entry holds DateTime.MinValue here until it is set.
        /// </summary>
        public DateTime HProcCheckTime;
        public long HQCCheckClassID;
        public long HQCCheckItemID;
        /// <summary>
        /// The measured value is kept as text beside the HQCStd text, and HResult is also text.
        /// </summary>
        public string HQCRelValue = "";
        public string HQCStd = "";
        public string HResult = "";
    }
}
