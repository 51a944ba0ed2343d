/*
 * Header and entry data holders for a repair work bill. The header carries HPlanTimes and HTimes
 * side by side as doubles.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSb_EquipRepairWorkBillMain : ClsXt_BaseBillMain
    {
        public string HCycleUnit = "";
        public long HDeptID;
        public long HEmpID;
        public long HEquipID;
        public string HExplanation = "";
        public string HInnerBillNo = "";
        public long HManagerID;
        public double HPlanTimes;
        public DateTime HRepairBeginDate = DateTime.Today;
        public string HRepairContent = "";
        public DateTime HRepairEndDate = DateTime.Today;
        public long HRepairID;
        public double HTimes;
    }

    public class ClsSb_EquipRepairWorkBillSub : ClsXt_BaseBillSub
    {
        /// <summary>
        /// Entries hold an HEmpID, where the request and send-work entries hold a manager ID
        /// instead.
        /// </summary>
        public long HEmpID;
        public string HRepairExplanation = "";
        public long HRepairID;
    }
}
