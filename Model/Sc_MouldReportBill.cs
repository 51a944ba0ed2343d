/*
 * Header and entry data holders for a mould report, with a header identical field for field to the
 * mould plan header. Each entry has the plan entry's material, price and life fields. It uses
 * HRelBeginDate/HRelEndDate in place of HBeginDate/HEndDate and adds check, bad and waste counts.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_MouldReportBillMain : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public string HExplanation = "";
        public long HGroupID;
        public string HInnerBillNo = "";
        public long HMouldID;
        public long HSumTimes;
    }

    public class ClsSc_MouldReportBillSub : ClsXt_BaseBillSub
    {
        public long HBadCount;
        public string HBatchNo = "";
        public long HCheckEmpID;
        /// <summary>
        /// HCheckQty is a double, while HBadCount and both waste fields are longs.
        /// </summary>
        public double HCheckQty;
        public long HDesignLife;
        public long HEmpID;
        public long HLeaveLife;
        public long HMaterID;
        public double HMoney;
        public double HPrice;
        public long HProcID;
        public long HPropertyID;
        public double HQty;
        public DateTime HRelBeginDate = DateTime.Today;
        public DateTime HRelEndDate = DateTime.Today;
        public long HSecUnitID;
        public double HSecUnitRate;
        public long HSourceID;
        public long HTimes;
        public long HUnitID;
        public long HWasterQty;
        public long HWasterQty2;
    }
}
