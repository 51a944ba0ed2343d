/*
 * Two data holders for a repair request, a header extending ClsXt_BaseBillMain and an entry
 * extending ClsXt_BaseBillSub, keep their values in public fields. Strings start empty rather than
 * null.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSb_EquipRepairRequestBillMain : ClsXt_BaseBillMain
    {
        public string HCycleUnit = "";
        public long HDeptID;
        public long HEquipID;
        public string HExplanation = "";
        public string HInnerBillNo = "";
        public long HMangerID;
        public double HPlanTimes;
        /// <summary>
        /// DateTime.Today is read each time an instance is built, so both repair dates start equal,
        /// at midnight of that day.
        /// </summary>
        public DateTime HRepairBeginDate = DateTime.Today;
        public string HRepairContent = "";
        public DateTime HRepairEndDate = DateTime.Today;
        public long HRepairID;
    }

    public class ClsSb_EquipRepairRequestBillSub : ClsXt_BaseBillSub
    {
        public long HMangerID;
        public string HRepairExplanation = "";
        public long HRepairID;
    }
}
