/*
 * Opens base-data pickers and copies the chosen record into a text box or a grid row. Each public
 * wrapper builds one view and passes it to SetText or SetGrid. These call RefreshView and, only
 * when it returns true, copy HItemID, HNumber and HName from the view's omodel through WriteText
 * or WriteGrid. Materials also write their specification and unit, and the K3 variant reads
 * quantity and price decimal places in a second query. ClsBaseDownSelect instead queries the view
 * with a LIKE filter on the typed text, lists the matches in FrmDownSelect at caller-given screen
 * coordinates, and reloads omodel from the chosen HItemID.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DAL;
using Model;
using Pub_Class;

namespace BLL
{
    /// <summary>Opens a base-data picker and writes the chosen row into a text box or grid cells.</summary>
    public class ClsBaseSelect
    {
        //选中行写入文本框: Text 为代码(bNumber)或名称, Tag 为内码
        internal static void WriteText(ClsGy_Base_Model oModel, TextBox txt, bool bNumber)
        {
            txt.Text = bNumber ? oModel.HNumber : oModel.HName;
            // The ID is stored as a string, so HItemID 42 becomes Tag "42";
            // ClsPub_BLL.Sub_ClearText likewise resets it to the string "0".
            txt.Tag = oModel.HItemID.ToString();
        }

        /// <summary>
        /// Returns RefreshView's result so that wrappers such as SetTextByGroup write their extra
        /// boxes only on success; on false the text box keeps its old Text and Tag.
        /// </summary>
        internal static bool SetText(ClsGy_Base_View oView, TextBox txt, bool bNumber)
        {
            // omodel is read only after RefreshView has returned true.
            if (!oView.RefreshView())
            {
                return false;
            }
            WriteText(oView.omodel, txt, bNumber);
            return true;
        }

        //列号为 0 的列不写(调用处以 0 表示没有该列)
        internal static void SetCell(DataGridView grd, int iRow, int iCol, object oValue)
        {
            // The test is "> 0", so negative indexes are skipped as well; a positive index must
            // exist in the grid, and iRow must be a valid row.
            if (iCol > 0)
            {
                grd.Rows[iRow].Cells[iCol].Value = oValue;
            }
        }

        /// <summary>
        /// Writes the ID, code and name into three columns of row iRow, skipping each column given
        /// as 0; the ID goes in as the model's numeric HItemID, not as a string as in WriteText.
        /// </summary>
        internal static void WriteGrid(ClsGy_Base_Model oModel, DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol)
        {
            SetCell(grd, iRow, iIDCol, oModel.HItemID);
            SetCell(grd, iRow, iNumberCol, oModel.HNumber);
            SetCell(grd, iRow, iNameCol, oModel.HName);
        }

        /// <summary>
        /// Same contract as SetText: nothing is written and false is returned when RefreshView
        /// fails.
        /// </summary>
        internal static bool SetGrid(ClsGy_Base_View oView, DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol)
        {
            if (!oView.RefreshView())
            {
                return false;
            }
            WriteGrid(oView.omodel, grd, iRow, iIDCol, iNumberCol, iNameCol);
            return true;
        }

        //物料: 代码、名称、规格, 及其计量单位(单位视图中找不到时只写单位内码)
        internal static void WriteMater(ClsGy_Base_Model oMater, ClsGy_Base_View oUnitView, DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol, int iModelCol, int iUnitIDCol, int iUnitNumberCol, int iUnitNameCol)
        {
            // The material's own ID, code and name go in first, then its specification and unit.
            WriteGrid(oMater, grd, iRow, iIDCol, iNumberCol, iNameCol);
            SetCell(grd, iRow, iModelCol, oMater.HModel);
            // Starts from a fresh model that carries only HUnitID, so when the lookup is skipped
            // or fails, the unit ID column still receives the material's unit ID while the code
            // and name columns get a new ClsGy_Base_Model's default values.
            ClsGy_Base_Model oUnit = new ClsGy_Base_Model();
            oUnit.HItemID = oMater.HUnitID;
            // The "&&" skips GetInfoByID when iUnitIDCol is 0; for example, with iUnitIDCol 0 and
            // iUnitNameCol 7, column 7 receives the fresh model's HName and not the unit's name.
            if (iUnitIDCol > 0 && oUnitView.GetInfoByID(oMater.HUnitID))
            {
                oUnit = oUnitView.omodel;
            }
            WriteGrid(oUnit, grd, iRow, iUnitIDCol, iUnitNumberCol, iUnitNameCol);
        }

        /// <summary>
        /// The one-argument overloads pass bNumber false, so the box shows the name.
        /// </summary>
        public static void SetTextByDept(TextBox txt) { SetText(new ClsGy_Department_View(), txt, false); }
        public static void SetTextByDept(TextBox txt, bool bNumber) { SetText(new ClsGy_Department_View(), txt, bNumber); }
        public static void SetTextByEmp(TextBox txt) { SetText(new ClsGy_Employee_View(), txt, false); }
        public static void SetTextByEquipMent(TextBox txt) { SetText(new ClsGy_EquipMent_View(), txt, false); }
        public static void SetTextByGroup(TextBox txt) { SetText(new ClsGy_Group_View(), txt, false); }
        public static void SetTextByGroup(TextBox txt, TextBox txtName)
        {
            // The group code goes into txt and its name into txtName, and only when a group was
            // chosen.
            ClsGy_Group_View oView = new ClsGy_Group_View();
            if (SetText(oView, txt, true))
            {
                txtName.Text = oView.omodel.HName;
            }
        }
        public static void SetTextByMaterial(TextBox txtNumber, TextBox txtName, TextBox txtModel, TextBox txtUnit)
        {
            // The code goes into txtNumber (Tag gets the ID), followed by the name and the
            // specification.
            ClsGy_Material_View oView = new ClsGy_Material_View();
            if (SetText(oView, txtNumber, true))
            {
                txtName.Text = oView.omodel.HName;
                txtModel.Text = oView.omodel.HModel;
                ClsGy_Unit_View oUnit = new ClsGy_Unit_View();
                // The unit name is looked up by the material's HUnitID; an unknown unit leaves
                // txtUnit empty.
                txtUnit.Text = oUnit.GetInfoByID(oView.omodel.HUnitID) ? oUnit.omodel.HName : "";
            }
        }
        //报表条件的起止工序按代码
        public static void SetTextByProcess(TextBox txt) { SetText(new ClsGy_Process_View(), txt, true); }
        public static void SetTextBySource(TextBox txt) { SetText(new ClsGy_Source_View(), txt, false); }
        public static void SetTextBySupplier(TextBox txt) { SetText(new ClsGy_Supplier_View(), txt, false); }
        public static void SetTextByUnit(TextBox txt) { SetText(new ClsGy_Unit_View(), txt, false); }
        public static void SetTextByWorkCenter(TextBox txt) { SetText(new ClsGy_WorkCenter_View(), txt, false); }
        /// <summary>
        /// Grid wrappers: each chooses one view and forwards to SetGrid, where a column index of 0
        /// means "don't write".
        /// </summary>
        public static void SetGridByEmp(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol) { SetGrid(new ClsGy_Employee_View(), grd, iRow, iIDCol, iNumberCol, iNameCol); }
        public static void SetGridByGroup(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol) { SetGrid(new ClsGy_Group_View(), grd, iRow, iIDCol, iNumberCol, iNameCol); }
        public static void SetGridBySource(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol) { SetGrid(new ClsGy_Source_View(), grd, iRow, iIDCol, iNumberCol, iNameCol); }
        public static void SetGridByUnit(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol) { SetGrid(new ClsGy_Unit_View(), grd, iRow, iIDCol, iNumberCol, iNameCol); }
        public static void SetGridByQCCheckClass(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol) { SetGrid(new ClsGy_QCCheckClass_View(), grd, iRow, iIDCol, iNumberCol, iNameCol); }
        public static void SetGridByQCCheckItem(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol) { SetGrid(new ClsGy_QCCheckItem_View(), grd, iRow, iIDCol, iNumberCol, iNameCol); }
        public static void SetGridByMater(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol, int iModelCol, int iUnitIDCol, int iUnitNumberCol, int iUnitNameCol)
        {
            // Calls RefreshView directly instead of SetGrid because WriteMater also fills the
            // specification and unit columns, using a new ClsGy_Unit_View for the unit lookup.
            ClsGy_Material_View oView = new ClsGy_Material_View();
            if (oView.RefreshView())
            {
                WriteMater(oView.omodel, new ClsGy_Unit_View(), grd, iRow, iIDCol, iNumberCol, iNameCol, iModelCol, iUnitIDCol, iUnitNumberCol, iUnitNameCol);
            }
        }
    }

    /// <summary>The same pickers over the interface (IF) views.</summary>
    public class ClsBaseSelect_InterFace
    {
        /// <summary>
        /// Same behaviour as ClsBaseSelect.SetGridByUnit, but over ClsIF_Unit_View.
        /// </summary>
        public static void SetGridByUnit(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol) { ClsBaseSelect.SetGrid(new ClsIF_Unit_View(), grd, iRow, iIDCol, iNumberCol, iNameCol); }
    }

    /// <summary>The same pickers over the K3 database's views.</summary>
    public class ClsBaseSelect_K3
    {
        /// <summary>
        /// bNumber chooses whether the box shows the department code or its name.
        /// </summary>
        public static void SetTextByDept_K3(TextBox txt, bool bNumber) { ClsBaseSelect.SetText(new ClsK3_Department_View(), txt, bNumber); }
        //报表条件的起止物料按代码
        public static void SetTextByMater_K3(TextBox txt) { ClsBaseSelect.SetText(new ClsK3_Material_View(), txt, true); }
        /// <summary>
        /// Like ClsBaseSelect.SetGridByMater, but over the K3 material and unit views, and it also
        /// fills two decimal-place columns.
        /// </summary>
        public static void SetGridByMater_K3(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol, int iModelCol, int iUnitIDCol, int iUnitNumberCol, int iUnitNameCol, int iQtyDecimalCol, int iPriceDecimalCol)
        {
            ClsK3_Material_View oView = new ClsK3_Material_View();
            if (!oView.RefreshView())
            {
                return;
            }
            ClsBaseSelect.WriteMater(oView.omodel, new ClsK3_Unit_View(), grd, iRow, iIDCol, iNumberCol, iNameCol, iModelCol, iUnitIDCol, iUnitNumberCol, iUnitNameCol);
            // Runs after WriteMater and uses the chosen material's HItemID; a column given as 0 is
            // skipped.
            SetGridDecimal_K3(grd, iRow, oView.omodel.HItemID, iQtyDecimalCol, iPriceDecimalCol);
        }
        //物料的数量、单价小数位
        public static void SetGridDecimal_K3(DataGridView grd, int iRow, long lngMaterID, int iQtyDecimalCol, int iPriceDecimalCol)
        {
            string sReturnInfo = "";
            // The view name comes from a fresh ClsK3_Material_View; it serves as the table in the
            // query and as the name passed to RunProcReturn, and the material ID is bound as @p0.
            string sView = new ClsK3_Material_View().ViewName;
            DataSet ds = new SQLHelper.ClsCNK3().RunProcReturn("select HQtyDecimal, HPriceDecimal from " + sView + " where HItemID = @p0", sView, ref sReturnInfo, lngMaterID);
            // With no matching row, both decimal columns keep their old values.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                // Both values are written as strings; a database null becomes an empty string
                // through DBNull's ToString.
                ClsBaseSelect.SetCell(grd, iRow, iQtyDecimalCol, ds.Tables[0].Rows[0]["HQtyDecimal"].ToString());
                ClsBaseSelect.SetCell(grd, iRow, iPriceDecimalCol, ds.Tables[0].Rows[0]["HPriceDecimal"].ToString());
            }
        }
        public static void SetGridByUnit_K3(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol) { ClsBaseSelect.SetGrid(new ClsK3_Unit_View(), grd, iRow, iIDCol, iNumberCol, iNameCol); }
        public static void SetGridByWareHouse_K3(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol) { ClsBaseSelect.SetGrid(new ClsK3_Warehouse_View(), grd, iRow, iIDCol, iNumberCol, iNameCol); }
    }

    /// <summary>Pickers that drop down under the control being typed into, at (X, Y).</summary>
    public class ClsBaseDownSelect
    {
        //列出视图中代码或名称含 sValue 的行, 选中的行读入 oView.omodel; 没有相符的行或取消时返回 false
        private static bool DownSelect(ClsGy_Base_View oView, string sValue, int X, int Y, string sWhere, params object[] args)
        {
            // @p0 is always the wrapped search text, so extra arguments shift to @p1 onward and
            // sWhere must number its parameters from @p1. For example, sValue " ab " becomes
            // "%ab%".
            object[] oArgs = new object[args.Length + 1];
            oArgs[0] = "%" + sValue.Trim() + "%";
            args.CopyTo(oArgs, 1);
            string sReturnInfo = "";
            // Matches on either the code or the name, sorted by code; empty text gives "%%", which
            // matches every row whose code or name is not null.
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select * from " + oView.ViewName + " where (HNumber like @p0 or HName like @p0)" + sWhere + " order by HNumber", oView.ViewName, ref sReturnInfo, oArgs);
            // With no match, no window is shown and the caller gets false.
            if (ds == null || ds.Tables[0].Rows.Count == 0)
            {
                return false;
            }
            // The using block disposes the form once the modal dialog closes.
            using (FrmDownSelect oFrm = new FrmDownSelect(ds.Tables[0], X, Y))
            {
                // GetInfoByID runs only after OK, and its result is returned, so the caller also
                // gets false when the chosen ID does not load into omodel.
                return oFrm.ShowDialog() == DialogResult.OK && oView.GetInfoByID(oFrm.lngItemID);
            }
        }

        private static void SetText(ClsGy_Base_View oView, TextBox txt, bool bNumber, int X, int Y)
        {
            // On false, the text box keeps whatever the user typed.
            if (DownSelect(oView, txt.Text, X, Y, ""))
            {
                ClsBaseSelect.WriteText(oView.omodel, txt, bNumber);
            }
        }

        /// <summary>
        /// The public text wrappers write the name, except SetTextByMaterNum, which writes the
        /// code.
        /// </summary>
        public static void SetTextByDept(TextBox txt, int X, int Y) { SetText(new ClsGy_Department_View(), txt, false, X, Y); }
        public static void SetTextByEmployee(TextBox txt, int X, int Y) { SetText(new ClsGy_Employee_View(), txt, false, X, Y); }
        public static void SetTextByEquipMent(TextBox txt, int X, int Y) { SetText(new ClsGy_EquipMent_View(), txt, false, X, Y); }
        public static void SetTextByGroup(TextBox txt, int X, int Y) { SetText(new ClsGy_Group_View(), txt, false, X, Y); }
        public static void SetTextByMaterNum(TextBox txt, int X, int Y) { SetText(new ClsGy_Material_View(), txt, true, X, Y); }
        public static void SetTextBySource(TextBox txt, int X, int Y) { SetText(new ClsGy_Source_View(), txt, false, X, Y); }
        //lngParentID 下的子工序
        public static void SetTextByProcess(TextBox txt, long lngParentID, int X, int Y)
        {
            ClsGy_Process_View oView = new ClsGy_Process_View();
            // The parent ID is bound as @p1, behind the search text in @p0.
            if (DownSelect(oView, txt.Text, X, Y, " and HMainProcID = @p1", lngParentID))
            {
                ClsBaseSelect.WriteText(oView.omodel, txt, false);
            }
        }
        //选中时写内码列, 否则内码列为 0
        private static void SetGrid(ClsGy_Base_View oView, DataGridView grd, string sValue, int iRow, int iIDCol, int X, int Y)
        {
            // Unlike SetCell, this does not treat column 0 as absent, and the ID column is always
            // overwritten: a non-zero value means a row was chosen, and 0 means a cancel or no
            // match.
            grd.Rows[iRow].Cells[iIDCol].Value = DownSelect(oView, sValue, X, Y, "") ? oView.omodel.HItemID : 0;
        }
        public static void SetGridByMater(DataGridView grd, string sValue, int iRow, int iIDCol, int X, int Y) { SetGrid(new ClsGy_Material_View(), grd, sValue, iRow, iIDCol, X, Y); }
        public static void SetGridByUnit(DataGridView grd, string sValue, int iRow, int iIDCol, int X, int Y) { SetGrid(new ClsGy_Unit_View(), grd, sValue, iRow, iIDCol, X, Y); }
    }

    /// <summary>下拉选择窗: 回车或双击选中当前行, Esc 取消.</summary>
    public class FrmDownSelect : Form
    {
        /// <summary>
        /// Public so that callers can reach the grid.
        /// </summary>
        public DataGridView grdList = new DataGridView();
        /// <summary>
        /// Set by Sub_OK and left at 0 until a row is chosen.
        /// </summary>
        public long lngItemID;

        /// <summary>
        /// A borderless 420×240 window placed at the given screen point, with a grid that fills it;
        /// a double-click chooses the row, just as Enter does.
        /// </summary>
        public FrmDownSelect(DataTable oTable, int X, int Y)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(X, Y);
            Size = new Size(420, 240);
            ShowInTaskbar = false;
            grdList.Dock = DockStyle.Fill;
            grdList.ReadOnly = true;
            grdList.AllowUserToAddRows = false;
            grdList.RowHeadersVisible = false;
            grdList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The table is bound as given, so it must contain an HItemID column, because Sub_OK
            // reads the cell by that name.
            grdList.DataSource = oTable;
            grdList.CellDoubleClick += delegate { Sub_OK(); };
            Controls.Add(grdList);
        }

        public void Sub_OK()
        {
            // With an empty grid there is no current row, so nothing happens and the window stays
            // open.
            if (grdList.CurrentRow == null)
            {
                return;
            }
            lngItemID = ClsPub.isLong(grdList.CurrentRow.Cells["HItemID"].Value);
            // Setting DialogResult closes the modal window, and ShowDialog then returns OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Handles Enter and Escape before the grid sees them; returning true marks the key as
        /// handled, which keeps Enter from moving the grid to the next row.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Enter)
            {
                Sub_OK();
                return true;
            }
            if (keyData == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
