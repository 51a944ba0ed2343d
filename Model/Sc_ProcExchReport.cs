using System;
using DBUtility;

namespace Model
{
    /// <summary>产量汇报单: the output of one flow-card process line, reported by one employee.</summary>
    public class ClsSc_ProcExchReportMain : ClsXt_BaseBillMain
    {
        public long HProcExchInterID;
        public long HProcExchEntryID;
        public string HProcExchBillNo = "";
        public long HICMOInterID;
        public string HICMOBillNo = "";
        public long HMaterID;
        public long HProcID;
        public long HEmpID;
        public double HQty;
        public double HBadCount;
    }

    public class ClsSc_ProcExchReportSub : ClsXt_BaseBillSub
    {
    }
}
