using System;
using System.Collections.Generic;
using DBUtility;

namespace DAL
{
    /// <summary>
    /// A source-bill selector: lists the rows of a bill's source view, filtered by the where-clause
    /// given, and returns the rows the user chose in oBillSelectColl.
    /// </summary>
    public class Cls_S_Base
    {
        public string ViewName = "";
        public string KeyItem = "";
        public string sCondtion = "";
        public List<BillSelect> oBillSelectColl = new List<BillSelect>();

        public bool Refresh(string sWhere) { throw new NotImplementedException(); }
        public bool Refresh2(string sWhere) { throw new NotImplementedException(); }
        public bool RefreshView() { throw new NotImplementedException(); }
        public void ShowDialog() { throw new NotImplementedException(); }
    }

    public class Cls_S_Crm_CusAppealDisposeBill : Cls_S_Base
    {
        public Cls_S_Crm_CusAppealDisposeBill()
        {
            ViewName = "h_v_Crm_CusAppealDisposeBillList";
        }
    }

    public class Cls_S_Gy_ICBomBill : Cls_S_Base
    {
        public Cls_S_Gy_ICBomBill()
        {
            ViewName = "h_v_Gy_ICBomBillList";
        }
    }

    public class Cls_S_Gy_RoutingBill : Cls_S_Base
    {
        public Cls_S_Gy_RoutingBill()
        {
            ViewName = "h_v_Gy_RoutingBillList";
        }
    }

    public class Cls_S_IF_ICMOBillList : Cls_S_Base
    {
        public Cls_S_IF_ICMOBillList()
        {
            ViewName = "h_v_IF_ICMOBillListList";
        }
    }

    public class Cls_S_K3_ICMOBill : Cls_S_Base
    {
        public Cls_S_K3_ICMOBill()
        {
            ViewName = "h_v_K3_ICMOBillList";
        }
    }

    public class Cls_S_K3_ICMOProc : Cls_S_Base
    {
        public Cls_S_K3_ICMOProc()
        {
            ViewName = "h_v_K3_ICMOProcList";
        }
    }

    public class Cls_S_K3_PPBomList : Cls_S_Base
    {
        public Cls_S_K3_PPBomList()
        {
            ViewName = "h_v_K3_PPBomListList";
        }
    }

    public class Cls_S_Sc_ICMOBill : Cls_S_Base
    {
        public Cls_S_Sc_ICMOBill()
        {
            ViewName = "h_v_Sc_ICMOBillList";
        }
    }

    public class Cls_S_Sc_ICMOBillList_K3 : Cls_S_Base
    {
        public Cls_S_Sc_ICMOBillList_K3()
        {
            ViewName = "h_v_Sc_ICMOBillList_K3List";
        }
    }

    public class Cls_S_Sc_ICMOList : Cls_S_Base
    {
        public Cls_S_Sc_ICMOList()
        {
            ViewName = "h_v_Sc_ICMOListList";
        }
    }

    public class Cls_S_Sc_ICMOSortBill : Cls_S_Base
    {
        public Cls_S_Sc_ICMOSortBill()
        {
            ViewName = "h_v_Sc_ICMOSortBillList";
        }
    }

    public class Cls_S_Sc_MouldDesignPlanBill : Cls_S_Base
    {
        public Cls_S_Sc_MouldDesignPlanBill()
        {
            ViewName = "h_v_Sc_MouldDesignPlanBillList";
        }
    }

    public class Cls_S_Sc_MouldDesignRequestBill : Cls_S_Base
    {
        public Cls_S_Sc_MouldDesignRequestBill()
        {
            ViewName = "h_v_Sc_MouldDesignRequestBillList";
        }
    }

    public class Cls_S_Sc_MouldEntrustOutPlanBill : Cls_S_Base
    {
        public Cls_S_Sc_MouldEntrustOutPlanBill()
        {
            ViewName = "h_v_Sc_MouldEntrustOutPlanBillList";
        }
    }

    public class Cls_S_Sc_MouldPlanBill : Cls_S_Base
    {
        public Cls_S_Sc_MouldPlanBill()
        {
            ViewName = "h_v_Sc_MouldPlanBillList";
        }
    }

    public class Cls_S_Sc_ProcessExchange : Cls_S_Base
    {
        public Cls_S_Sc_ProcessExchange()
        {
            ViewName = "h_v_Sc_ProcessExchangeList";
        }
    }

    public class Cls_S_Sc_ProcessExchangeBill : Cls_S_Base
    {
        public Cls_S_Sc_ProcessExchangeBill()
        {
            ViewName = "h_v_Sc_ProcessExchangeBillList";
        }
    }

    public class Cls_S_Sc_ProcessPlan : Cls_S_Base
    {
        public Cls_S_Sc_ProcessPlan()
        {
            ViewName = "h_v_Sc_ProcessPlanList";
        }
    }

    public class Cls_S_Sc_ProcessSendWork : Cls_S_Base
    {
        public Cls_S_Sc_ProcessSendWork()
        {
            ViewName = "h_v_Sc_ProcessSendWorkList";
        }
    }

    public class Cls_S_WW_EntrustWorkOrderBill : Cls_S_Base
    {
        public Cls_S_WW_EntrustWorkOrderBill()
        {
            ViewName = "h_v_WW_EntrustWorkOrderBillList";
        }
    }
}
