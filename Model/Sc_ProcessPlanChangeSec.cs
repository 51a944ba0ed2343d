/*
 * Header-only data holder for another process plan change, identical field for field to
 * ClsSc_ProcessPlanChangeMain. No entry type is declared beside it.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_ProcessPlanChangeSecMain : ClsXt_BaseBillMain
    {
        public string HExplanation = "";
        public string HICMOBillNo = "";
        public long HICMOInterID;
        public string HInnerBillNo = "";
        public long HMaterID;
        public string HMaterNumber = "";
        public DateTime HPlanBeginDate = DateTime.Today;
        public DateTime HPlanEndDate = DateTime.Today;
        public double HPlanQty;
        public long HUnitID;
        public string HUnitNumber = "";
    }

}
