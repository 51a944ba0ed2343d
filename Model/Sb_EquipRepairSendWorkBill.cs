/*
 * Header and entry data holders for a repair send-work bill, built on the shared bill base classes
 * with no behaviour of their own.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSb_EquipRepairSendWorkBillMain : ClsXt_BaseBillMain
    {
        public string HCycleUnit = "";
        public long HDeptID;
        public long HEmpID;
        public long HEquipID;
        public string HExplanation = "";
        public string HInnerBillNo = "";
        public long HManagerID;
        /// <summary>
        /// HPlanTimes is a long here, so it holds whole numbers only, while the request and work
        /// bills use a double.
        /// </summary>
        public long HPlanTimes;
        public string HRepairContent = "";
        public long HRepairID;
        public DateTime HRepairPlanBeginDate = DateTime.Today;
        public DateTime HRepairPlanEndDate = DateTime.Today;
    }

    public class ClsSb_EquipRepairSendWorkBillSub : ClsXt_BaseBillSub
    {
        public long HManagerID;
        public string HRepairExplanation = "";
        public long HRepairID;
    }
}
