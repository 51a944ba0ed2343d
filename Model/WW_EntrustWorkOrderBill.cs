/*
 * Header and line classes for an outsourced work order: a supplier, a department and an order
 * process number on the header, and material, process and quantities on each line.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsWW_EntrustWorkOrderBillMain : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public string HOrderProcNO = "";
        public long HSupID;
    }

    public class ClsWW_EntrustWorkOrderBillSub : ClsXt_BaseBillSub
    {
        /// <summary>
        /// DateTime cannot hold null, so code reading these dates has to compare them with
        /// DateTime.MinValue to find the unset case.
        /// </summary>
        public DateTime HBackSupDate = DateTime.MinValue; //未回复时为空
        public string HEntrustType = "";
        public DateTime HInDate = DateTime.MinValue; //未回厂时为空
        /// <summary>
        /// Sent, returned and ordered quantities are separate doubles that nothing here reconciles.
        /// </summary>
        public double HInQty;
        public string HLeftMater = "";
        public long HMaterID;
        public string HMaterLenModel = "";
        public double HMaterQty;
        public string HNextProcName = "";
        public string HOrderBillNo = "";
        public double HOutQty;
        public double HPrice;
        public long HProcID;
        public double HQty;
        public string HWorkProcFlow = "";
    }
}
