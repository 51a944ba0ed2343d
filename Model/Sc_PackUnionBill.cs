/*
 * Header and entry fields of the production packing bill. Each class adds to the shared bill
 * header or entry fields.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_PackUnionBillMain : ClsXt_BaseBillMain
    {
        public string HBarCode_Pack = "";
        public string HICMOBillNo = "";
        public long HMaterID;
        public long HUnitID;
    }

    public class ClsSc_PackUnionBillSub : ClsXt_BaseBillSub
    {
        public string HBarCode = "";
        /// <summary>
        /// Each entry holds both its own HBarCode and the HBarCode_Pack that also sits on the
        /// header.
        /// </summary>
        public string HBarCode_Pack = "";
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
