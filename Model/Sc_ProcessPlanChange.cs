/*
 * Header and entry data holders for a process plan change. The header is the process plan header
 * plus HICMOInterID. Each entry keeps the process plan entry's step, worker and order fields but
 * drops HBeginDayQty, HBeginFixQty, HFixWorkDays, HTrunWorkDays, HReadyTimes, HDate, HExplanation
 * and HInnerBillNo.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_ProcessPlanChangeMain : ClsXt_BaseBillMain
    {
        public string HExplanation = "";
        public string HICMOBillNo = "";
        public long HICMOInterID;
        public string HInnerBillNo = "";
        public long HMaterID;
        public string HMaterNumber = "";
        public DateTime HPlanBeginDate = DateTime.Today;
        public DateTime HPlanEndDate = DateTime.Today;
        public double HPlanQty;
        public long HUnitID;
        public string HUnitNumber = "";
    }

    public class ClsSc_ProcessPlanChangeSub : ClsXt_BaseBillSub
    {
        public string HBillNo = "";
        public long HCenterID;
        public long HDeptID;
        public string HDeptNumber = "";
        public long HGroupID;
        public string HGroupNumber = "";
        public string HICMOBillNo = "";
        public long HICMOInterID;
        public long HMaterID;
        public string HMaterNumber = "";
        public DateTime HPlanBeginDate = DateTime.Today;
        public DateTime HPlanEndDate = DateTime.Today;
        public double HPlanQty;
        /// <summary>
        /// HPlanWorkTimes is a double, so fractional values fit, while HProcNo and the IDs are
        /// longs.
        /// </summary>
        public double HPlanWorkTimes;
        public long HProcID;
        public long HProcNo;
        public string HProcNumber = "";
        public double HQty;
        public string HSeOrderBillNo = "";
        public long HSeOrderEntryID;
        public long HSeOrderInterID;
        public long HSourceID;
        public string HTimeUnit = "";
        public long HUnitID;
        public string HUnitNumber = "";
        public string HWorkRemark = "";
        public long HWorkerID;
        public string HWorkerNumber = "";
        public double HWorkingQty;
    }
}
