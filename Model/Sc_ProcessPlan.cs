/*
 * Header and entry data holders for a process plan. The header gives the order, material, unit,
 * planned quantity and dates. Each entry describes one process step with center, department,
 * group, worker, quantities, time values and order links. Entries also repeat HBillNo,
 * HInnerBillNo, HICMOBillNo and the material fields, and nothing here keeps them in step with the
 * header.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_ProcessPlanMain : ClsXt_BaseBillMain
    {
        public string HExplanation = "";
        /// <summary>
        /// Unlike the plan change headers, this header has no HICMOInterID, and only the entries
        /// carry it.
        /// </summary>
        public string HICMOBillNo = "";
        public string HInnerBillNo = "";
        public long HMaterID;
        public string HMaterNumber = "";
        public DateTime HPlanBeginDate = DateTime.Today;
        public DateTime HPlanEndDate = DateTime.Today;
        public double HPlanQty;
        public long HUnitID;
        public string HUnitNumber = "";
    }

    public class ClsSc_ProcessPlanSub : ClsXt_BaseBillSub
    {
        public double HBeginDayQty;
        public double HBeginFixQty;
        public string HBillNo = "";
        public long HCenterID;
        public DateTime HDate = DateTime.Today;
        public long HDeptID;
        public string HDeptNumber = "";
        public string HExplanation = "";
        public double HFixWorkDays;
        public long HGroupID;
        public string HGroupNumber = "";
        public string HICMOBillNo = "";
        public long HICMOInterID;
        public string HInnerBillNo = "";
        public long HMaterID;
        public string HMaterNumber = "";
        public DateTime HPlanBeginDate = DateTime.Today;
        public DateTime HPlanEndDate = DateTime.Today;
        public double HPlanQty;
        public double HPlanWorkTimes;
        public long HProcID;
        /// <summary>
        /// HProcNo is a long kept apart from HProcID and HProcNumber, and nothing here checks that
        /// they agree.
        /// </summary>
        public long HProcNo;
        public string HProcNumber = "";
        public double HQty;
        public double HReadyTimes;
        public string HSeOrderBillNo = "";
        public long HSeOrderEntryID;
        public long HSeOrderInterID;
        public long HSourceID;
        public string HTimeUnit = "";
        public double HTrunWorkDays;
        public long HUnitID;
        public string HUnitNumber = "";
        public string HWorkRemark = "";
        public long HWorkerID;
        public string HWorkerNumber = "";
        /// <summary>
        /// HWorkingQty is a double beside HQty and HPlanQty, and no code here derives it from them.
        /// </summary>
        public double HWorkingQty;
    }
}
