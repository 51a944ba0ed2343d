/*
 * Empty header and entry types that reuse the bill base classes unchanged.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsSc_ICMOReportBillMain : ClsXt_BaseBillMain
    {
    }

    public class ClsSc_ICMOReportBillSub : ClsXt_BaseBillSub
    {
    }
}
