using System;
using DBUtility;

namespace Model
{
    public class ClsKf_InceptEntOutBillMain : ClsXt_BaseBillMain
    {
    }

    public class ClsKf_InceptEntOutBillSub : ClsXt_BaseBillSub
    {
    }
}
