/*
 * Header and entry data holders for a cut-material process exchange bill. Each entry has employee
 * IDs with _Cut, _Mater and _Put suffixes, source IDs for _Cut and _Put, and both a quantity and a
 * weight.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_CutMaterProcExchBillMain : ClsXt_BaseBillMain
    {
        public string HBatchNo = "";
        public long HDeptID;
        public string HInnerBillNo = "";
        public long HMaterID;
        public long HMaterProdID;
    }

    public class ClsSc_CutMaterProcExchBillSub : ClsXt_BaseBillSub
    {
        public string HBatchNo = "";
        public string HBillNo_bak = "";
        public DateTime HDate = DateTime.Today;
        public long HEmpID_Cut;
        public long HEmpID_Mater;
        public long HEmpID_Put;
        public double HQty;
        public long HSourceID_Cut;
        public long HSourceID_Put;
        public double HWeight;
    }
}
