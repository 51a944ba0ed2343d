/*
 * Looks up base data such as materials, departments and employees from a named view, either
 * directly by HItemID or HNumber or through a Gy_PickView picker, and keeps the found row as a
 * ClsGy_Base_Model in omodel. Each subclass only sets the view name and, for K3 views, bK3, which
 * switches every query to the K3 connection. A failed lookup leaves omodel as it was, so callers
 * must check the bool result before reading it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Model;
using Pub_Class;
using SQLHelper;

namespace DAL
{
    /// <summary>
    /// A base-data view: finds a row by ID or number, or opens a picker listing the view's rows,
    /// and holds the found or chosen row in omodel (oModel is the same row).
    /// </summary>
    public class ClsGy_Base_View
    {
        /// <summary>The view or table the rows come from.</summary>
        public string ViewName = "";
        /// <summary>The text the picker's filter box starts with.</summary>
        public string WherePart = "";
        /// <summary>Whether the rows come from the K3 database.</summary>
        protected bool bK3;
        /// <summary>
        /// Starts as an empty model. Successful lookups replace the object instead of filling it,
        /// so a reference taken earlier keeps the old values.
        /// </summary>
        public ClsGy_Base_Model omodel = new ClsGy_Base_Model();
        /// <summary>
        /// A second spelling of omodel; both read and write the same field.
        /// </summary>
        public ClsGy_Base_Model oModel { get { return omodel; } set { omodel = value; } }

        /// <summary>
        /// ClsCNK3 is usable as a ClsCN, so the rest of the class runs the same code against either
        /// database.
        /// </summary>
        protected ClsCN NewCN()
        {
            return bK3 ? new ClsCNK3() : new ClsCN();
        }

        /// <summary>
        /// HItemID must match exactly; true only when a row is found.
        /// </summary>
        public bool GetInfoByID(long lngID)
        {
            return GetInfo("HItemID", lngID);
        }

        /// <summary>
        /// The number is passed unchanged as a parameter, with no trimming done here.
        /// </summary>
        public bool GetInfoByNumber(string sNumber)
        {
            return GetInfo("HNumber", sNumber);
        }

        protected bool GetInfo(string sColumn, object oValue)
        {
            string sReturnInfo = "";
            DataSet ds = NewCN().RunProcReturn("select * from " + ViewName + " where " + sColumn + "=@p0", ViewName, ref sReturnInfo, oValue);
            // A failed query and a missing row both return false with omodel unchanged, and the
            // error text is dropped.
            if (ds == null || ds.Tables[0].Rows.Count == 0) return false;
            // The row is converted right away, so omodel holds no reference to the DataSet.
            omodel = ToModel(ds.Tables[0].Rows[0]);
            return true;
        }

        /// <summary>
        /// Lists every row of the view.
        /// </summary>
        public bool RefreshView()
        {
            return RefreshView("");
        }

        /// <summary>sWhere: " and ..." added to the picker's query.</summary>
        public bool RefreshView(string sWhere)
        {
            return Pick(sWhere, false);
        }

        /// <summary>
        /// Runs the same single-choice picker as RefreshView.
        /// </summary>
        public bool RefreshViewForBig(string sWhere)
        {
            return Pick(sWhere, false);
        }

        /// <summary>Several rows may be chosen; omodel holds the first.</summary>
        public bool RefreshViewMul()
        {
            return Pick("", true);
        }

        private bool Pick(string sWhere, bool bMulti)
        {
            string sReturnInfo = "";
            // The view needs an HNumber column for this sort. sWhere follows where 1=1 as raw SQL,
            // so it must be empty or start with and.
            DataSet ds = NewCN().RunProcReturn("select * from " + ViewName + " where 1=1 " + sWhere + " order by HNumber", ViewName, ref sReturnInfo);
            if (ds == null)
            {
                // Query errors are shown in a message box, not returned.
                MessageBox.Show(sReturnInfo, "提示");
                return false;
            }
            // WherePart seeds the picker's filter box, and bMulti decides whether more than one
            // row can be chosen.
            Gy_PickView oFrm = new Gy_PickView(ds.Tables[0], WherePart, bMulti);
            // Cancel returns false and leaves omodel alone.
            if (oFrm.ShowDialog() != DialogResult.OK) return false;
            List<DataRow> oRows = oFrm.ChosenRows();
            // Confirming with nothing chosen is treated like a cancel.
            if (oRows.Count == 0) return false;
            // Only the first chosen row is kept, even in multi-select mode; choosing rows A, B and
            // C keeps A.
            omodel = ToModel(oRows[0]);
            return true;
        }

        /// <summary>
        /// Copies the six shared fields through Field, so a view lacking, say, HModel or
        /// HWorkCenterID still converts, with that field built from null.
        /// </summary>
        private static ClsGy_Base_Model ToModel(DataRow oRow)
        {
            ClsGy_Base_Model oRowModel = new ClsGy_Base_Model();
            oRowModel.HItemID = ClsPub.isLong(Field(oRow, "HItemID"));
            oRowModel.HNumber = ClsPub.isStrNull(Field(oRow, "HNumber"));
            oRowModel.HName = ClsPub.isStrNull(Field(oRow, "HName"));
            oRowModel.HModel = ClsPub.isStrNull(Field(oRow, "HModel"));
            oRowModel.HUnitID = ClsPub.isLong(Field(oRow, "HUnitID"));
            oRowModel.HWorkCenterID = ClsPub.isLong(Field(oRow, "HWorkCenterID"));
            return oRowModel;
        }

        /// <summary>The row's value of the column, null where the view has no such column.</summary>
        public static object Field(DataRow oRow, string sColumn)
        {
            // Checking Columns.Contains first avoids the exception DataRow throws for an unknown
            // column name.
            return oRow.Table.Columns.Contains(sColumn) ? oRow[sColumn] : null;
        }
    }

    /// <summary>
    /// The subclasses from here through ClsIF_WorkType_View only name a view and query the default
    /// connection.
    /// </summary>
    public class ClsGy_AreaSet_View : ClsGy_Base_View
    {
        public ClsGy_AreaSet_View()
        {
            ViewName = "h_v_Gy_AreaSet";
        }
    }

    public class ClsGy_BadReason_View : ClsGy_Base_View
    {
        public ClsGy_BadReason_View()
        {
            ViewName = "h_v_Gy_BadReason";
        }
    }

    public class ClsGy_ConkReason_View : ClsGy_Base_View
    {
        public ClsGy_ConkReason_View()
        {
            ViewName = "h_v_Gy_ConkReason";
        }
    }

    public class ClsGy_Customer_View : ClsGy_Base_View
    {
        public ClsGy_Customer_View()
        {
            ViewName = "h_v_Gy_Customer";
        }
    }

    public class ClsGy_Department_View : ClsGy_Base_View
    {
        public ClsGy_Department_View()
        {
            ViewName = "h_v_Gy_Department";
        }
    }

    public class ClsGy_Employee_View : ClsGy_Base_View
    {
        public ClsGy_Employee_View()
        {
            ViewName = "h_v_Gy_Employee";
        }
    }

    public class ClsGy_EquipMent_View : ClsGy_Base_View
    {
        public ClsGy_EquipMent_View()
        {
            ViewName = "h_v_Gy_EquipMent";
        }
    }

    public class ClsGy_Group_View : ClsGy_Base_View
    {
        public ClsGy_Group_View()
        {
            ViewName = "h_v_Gy_Group";
        }
    }

    public class ClsGy_Material_View : ClsGy_Base_View
    {
        public ClsGy_Material_View()
        {
            ViewName = "h_v_Gy_Material";
        }
    }

    public class ClsGy_PackType_View : ClsGy_Base_View
    {
        public ClsGy_PackType_View()
        {
            ViewName = "h_v_Gy_PackType";
        }
    }

    public class ClsGy_Process_View : ClsGy_Base_View
    {
        public ClsGy_Process_View()
        {
            ViewName = "h_v_Gy_Process";
        }
    }

    public class ClsGy_Project_View : ClsGy_Base_View
    {
        public ClsGy_Project_View()
        {
            ViewName = "h_v_Gy_Project";
        }
    }

    public class ClsGy_Property_View : ClsGy_Base_View
    {
        public ClsGy_Property_View()
        {
            ViewName = "h_v_Gy_Property";
        }
    }

    public class ClsGy_QCCheckClass_View : ClsGy_Base_View
    {
        public ClsGy_QCCheckClass_View()
        {
            ViewName = "h_v_Gy_QCCheckClass";
        }
    }

    public class ClsGy_QCCheckItem_View : ClsGy_Base_View
    {
        public ClsGy_QCCheckItem_View()
        {
            ViewName = "h_v_Gy_QCCheckItem";
        }
    }

    public class ClsGy_QCCheckProject_View : ClsGy_Base_View
    {
        public ClsGy_QCCheckProject_View()
        {
            ViewName = "h_v_Gy_QCCheckProject";
        }
    }

    public class ClsGy_QCResult_View : ClsGy_Base_View
    {
        public ClsGy_QCResult_View()
        {
            ViewName = "h_v_Gy_QCResult";
        }
    }

    public class ClsGy_Repair_View : ClsGy_Base_View
    {
        public ClsGy_Repair_View()
        {
            ViewName = "h_v_Gy_Repair";
        }
    }

    public class ClsGy_RoutingGroup_View : ClsGy_Base_View
    {
        public ClsGy_RoutingGroup_View()
        {
            ViewName = "h_v_Gy_RoutingGroup";
        }
    }

    public class ClsGy_Source_View : ClsGy_Base_View
    {
        public ClsGy_Source_View()
        {
            ViewName = "h_v_Gy_Source";
        }
    }

    public class ClsGy_StockPlaceGroup_View : ClsGy_Base_View
    {
        public ClsGy_StockPlaceGroup_View()
        {
            ViewName = "h_v_Gy_StockPlaceGroup";
        }
    }

    public class ClsGy_StockPlace_View : ClsGy_Base_View
    {
        public ClsGy_StockPlace_View()
        {
            ViewName = "h_v_Gy_StockPlace";
        }
    }

    public class ClsGy_Supplier_View : ClsGy_Base_View
    {
        public ClsGy_Supplier_View()
        {
            ViewName = "h_v_Gy_Supplier";
        }
    }

    public class ClsGy_Unit_View : ClsGy_Base_View
    {
        public ClsGy_Unit_View()
        {
            ViewName = "h_v_Gy_Unit";
        }
    }

    public class ClsGy_Warehouse_View : ClsGy_Base_View
    {
        public ClsGy_Warehouse_View()
        {
            ViewName = "h_v_Gy_Warehouse";
        }
    }

    public class ClsGy_WorkCenter_View : ClsGy_Base_View
    {
        public ClsGy_WorkCenter_View()
        {
            ViewName = "h_v_Gy_WorkCenter";
        }
    }

    /// <summary>
    /// The ClsIF_ views mirror the ClsGy_ ones under h_v_IF_ names, still on the default
    /// connection.
    /// </summary>
    public class ClsIF_Customer_View : ClsGy_Base_View
    {
        public ClsIF_Customer_View()
        {
            ViewName = "h_v_IF_Customer";
        }
    }

    public class ClsIF_Department_View : ClsGy_Base_View
    {
        public ClsIF_Department_View()
        {
            ViewName = "h_v_IF_Department";
        }
    }

    public class ClsIF_Employee_View : ClsGy_Base_View
    {
        public ClsIF_Employee_View()
        {
            ViewName = "h_v_IF_Employee";
        }
    }

    public class ClsIF_Group_View : ClsGy_Base_View
    {
        public ClsIF_Group_View()
        {
            ViewName = "h_v_IF_Group";
        }
    }

    public class ClsIF_Material_View : ClsGy_Base_View
    {
        public ClsIF_Material_View()
        {
            ViewName = "h_v_IF_Material";
        }
    }

    public class ClsIF_Mould_View : ClsGy_Base_View
    {
        public ClsIF_Mould_View()
        {
            ViewName = "h_v_IF_Mould";
        }
    }

    public class ClsIF_Process_View : ClsGy_Base_View
    {
        public ClsIF_Process_View()
        {
            ViewName = "h_v_IF_Process";
        }
    }

    public class ClsIF_Source_View : ClsGy_Base_View
    {
        public ClsIF_Source_View()
        {
            ViewName = "h_v_IF_Source";
        }
    }

    public class ClsIF_Supplier_View : ClsGy_Base_View
    {
        public ClsIF_Supplier_View()
        {
            ViewName = "h_v_IF_Supplier";
        }
    }

    public class ClsIF_Unit_View : ClsGy_Base_View
    {
        public ClsIF_Unit_View()
        {
            ViewName = "h_v_IF_Unit";
        }
    }

    public class ClsIF_Warehouse_View : ClsGy_Base_View
    {
        public ClsIF_Warehouse_View()
        {
            ViewName = "h_v_IF_Warehouse";
        }
    }

    public class ClsIF_WorkCenter_View : ClsGy_Base_View
    {
        public ClsIF_WorkCenter_View()
        {
            ViewName = "h_v_IF_WorkCenter";
        }
    }

    public class ClsIF_WorkType_View : ClsGy_Base_View
    {
        public ClsIF_WorkType_View()
        {
            ViewName = "h_v_IF_WorkType";
        }
    }

    /// <summary>
    /// The ClsK3_ subclasses also set bK3, so NewCN hands every lookup and picker query to ClsCNK3.
    /// </summary>
    public class ClsK3_Customer_View : ClsGy_Base_View
    {
        public ClsK3_Customer_View()
        {
            ViewName = "h_v_K3_Customer";
            // Without this flag, the K3 view would be queried on the default connection.
            bK3 = true;
        }
    }

    public class ClsK3_Department_View : ClsGy_Base_View
    {
        public ClsK3_Department_View()
        {
            ViewName = "h_v_K3_Department";
            bK3 = true;
        }
    }

    public class ClsK3_Employee_View : ClsGy_Base_View
    {
        public ClsK3_Employee_View()
        {
            ViewName = "h_v_K3_Employee";
            bK3 = true;
        }

        /// <summary>The employee whose work number (code) is sEmpNo.</summary>
        public bool GetInfoByEmpNo(string sEmpNo)
        {
            // Work numbers are searched in the view's HNumber column, the same as in
            // GetInfoByNumber.
            return GetInfoByNumber(sEmpNo);
        }
    }

    public class ClsK3_Group_View : ClsGy_Base_View
    {
        public ClsK3_Group_View()
        {
            ViewName = "h_v_K3_Group";
            bK3 = true;
        }
    }

    public class ClsK3_Material_View : ClsGy_Base_View
    {
        public ClsK3_Material_View()
        {
            ViewName = "h_v_K3_Material";
            bK3 = true;
        }
    }

    public class ClsK3_Process_View : ClsGy_Base_View
    {
        public ClsK3_Process_View()
        {
            ViewName = "h_v_K3_Process";
            bK3 = true;
        }
    }

    public class ClsK3_Supplier_View : ClsGy_Base_View
    {
        public ClsK3_Supplier_View()
        {
            ViewName = "h_v_K3_Supplier";
            bK3 = true;
        }
    }

    public class ClsK3_Unit_View : ClsGy_Base_View
    {
        public ClsK3_Unit_View()
        {
            ViewName = "h_v_K3_Unit";
            bK3 = true;
        }
    }

    public class ClsK3_Warehouse_View : ClsGy_Base_View
    {
        public ClsK3_Warehouse_View()
        {
            ViewName = "h_v_K3_Warehouse";
            bK3 = true;
        }
    }
}
