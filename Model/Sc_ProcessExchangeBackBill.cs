/*
 * Header and entry data holders for a process exchange-back bill. The header names an order,
 * material, supplier and workshop, with an HWWOrder link and planned and actual quantity fields.
 * Each entry describes one process step with its timing, pricing, supplier and worker data. Many
 * entry fields repeat the process plan entry's names. No code here keeps header and entry values
 * consistent.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_ProcessExchangeBackBillMain : ClsXt_BaseBillMain
    {
        public string HBatchNo = "";
        public long HCheckFlowID;
        public string HExplanation = "";
        public string HICMOBillNo = "";
        public long HICMOEntryID;
        public long HICMOInterID;
        public string HInnerBillNo = "";
        public long HMaterID;
        /// <summary>
        /// HMaterID2 sits beside HMaterID, and no rule here links the two.
        /// </summary>
        public long HMaterID2;
        public string HMaterNumber = "";
        public string HOrderProcNO = "";
        public DateTime HPlanBeginDate = DateTime.Today;
        public DateTime HPlanEndDate = DateTime.Today;
        public double HPlanQty;
        public double HQty;
        public long HSupID;
        public long HUnitID;
        public string HUnitNumber = "";
        public string HWWOrderBillNo = "";
        public long HWWOrderEntryID;
        public long HWWOrderInterID;
        public long HWorkShopID;
    }

    public class ClsSc_ProcessExchangeBackBillSub : ClsXt_BaseBillSub
    {
        /// <summary>
        /// HBackProc and HSupFlag are bools, while HFstProc, HKeyProc and HLastProc are strings, so
        /// those three hold text rather than true or false.
        /// </summary>
        public bool HBackProc;
        public double HBeginDayQty;
        public double HBeginFixQty;
        public long HCenterID;
        public long HDeptID;
        public string HDeptNumber = "";
        public double HFixWorkDays;
        public string HFstProc = "";
        public long HGroupID;
        public string HGroupNumber = "";
        public string HICMOBillNo = "";
        public long HICMOInterID;
        public string HKeyProc = "";
        public string HLastProc = "";
        public double HMoveTime;
        public double HMyWorkDays;
        /// <summary>
        /// HOutMoney and HOutPrice are separate doubles, and nothing here derives one from the
        /// other and HQty.
        /// </summary>
        public double HOutMoney;
        public double HOutPrice;
        public DateTime HPlanBeginDate = DateTime.Today;
        public DateTime HPlanEndDate = DateTime.Today;
        public double HPlanWorkTimes;
        public long HProcID;
        public long HProcNo;
        public string HProcNumber = "";
        public double HQty;
        public double HQueueTime;
        public double HReadyTime;
        public double HReadyTimes;
        /// <summary>
        /// The planned and HRel date pairs all start at the construction day, so each range has
        /// zero length until it is set.
        /// </summary>
        public DateTime HRelBeginDate = DateTime.Today;
        public DateTime HRelEndDate = DateTime.Today;
        public string HSeOrderBillNo = "";
        public long HSeOrderEntryID;
        public long HSeOrderInterID;
        public long HSourceID;
        public bool HSupFlag;
        public long HSupID;
        public string HSupName = "";
        /// <summary>
        /// HTimeUnit is a plain string, and no fixed set of values is enforced here.
        /// </summary>
        public string HTimeUnit = "";
        public double HTrunWorkDays;
        public string HWWOrderBillNo = "";
        public long HWWOrderEntryID;
        public long HWWOrderInterID;
        public string HWorkRemark = "";
        public long HWorkerID;
        public string HWorkerNumber = "";
    }
}
