/*
 * Header and entry data holders for a mould entrust-out plan. They match the entrust-out bill,
 * except that the header has HGroupID instead of HKeeperID and HSecManagerID, and the entries drop
 * HSCSPID, HSCWHID, HSPGroupID, HSPID and HWHID.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_MouldEntrustOutPlanBillMain : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public long HEmpID;
        public string HExplanation = "";
        public long HGroupID;
        public string HInnerBillNo = "";
        public long HMangerID;
        public long HMouldID;
        public long HSupID;
    }

    public class ClsSc_MouldEntrustOutPlanBillSub : ClsXt_BaseBillSub
    {
        public string HBatchNo = "";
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
        public long HSecUnitID;
        public double HSecUnitRate;
        public long HUnitID;
    }
}
