/*
 * Header and entry field classes for one bill type, built on ClsXt_BaseBillMain and
 * ClsXt_BaseBillSub as plain public fields. Strings start as "" rather than null, numbers at zero
 * and HLastResult at false.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsQC_FirstPieceCheckBillMain : ClsXt_BaseBillMain
    {
        public long HFirstCheckEmp;
        public string HICMOBillNo = "";
        public long HICMOInterID;
        public long HICMOQty;
        public bool HLastResult;
        public long HMaterID;
        public string HProcExchBillNo = "";
        public long HProcExchEntryID;
        public long HProcExchInterID;
        public long HProcExchQty;
        public long HSourceID;
    }

    public class ClsQC_FirstPieceCheckBillSub : ClsXt_BaseBillSub
    {
        /// <summary>
        /// HAvg, HMax and HMin are held as text, not numbers, so any arithmetic needs a parse
        /// first.
        /// </summary>
        public string HAvg = "";
        public string HMax = "";
        public string HMin = "";
        public long HQCCheckItemID;
        public string HQCNote = "";
        public string HQCStd = "";
        public string HResult = "";
        public string HUnit = "";
    }
}
