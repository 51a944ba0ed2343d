/*
 * Opens source-bill pickers. Each Cls_S_ subclass only names a list view and a bill type.
 * Cls_S_Base.Refresh queries that view, shows the rows in a multi-select Gy_PickView, and turns
 * the chosen rows into BillSelect records. Callers pass the where-text, call Refresh, then read
 * oBillSelectColl.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DBUtility;
using Pub_Class;
using SQLHelper;

namespace DAL
{
    /// <summary>
    /// A source-bill selector: lists the rows of a bill's source view, filtered by the where-clause
    /// given, and returns the rows the user chose in oBillSelectColl.
    /// </summary>
    public class Cls_S_Base
    {
        /// <summary>
        /// The view must expose hmainid and hsubid columns, which Refresh sorts by and copies into
        /// each selection.
        /// </summary>
        public string ViewName = "";
        /// <summary>The source bill's type, given to each chosen row.</summary>
        public string BillType = "";
        public string sCondtion = "";
        /// <summary>
        /// Replaced with a new list on every confirmed pick; after a cancel or a failed query it
        /// keeps the previous result.
        /// </summary>
        public List<BillSelect> oBillSelectColl = new List<BillSelect>();

        /// <summary>sWhere: " and ..." added to the query; true with the chosen rows, false on cancel.</summary>
        public bool Refresh(string sWhere)
        {
            string sReturnInfo = "";
            // sWhere is appended as raw SQL after where 1=1, so an empty string lists every row
            // and a non-empty one must start with and, e.g. " and HMaterID=5".
            DataSet ds = new ClsCN().RunProcReturn("select * from " + ViewName + " where 1=1 " + sWhere + " order by hmainid,hsubid", ViewName, ref sReturnInfo);
            if (ds == null)
            {
                // A failed query shows its message to the user here instead of handing it back.
                MessageBox.Show(sReturnInfo, "提示");
                return false;
            }
            // The picker gets no initial filter text, and true allows several rows to be chosen.
            Gy_PickView oFrm = new Gy_PickView(ds.Tables[0], "", true);
            // A cancelled dialog returns before the list is reset.
            if (oFrm.ShowDialog() != DialogResult.OK) return false;
            oBillSelectColl = new List<BillSelect>();
            foreach (DataRow oRow in oFrm.ChosenRows())
            {
                BillSelect oSelect = new BillSelect();
                oSelect.BillMainID = ClsPub.isLong(oRow["hmainid"]);
                oSelect.BillSubID = ClsPub.isLong(oRow["hsubid"]);
                // The bill number comes from a column named 单据号 through Field; without that column
                // it is whatever isStrNull gives for null.
                oSelect.BillNo = ClsPub.isStrNull(ClsGy_Base_View.Field(oRow, "单据号"));
                oSelect.BillType = BillType;
                oBillSelectColl.Add(oSelect);
            }
            // Confirming with no rows chosen still returns false, leaving an empty list.
            return oBillSelectColl.Count > 0;
        }

        /// <summary>
        /// Behaves exactly like Refresh.
        /// </summary>
        public bool Refresh2(string sWhere)
        {
            return Refresh(sWhere);
        }
    }

    public class Cls_S_Crm_CusAppealDisposeBill : Cls_S_Base
    {
        public Cls_S_Crm_CusAppealDisposeBill()
        {
            ViewName = "h_v_Crm_CusAppealDisposeBillList";
            BillType = "3032";
        }
    }

    public class Cls_S_Gy_ICBomBill : Cls_S_Base
    {
        public Cls_S_Gy_ICBomBill()
        {
            ViewName = "h_v_IF_ICBomBillList";
            BillType = "3302";
        }
    }

    public class Cls_S_Gy_RoutingBill : Cls_S_Base
    {
        public Cls_S_Gy_RoutingBill()
        {
            ViewName = "h_v_Gy_RoutingBillList";
            BillType = "3301";
        }
    }

    /// <summary>
    /// This selector and Cls_S_Sc_ICMOBillList_K3 both stamp type 85, the ClsSc_ICMOBill_K3 bill
    /// type, though they read different views.
    /// </summary>
    public class Cls_S_IF_ICMOBillList : Cls_S_Base
    {
        public Cls_S_IF_ICMOBillList()
        {
            ViewName = "h_v_S_Sc_ICMOBillList";
            BillType = "85";
        }
    }

    /// <summary>
    /// Four selectors stamp 3710: this one, Cls_S_K3_ICMOProc, Cls_S_Sc_ICMOBill and
    /// Cls_S_Sc_ICMOList. The last two also share the view h_v_Sc_ICMOBillList.
    /// </summary>
    public class Cls_S_K3_ICMOBill : Cls_S_Base
    {
        public Cls_S_K3_ICMOBill()
        {
            ViewName = "h_v_K3_ICMOBillList";
            BillType = "3710";
        }
    }

    public class Cls_S_K3_ICMOProc : Cls_S_Base
    {
        public Cls_S_K3_ICMOProc()
        {
            ViewName = "h_v_K3_ICMOProcByMaterType";
            BillType = "3710";
        }
    }

    /// <summary>
    /// Type 88 matches ClsSc_PPBom_K3.
    /// </summary>
    public class Cls_S_K3_PPBomList : Cls_S_Base
    {
        public Cls_S_K3_PPBomList()
        {
            ViewName = "h_v_K3_PPBomList";
            BillType = "88";
        }
    }

    public class Cls_S_Sc_ICMOBill : Cls_S_Base
    {
        public Cls_S_Sc_ICMOBill()
        {
            ViewName = "h_v_Sc_ICMOBillList";
            BillType = "3710";
        }
    }

    public class Cls_S_Sc_ICMOBillList_K3 : Cls_S_Base
    {
        public Cls_S_Sc_ICMOBillList_K3()
        {
            ViewName = "h_v_S_Sc_ICMOBillList_K3";
            BillType = "85";
        }
    }

    public class Cls_S_Sc_ICMOList : Cls_S_Base
    {
        public Cls_S_Sc_ICMOList()
        {
            ViewName = "h_v_Sc_ICMOBillList";
            BillType = "3710";
        }
    }

    public class Cls_S_Sc_ICMOSortBill : Cls_S_Base
    {
        public Cls_S_Sc_ICMOSortBill()
        {
            ViewName = "h_v_Sc_ICMOSortBillList";
            BillType = "3708";
        }
    }

    public class Cls_S_Sc_MouldDesignPlanBill : Cls_S_Base
    {
        public Cls_S_Sc_MouldDesignPlanBill()
        {
            ViewName = "h_v_Sc_MouldDesignPlanBillList";
            BillType = "3810";
        }
    }

    public class Cls_S_Sc_MouldDesignRequestBill : Cls_S_Base
    {
        public Cls_S_Sc_MouldDesignRequestBill()
        {
            ViewName = "h_v_Sc_MouldDesignRequestBillList";
            BillType = "3811";
        }
    }

    public class Cls_S_Sc_MouldEntrustOutPlanBill : Cls_S_Base
    {
        public Cls_S_Sc_MouldEntrustOutPlanBill()
        {
            ViewName = "h_v_Sc_MouldEntrustOutPlanBillList";
            BillType = "3809";
        }
    }

    public class Cls_S_Sc_MouldPlanBill : Cls_S_Base
    {
        public Cls_S_Sc_MouldPlanBill()
        {
            ViewName = "h_v_Sc_MouldPlanBillList";
            BillType = "3808";
        }
    }

    /// <summary>
    /// Shares type 3772 with Cls_S_Sc_ProcessExchangeBill but reads a different list view.
    /// </summary>
    public class Cls_S_Sc_ProcessExchange : Cls_S_Base
    {
        public Cls_S_Sc_ProcessExchange()
        {
            ViewName = "h_v_Sc_ProcessExchangeList";
            BillType = "3772";
        }
    }

    public class Cls_S_Sc_ProcessExchangeBill : Cls_S_Base
    {
        public Cls_S_Sc_ProcessExchangeBill()
        {
            ViewName = "h_v_Sc_ProcessExchangeBillList";
            BillType = "3772";
        }
    }

    /// <summary>
    /// Stamps 3715, the type of ClsSc_ProcessPlan.
    /// </summary>
    public class Cls_S_Sc_ProcessPlan : Cls_S_Base
    {
        public Cls_S_Sc_ProcessPlan()
        {
            ViewName = "h_v_Sc_ProcessPlanList";
            BillType = "3715";
        }
    }

    /// <summary>
    /// Stamps 3712, the type of ClsSc_ProcessSendWork.
    /// </summary>
    public class Cls_S_Sc_ProcessSendWork : Cls_S_Base
    {
        public Cls_S_Sc_ProcessSendWork()
        {
            ViewName = "h_v_Sc_ProcessSendWorkList";
            BillType = "3712";
        }
    }

    /// <summary>
    /// The only selector here that reads a _Source view instead of a List view.
    /// </summary>
    public class Cls_S_WW_EntrustWorkOrderBill : Cls_S_Base
    {
        public Cls_S_WW_EntrustWorkOrderBill()
        {
            ViewName = "h_v_WW_EntrustWorkOrderBill_Source";
            BillType = "9988";
        }
    }
}
