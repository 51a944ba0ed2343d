/*
 * Field-only header and empty line class for a station-in scan record. Strings start as "", dates
 * at today's date.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_StationInBillMain : ClsXt_BaseBillMain
    {
        public string HAddr = "";
        public string HBarCode = "";
        public DateTime HBarCodeMakeDate = DateTime.Today;
        public string HBarCodeMaker = "";
        public long HDeptID;
        public long HEmpID;
        public long HGroupID;
        public string HICMOBillNo = "";
        public long HICMOInterID;
        /// <summary>
        /// Task order quantity and plan quantity are long here, whole numbers only, unlike the
        /// double quantities in the other bills.
        /// </summary>
        public long HICMOQty;
        public long HMaterID;
        public long HPlanQty;
        public string HProcExchBillNo = "";
        public long HProcExchEntryID;
        public long HProcExchInterID;
        public long HProcID;
        public string HProcPlanBillNo = "";
        public long HProcPlanEntryID;
        public long HProcPlanInterID;
        public string HReportType = "";
        public long HSourceID;
        /// <summary>
        /// Entry time defaults to today's date at midnight, not to the current time, until it is
        /// set.
        /// </summary>
        public DateTime HStationInTime = DateTime.Today;
    }

    /// <summary>
    /// Adds no fields to ClsXt_BaseBillSub.
    /// </summary>
    public class ClsSc_StationInBillSub : ClsXt_BaseBillSub
    {
    }
}
