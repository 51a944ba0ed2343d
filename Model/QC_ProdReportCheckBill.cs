/*
 * Header and entry field classes for one bill type, built on ClsXt_BaseBillMain and
 * ClsXt_BaseBillSub as plain public fields. Strings start as "" and numbers at zero.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsQC_ProdReportCheckBillMain : ClsXt_BaseBillMain
    {
        public long HBadQty;
        public string HBarCode = "";
        public long HCheckQty;
        public string HCheckerResult = "";
        public string HConstituent = "";
        public string HContrctBatchNo = "";
        public long HCusID;
        public string HDrawingDireID = "";
        public long HFirstCheckEmp;
        /// <summary>
        /// The HHave fields, HHaveAi through HHaveV, are all long and start at zero.
        /// </summary>
        public long HHaveAi;
        public long HHaveB;
        public long HHaveC;
        public long HHaveCr;
        public long HHaveCu;
        public long HHaveMn;
        public long HHaveMo;
        public long HHaveNi;
        public long HHaveP;
        public long HHaveS;
        public long HHaveSi;
        public long HHaveV;
        public string HICMOBillNo = "";
        public long HICMOInterID;
        public long HInStockQty;
        public long HMaterID;
        public long HPackTypeID;
        public long HProdAreaID;
        public long HProdTypeID;
        public string HProdWorkNo = "";
        public long HRightQty;
        public long HRoutingInterID;
        public string HSortBillNo = "";
        public long HSourceID;
        public string HStoveBatchNo = "";
    }

    /// <summary>
    /// The entry class is named ClsQC_ProdReportBillSub, without "Check", and code using it must
    /// use that name.
    /// </summary>
    public class ClsQC_ProdReportBillSub : ClsXt_BaseBillSub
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
