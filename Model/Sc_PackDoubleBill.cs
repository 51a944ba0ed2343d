/*
 * Header and entry data holders for a pack barcode change. The header pairs HBarCode_Pack with
 * HBarCode_PackNew plus order, material and HUseFlag. Each scanned entry records its item barcode
 * under both pack barcodes.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_PackDoubleBillMain : ClsXt_BaseBillMain
    {
        public string HBarCode_Pack = "";
        public string HBarCode_PackNew = "";
        public string HICMOBillNo = "";
        public long HICMOInterID;
        public long HMaterID;
        public long HUnitID;
        public bool HUseFlag;
    }

    public class ClsSc_PackDoubleBillSub : ClsXt_BaseBillSub
    {
        public string HBarCode = "";
        public string HBarCode_Pack = "";
        public string HBarCode_PackNew = "";
        public long HEquipID;
        public long HGroupID;
        public long HMaterID;
        public double HQty;
        public DateTime HScanDate = DateTime.Today;
        public long HSourceID;
        public long HUnitID;
        public long HWorkerID;
    }
}
