using System;
using DBUtility;

namespace Model
{
    /// <summary>委外接收: the same header fields as 委外发出, kept in Sc_StationOutBillMain.</summary>
    public class ClsSc_StationEntrustOutBillMain : ClsSc_StationEntrustInBillMain
    {
    }

    public class ClsSc_StationEntrustOutBillSub : ClsXt_BaseBillSub
    {
    }
}
