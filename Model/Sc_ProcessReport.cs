/*
 * Field-only data classes for a process report bill: a header class built on ClsXt_BaseBillMain
 * and a line class built on ClsXt_BaseBillSub. They hold values and have no methods. String fields
 * start as "", so they read as empty rather than null until assigned, and date fields start at the
 * day the object is created.
 */
using System;
using DBUtility;

namespace Model
{
    /// <summary>
    /// Header of the process report. Each ID field sits beside a Number field for the same item,
    /// and nothing in this class keeps the pair in step.
    /// </summary>
    public class ClsSc_ProcessReportMain : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public string HDeptNumber = "";
        public string HExplanation = "";
        public long HGroupID;
        public string HGroupNumber = "";
        public string HICMOBillNo = "";
        public double HInStockQty;
        public string HInnerBillNo = "";
        public long HMaterID;
        public string HMaterNumber = "";
        public double HPlanQty;
        public double HSumTimes;
        public long HUnitID;
        public string HUnitNumber = "";
    }

    /// <summary>
    /// One line of the process report. Quantities, prices and money amounts are separate doubles,
    /// and no code here derives one from another.
    /// </summary>
    public class ClsSc_ProcessReportSub : ClsXt_BaseBillSub
    {
        public double HBadCount;
        public double HBadMoney;
        public double HBadPrirce;
        public long HCheckEmpID;
        public double HCheckQty;
        public long HEmpID;
        public string HEmpNumber = "";
        public string HICMOBillNo = "";
        public long HICMOInterID;
        public long HMaterID;
        public string HMaterNumber = "";
        public double HMoney;
        public double HOtherDeduct;
        public string HOtherItem1 = "";
        public string HOtherItem2 = "";
        public string HOtherItem3 = "";
        public string HOtherItem4 = "";
        public string HOtherItem5 = "";
        public string HPackType = "";
        public double HPayMentQty;
        public double HPreBadCount;
        public double HPrice;
        public long HProcID;
        public string HProcNumber = "";
        public string HProcPlanBillNo = "";
        public long HProcPlanEntryID;
        public long HProcPlanInterID;
        public double HQty;
        public double HQualityRate;
        /// <summary>
        /// Both real dates default to today's date with no time part, not to an empty value, so an
        /// unset line still carries a date.
        /// </summary>
        public DateTime HRelBeginDate = DateTime.Today;
        public DateTime HRelEndDate = DateTime.Today;
        public double HRelPay;
        public string HSeOrderBillNo = "";
        public long HSeOrderEntryID;
        public long HSeOrderInterID;
        public double HSecUnitQty1;
        public double HSecUnitQty2;
        public double HSecUnitRate1;
        public double HSecUnitRate2;
        public double HSelfBadCount;
        public long HSourceID;
        public double HTimes;
        public double HUsingQty;
        public double HWasterMoney;
        public double HWasterPrice;
        public double HWasterQty;
        public double HWasterQty2;
    }
}
