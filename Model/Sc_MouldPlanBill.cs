/*
 * Header and entry data holders for a mould plan. The header holds the mould, group and HSumTimes.
 * Each entry holds one material line with an employee, dates, price, money and an HTimes count.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_MouldPlanBillMain : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public string HExplanation = "";
        public long HGroupID;
        public string HInnerBillNo = "";
        public long HMouldID;
        public long HSumTimes;
    }

    public class ClsSc_MouldPlanBillSub : ClsXt_BaseBillSub
    {
        public string HBatchNo = "";
        public DateTime HBeginDate = DateTime.Today;
        /// <summary>
        /// The life values are longs here, so they hold whole numbers only.
        /// </summary>
        public long HDesignLife;
        public long HEmpID;
        public DateTime HEndDate = DateTime.Today;
        public long HLeaveLife;
        public long HMaterID;
        public double HMoney;
        public double HPrice;
        public long HProcID;
        public long HPropertyID;
        public double HQty;
        public long HSecUnitID;
        public double HSecUnitRate;
        public long HSourceID;
        public long HTimes;
        public long HUnitID;
    }
}
