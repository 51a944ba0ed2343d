using System;
using DBUtility;

namespace Model
{
    public class ClsSc_ICMOSortBillMain : ClsXt_BaseBillMain
    {
    }

    public class ClsSc_ICMOSortBillSub : ClsXt_BaseBillSub
    {
    }
}
