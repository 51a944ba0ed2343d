using System;
using DBUtility;

namespace Model
{
    public class ClsSc_StationEntrustInBillMain : ClsXt_BaseBillMain
    {
        public long HProcExchEntryID;
        public long HProcExchInterID;
    }

    public class ClsSc_StationEntrustInBillSub : ClsXt_BaseBillSub
    {
    }
}
