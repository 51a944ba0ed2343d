/*
 * Header and entry field classes for one bill type, built on ClsXt_BaseBillMain and
 * ClsXt_BaseBillSub as plain public fields. Strings start as "" and IDs and quantities at zero.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsQC_POStockInCheckBillMain : ClsXt_BaseBillMain
    {
        public string HAspect = "";
        public long HBadQty;
        public long HCheckQty;
        public string HCheckerResult = "";
        public long HFirstCheckEmp;
        public long HInStockQty;
        public long HMaterID;
        public long HRightQty;
        public string HSize = "";
        public string HSteelCompReport = "";
        public string HSteelStoveNo = "";
        public long HSupID;
    }

    public class ClsQC_POStockInCheckBillSub : ClsXt_BaseBillSub
    {
        public long HProcCheckEmp;
        /// <summary>
        /// With no initializer, this stays DateTime.MinValue until it is set.
        /// </summary>
        public DateTime HProcCheckTime;
        public long HQCCheckClassID;
        public long HQCCheckItemID;
        public string HQCRelValue = "";
        public string HQCStd = "";
        public string HResult = "";
    }
}
