/*
 * Header and entry field classes for one bill type, built on ClsXt_BaseBillMain and
 * ClsXt_BaseBillSub as plain public fields.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSb_EquipRepairCheckBillMain : ClsXt_BaseBillMain
    {
        /// <summary>
        /// DateTime.Today is read when each object is created, so new bills start on their creation
        /// day.
        /// </summary>
        public DateTime HCheckBeginDate = DateTime.Today;
        public string HCheckResult = "";
        public long HDeptID;
        public long HEmpID;
        public long HEquipID;
        public string HExplanation = "";
        public string HInnerBillNo = "";
        public long HManagerID;
    }

    public class ClsSb_EquipRepairCheckBillSub : ClsXt_BaseBillSub
    {
        public long HManagerID;
        public string HRepairCheckContent = "";
        public long HRepairCheckID;
    }
}
