/*
 * Header and line classes for the outsourcing send bill that the MES_StationEntrustBill form fills
 * and saves.
 */
using System;
using DBUtility;

namespace Model
{
    /// <summary>委外发出: a station-in bill sent to a supplier, kept in Sc_StationInBillMain.</summary>
    public class ClsSc_StationEntrustInBillMain : ClsXt_BaseBillMain
    {
        public long HProcExchEntryID;
        public long HProcExchInterID;
        public string HProcExchBillNo = "";
        public long HICMOInterID;
        public string HICMOBillNo = "";
        public long HMaterID;
        public long HProcID;
        public long HSupID;
        public double HQty;
        public double HPNL;
    }

    /// <summary>
    /// Adds no fields, so the bill has only header data.
    /// </summary>
    public class ClsSc_StationEntrustInBillSub : ClsXt_BaseBillSub
    {
    }
}
