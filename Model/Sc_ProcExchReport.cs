using System;
using DBUtility;

namespace Model
{
    public class ClsSc_ProcExchReportMain : ClsXt_BaseBillMain
    {
    }

    public class ClsSc_ProcExchReportSub : ClsXt_BaseBillSub
    {
    }
}
