using System;

namespace DBUtility
{
    /// <summary>
    /// The header fields every bill has. A bill's Model header class derives from this one; the
    /// public fields of the whole class are the columns of the bill's header table.
    /// </summary>
    public class ClsXt_BaseBillMain
    {
        public long HInterID;
        public string HBillNo = "";
        public DateTime HDate = DateTime.Today;
        public long HYear;
        public long HPeriod;
        public string HBillType = "";
        public int HBillStatus;
        public string HRemark = "";
        public string HMaker = "";
        public string HMakeDate = "";
        public string HChecker = "";
        public string HCheckDate = "";
        public string HCloseMan = "";
        public string HCloseDate = "";
        public string HDeleteMan = "";
        public string HDeleteDate = "";
        public string HUpDater = "";
        public string HUpDateDate = "";
        public long HMainSourceInterID;
        public long HMainSourceEntryID;
        public string HMainSourceBillNo = "";
        public string HMainSourceBillType = "";
    }

    /// <summary>
    /// The entry fields every bill has. A bill's Model entry class derives from this one; the
    /// public fields of the whole class are the columns of the bill's entry table.
    /// </summary>
    public class ClsXt_BaseBillSub
    {
        public long HInterID;
        public long HEntryID;
        public long HSourceInterID;
        public long HSourceEntryID;
        public string HSourceBillNo = "";
        public string HSourceBillType = "";
        public double HRelationQty;
        public double HRelationMoney;
        public string HCloseMan = "";
        public bool HCloseType;
        public DateTime HEntryCloseDate = new DateTime(1900, 1, 1);
        public string HRemark = "";
    }
}
