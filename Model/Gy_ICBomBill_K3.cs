/*
 * Bill header adding HMaterID; the entry class adds no fields.
 */
using System;
using DBUtility;

namespace Model
{
    public class ClsGy_ICBomBill_K3Main : ClsXt_BaseBillMain
    {
        public long HMaterID;
    }

    public class ClsGy_ICBomBill_K3Sub : ClsXt_BaseBillSub
    {
    }
}
