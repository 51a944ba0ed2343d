/*
 * Header data holder for a mould design request. It carries the design plan header's project,
 * plan-date, manager and text fields, without HFileQty. The entry type adds no fields.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_MouldDesignRequestBillMain : ClsXt_BaseBillMain
    {
        public string HAdvice = "";
        public string HAnalyse = "";
        public long HArtManagerID;
        public long HDeptID;
        public long HEmpID;
        public string HExplanation = "";
        public string HInnerBillNo = "";
        public string HKeyAolve = "";
        public long HManagerID;
        public DateTime HPlanBeginDate = DateTime.Today;
        public DateTime HPlanEndDate = DateTime.Today;
        public string HPlanResult = "";
        public double HProjectMoney;
        public string HProjectName = "";
        public string HProjectNo = "";
    }

    public class ClsSc_MouldDesignRequestBillSub : ClsXt_BaseBillSub
    {
    }
}
