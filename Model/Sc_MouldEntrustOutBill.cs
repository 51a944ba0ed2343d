/*
 * Header and entry data holders for mould entrust-out work. The header names the mould, supplier,
 * department and several staff IDs. Each entry carries material, quantity, unit, price and life
 * values, plus the HSCSPID, HSCWHID, HSPGroupID, HSPID and HWHID IDs.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_MouldEntrustOutBillMain : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public long HEmpID;
        public string HExplanation = "";
        public string HInnerBillNo = "";
        public long HKeeperID;
        public long HMangerID;
        public long HMouldID;
        public long HSecManagerID;
        public long HSupID;
    }

    public class ClsSc_MouldEntrustOutBillSub : ClsXt_BaseBillSub
    {
        public string HBatchNo = "";
        /// <summary>
        /// HDesignLife and HLeaveLife are doubles here but longs in the mould plan and report
        /// entries.
        /// </summary>
        public double HDesignLife;
        public double HEntrustMoney;
        public double HEntrustPrice;
        public double HLeaveLife;
        public long HMaterID;
        public double HMoney;
        public double HPrice;
        public long HProcID;
        public long HPropertyID;
        public double HQty;
        public double HQtyMust;
        public long HSCSPID;
        public long HSCWHID;
        public long HSPGroupID;
        public long HSPID;
        public long HSecUnitID;
        public double HSecUnitRate;
        public long HUnitID;
        public long HWHID;
    }
}
