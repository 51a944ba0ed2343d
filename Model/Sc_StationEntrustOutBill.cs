using System;
using DBUtility;

namespace Model
{
    public class ClsSc_StationEntrustOutBillMain : ClsXt_BaseBillMain
    {
        public long HProcExchEntryID;
        public long HProcExchInterID;
    }

    public class ClsSc_StationEntrustOutBillSub : ClsXt_BaseBillSub
    {
    }
}
