/*
 * Header fields of the production task order, added to the shared bill header. Most references are
 * held as an ID with a matching Number field beside it.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_ICMOBillMain : ClsXt_BaseBillMain
    {
        public DateTime HBeginDate = DateTime.Today;
        /// <summary>
        /// Picks the Gy_ICBomBillMain whose entries a release copies into Sc_ICMOPPBom. A BOM with
        /// no entries makes the release fail.
        /// </summary>
        public long HBomID;
        public string HBomNumber = "";
        public long HCenterID;
        public string HCenterNumber = "";
        public long HCusID;
        public string HCusNumber = "";
        public long HDeptID;
        public string HDeptNumber = "";
        public long HEmpID;
        public string HEmpNumber = "";
        public DateTime HEndDate = DateTime.Today;
        public int HLevNum;
        public long HMaterID;
        public string HMaterNumber = "";
        public string HOrderProcNo = "";
        public DateTime HPlanBeginDate = DateTime.Today;
        public DateTime HPlanEndDate = DateTime.Today;
        /// <summary>
        /// On release, each BOM entry's usage per product is multiplied by this. With a BOM batch
        /// of 10, an entry of 5 and a plan of 100, the usage is 0.5 and the issue quantity is 50.
        /// </summary>
        public double HPlanQty;
        public double HReadyQty;
        public long HRoutingInterID;
        public string HSeOrderBillNo = "";
        public long HSeOrderEntryID;
        public long HSeOrderInterID;
        public long HUnitID;
        public string HUnitNumber = "";
    }

    public class ClsSc_ICMOBillSub : ClsXt_BaseBillSub
    {
    }
}
