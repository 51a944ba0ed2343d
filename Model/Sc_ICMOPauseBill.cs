/*
 * Header data holder for a production order pause bill. It links a production order, a source
 * record and a related bill, each by IDs and a bill number. The entry type adds no fields.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_ICMOPauseBillMain : ClsXt_BaseBillMain
    {
        /// <summary>
        /// Both dates start as the creation day, so the pause range has zero length until it is
        /// filled.
        /// </summary>
        public DateTime HBeginDate = DateTime.Today;
        public DateTime HEndDate = DateTime.Today;
        public string HICMOBillNo = "";
        public long HICMOInterID;
        public string HPauseReason = "";
        public long HReasonID;
        public string HRelationBillNo = "";
        public long HRelationEntryID;
        public long HRelationInterID;
        public string HSourceBillNo = "";
        public string HSourceBillType = "";
        public long HSourceEntryID;
        public long HSourceID;
        public long HSourceInterID;
        public string HSplitNO = "";
        public long HWorkerID;
        public string HWorkerNumber = "";
    }

    public class ClsSc_ICMOPauseBillSub : ClsXt_BaseBillSub
    {
    }
}
