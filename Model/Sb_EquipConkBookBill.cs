/*
 * Header and entry field classes for one bill type, built on ClsXt_BaseBillMain and
 * ClsXt_BaseBillSub as plain public fields.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSb_EquipConkBookBillMain : ClsXt_BaseBillMain
    {
        /// <summary>
        /// DateTime.Today is read when each object is created, so new bills start dated on their
        /// creation day.
        /// </summary>
        public DateTime HConkBeginDate = DateTime.Today;
        public long HConkTypeID;
        public long HDeptID;
        public long HEmpID;
        public long HEquipID;
        public string HExplanation = "";
        public string HInnerBillNo = "";
        public long HManagerID;
    }

    public class ClsSb_EquipConkBookBillSub : ClsXt_BaseBillSub
    {
        public string HConkExplanation = "";
        public long HConkReasonID;
        public long HManagerID;
    }
}
