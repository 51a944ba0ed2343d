/*
 * Header and entry data holders for feeding material to a source. The header names the source and
 * the worker by barcode and ID and links the order. Each scanned entry records its barcode, pack
 * barcode, quantities and scan date.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_MaterToSourceBillMain : ClsXt_BaseBillMain
    {
        public long HEquipID;
        public long HGroupID;
        public string HICMOBillNo = "";
        public long HICMOInterID;
        public string HProcExchBillNo = "";
        public long HProcExchEntryID;
        public long HProcExchInterID;
        public string HSourceBarCode = "";
        public long HSourceID;
        public string HWorkerBarCode = "";
        public long HWorkerID;
    }

    public class ClsSc_MaterToSourceBillSub : ClsXt_BaseBillSub
    {
        public string HBarCode = "";
        public string HBarCode_Pack = "";
        public string HBillNo_bak = "";
        public long HMaterID;
        public double HPieceQty;
        public double HQty;
        /// <summary>
        /// Set at construction, so it holds midnight of that day until a real scan time is
        /// assigned.
        /// </summary>
        public DateTime HScanDate = DateTime.Today;
        public long HUnitID;
    }
}
