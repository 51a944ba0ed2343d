/*
 * Header data holder for an MES end-work record. It shares the begin-work record's barcode and
 * order links and adds output, piece, bad and waste counts. The entry type adds nothing.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_MESEndWorkBillMain : ClsXt_BaseBillMain
    {
        public string HAddr = "";
        public long HBadCount;
        public string HBarCode = "";
        public DateTime HBarCodeMakeDate = DateTime.Today;
        public string HBarCodeMaker = "";
        public long HDeptID;
        public long HEmpID;
        public DateTime HEndWorkTime = DateTime.Today;
        public long HGroupID;
        public string HICMOBillNo = "";
        public long HICMOInterID;
        public long HICMOQty;
        public long HMaterID;
        public long HPieceQty;
        public long HPlanQty;
        public string HProcExchBillNo = "";
        public long HProcExchEntryID;
        public long HProcExchInterID;
        public long HProcID;
        public string HProcPlanBillNo = "";
        public long HProcPlanEntryID;
        public long HProcPlanInterID;
        /// <summary>
        /// Every count is a long that defaults to 0, so an unreported count cannot be told apart
        /// from a reported zero.
        /// </summary>
        public long HQty;
        public string HReportType = "";
        public long HSelfBadCount;
        public long HSourceID;
        public long HWasterQty;
        public long HWasterQty2;
    }

    public class ClsSc_MESEndWorkBillSub : ClsXt_BaseBillSub
    {
    }
}
