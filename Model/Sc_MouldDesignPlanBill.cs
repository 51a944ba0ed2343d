/*
 * Header and entry data holders for a mould design plan. Each entry repeats most header fields:
 * project, plan dates, managers, and the advice and analysis text. It adds per-step values such as
 * HProjectStepID, money and time totals. No code here copies values between header and entry.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_MouldDesignPlanBillMain : ClsXt_BaseBillMain
    {
        public string HAdvice = "";
        public string HAnalyse = "";
        public long HArtManagerID;
        public long HDeptID;
        public long HEmpID;
        public string HExplanation = "";
        public long HFileQty;
        public string HInnerBillNo = "";
        public string HKeyAolve = "";
        public long HManagerID;
        public DateTime HPlanBeginDate = DateTime.Today;
        public DateTime HPlanEndDate = DateTime.Today;
        public string HPlanResult = "";
        public double HProjectMoney;
        public string HProjectName = "";
        public string HProjectNo = "";
    }

    public class ClsSc_MouldDesignPlanBillSub : ClsXt_BaseBillSub
    {
        public string HAdvice = "";
        public string HAnalyse = "";
        public long HArtManagerID;
        /// <summary>
        /// Each entry has HBeginDate/HEndDate, HPlanBeginDate/HPlanEndDate and HDate, and all of
        /// them start at the construction day.
        /// </summary>
        public DateTime HBeginDate = DateTime.Today;
        /// <summary>
        /// The entry has its own HBillNo and HInnerBillNo strings, and nothing here keeps them
        /// equal to the header's.
        /// </summary>
        public string HBillNo = "";
        public DateTime HDate = DateTime.Today;
        public long HDeptID;
        public long HEmpID;
        public DateTime HEndDate = DateTime.Today;
        public string HExplanation = "";
        public long HFileQty;
        public string HInnerBillNo = "";
        public string HKeyAolve = "";
        public long HManagerID;
        public double HMoney;
        public DateTime HPlanBeginDate = DateTime.Today;
        public DateTime HPlanEndDate = DateTime.Today;
        public double HPlanMoney;
        public string HPlanResult = "";
        /// <summary>
        /// HPlanTimes and HSumTimes are longs while the money fields are doubles, so the times hold
        /// whole numbers only.
        /// </summary>
        public long HPlanTimes;
        public double HProjectMoney;
        public string HProjectName = "";
        public string HProjectNo = "";
        public long HProjectStepID;
        public long HSumTimes;
    }
}
