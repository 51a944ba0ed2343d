/*
 * Field-only header and line classes for a station-out scan record. Fields up to HStationOutTime
 * repeat the station-in header, and the block after the existing comment adds the out-scan
 * quantities and people.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_StationOutBillMain : ClsXt_BaseBillMain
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
        /// Defaults to today's date at midnight, not to the scan moment.
        /// </summary>
        public DateTime HStationOutTime = DateTime.Today;
        //出站扫描(MES_StationOutBill)
        public long HProcNo;
        public long HCenterID;
        public string HOrderProcNO = "";
        public double HQty;
        public double HPieceQty;
        public double HDSQty;
        public double HWasterQty;
        public double HBadPNL;
        public double HUnitChongQty;
        public double HChongQty;
        public double HPriceRate;
        public long HPayProcID;
        /// <summary>
        /// Extra people and their source IDs go in fixed numbered slots 2 to 5, not in a list, so a
        /// sixth needs a new field.
        /// </summary>
        public long HEmpID2;
        public long HEmpID3;
        public long HEmpID4;
        public long HEmpID5;
        public long HSourceID2;
        public long HSourceID3;
        public long HSourceID4;
        public long HSourceID5;
        public long HQCCheckID;
    }

    public class ClsSc_StationOutBillSub : ClsXt_BaseBillSub
    {
        /// <summary>
        /// The line class adds only an employee ID to ClsXt_BaseBillSub.
        /// </summary>
        public long HEmpID;
    }
}
