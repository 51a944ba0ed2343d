/*
 * Header and entry data holders for a mould repair work bill. The header matches the equipment
 * repair work header but has HMouldID in place of HEquipID, and each entry adds an HMoney double.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSb_MouldRepairWorkBillMain : ClsXt_BaseBillMain
    {
        public string HCycleUnit = "";
        public long HDeptID;
        public long HEmpID;
        public string HExplanation = "";
        public string HInnerBillNo = "";
        public long HMangerID;
        public long HMouldID;
        public double HPlanTimes;
        public DateTime HRepairBeginDate = DateTime.Today;
        public string HRepairContent = "";
        public DateTime HRepairEndDate = DateTime.Today;
        public long HRepairID;
        public double HTimes;
    }

    public class ClsSb_MouldRepairWorkBillSub : ClsXt_BaseBillSub
    {
        public long HMangerID;
        /// <summary>
        /// Starts at 0, so an entry that was never given a value reads as zero.
        /// </summary>
        public double HMoney;
        public string HRepairExplanation = "";
        public long HRepairID;
    }
}
