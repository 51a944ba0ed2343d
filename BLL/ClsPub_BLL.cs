/*
 * Shared UI helpers for the forms. Date helpers open FrmMonthCalendar, seeded from a cell, and
 * write the picked date only when isSelected is true. SetXY finds the screen point under a control
 * where drop-down pickers open. UpBillShow instantiates every concrete bill class in the DAL
 * assembly and queries each one's tables for bills linked to the current row, then lists the
 * merged result in a new window. GetBillSource fills a combo box from the BillSource table, and
 * Gy_GridView_Hide keeps each user's hidden grid columns in Gy_GridViewHide.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DBUtility;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// Static helpers only; the BillSource table is the class's only state.
    /// </summary>
    public class ClsPub_BLL
    {
        //各模块可选的源单类型(模块号, 源单类型...)
        private static readonly string[][] BillSource = new string[][]
        {
            new string[] { "3714", "工序计划单", "工序派工单", "手工录入" },
        };

        //文本框清空时, 内码(Tag)一并清零
        public static void Sub_ClearText(TextBox txt)
        {
            // Text made only of spaces counts as empty because of Trim; the text itself is left as
            // typed, and Tag gets the string "0", matching the string IDs that WriteText stores.
            if (txt.Text.Trim() == "")
            {
                txt.Tag = "0";
            }
        }

        //选日期, 未选时返回 false
        private static bool SelectDate(object oValue, ref string sDate)
        {
            using (FrmMonthCalendar oFrm = new FrmMonthCalendar())
            {
                DateTime dDate;
                // A cell value that does not parse as a date seeds the calendar with today.
                oFrm.sDate = DateTime.TryParse(ClsPub.isStrNull(oValue), out dDate) ? dDate : DateTime.Today;
                oFrm.ShowDialog();
                // sDate is assigned even after a cancel, but callers use it only when true is
                // returned; ToShortDateString follows the current culture, so the stored text
                // depends on the regional settings.
                sDate = oFrm.MC1.SelectionStart.ToShortDateString();
                return oFrm.isSelected;
            }
        }

        public static void Sub_SelectDate(DataGridView grd, int iRow, int iCol)
        {
            string sDate = "";
            // After a cancel the cell keeps its previous value.
            if (SelectDate(grd.Rows[iRow].Cells[iCol].Value, ref sDate))
            {
                grd.Rows[iRow].Cells[iCol].Value = sDate;
            }
        }

        //选中的日期写入 iCol 列中 iKeyCol 列已填的每一行
        public static void Sub_SelectDate_ALL(DataGridView grd, int iRow, int iCol, int iKeyCol)
        {
            string sDate = "";
            if (!SelectDate(grd.Rows[iRow].Cells[iCol].Value, ref sDate))
            {
                return;
            }
            foreach (DataGridViewRow oRow in grd.Rows)
            {
                // Only rows whose key column ClsPub.isLong reads as non-zero are changed; the
                // others keep their date.
                if (ClsPub.isLong(oRow.Cells[iKeyCol].Value) != 0)
                {
                    oRow.Cells[iCol].Value = sDate;
                }
            }
        }

        //下拉选择窗的屏幕位置: 控件的正下方
        public static void SetXY(Form oForm, Control oPanel, Control oBox, Control oCtl, ref int X, ref int Y)
        {
            // Forwards to the three-control overload, which positions from oCtl.
            SetXY(oForm, oPanel, oCtl, ref X, ref Y);
        }

        public static void SetXY(Form oForm, Control oPanel, Control oCtl, ref int X, ref int Y)
        {
            // The point (0, Height) in oCtl's client coordinates is its bottom-left corner; for
            // example, a client origin at screen (300, 150) with Height 24 gives X = 300, Y = 174.
            Point oPoint = oCtl.PointToScreen(new Point(0, oCtl.Height));
            X = oPoint.X;
            Y = oPoint.Y;
        }

        //上查(bUp)当前行单据的源单, 下查以它为源单的单据; 单据类型为列表窗体的 ModName.
        //单据之间以表头的 HMainSourceBillType/HMainSourceInterID 与表体的 HSourceBillType/HSourceInterID 相连
        public static void UpBillShow(DataGridView grd, bool bUp, Form oMdiParent)
        {
            if (grd.CurrentRow == null)
            {
                return;
            }
            // The grid must have a column named "hmainid" holding the current bill's ID.
            long lngInterID = ClsPub.isLong(grd.CurrentRow.Cells["hmainid"].Value);
            // Reads a field named ModName from the grid's form through reflection (GetField finds
            // public fields only); when the form has none, the bill type is empty.
            System.Reflection.FieldInfo oField = grd.FindForm().GetType().GetField("ModName");
            string sBillType = oField == null ? "" : ClsPub.isStrNull(oField.GetValue(grd.FindForm()));
            List<ClsXt_BaseBill> oBills = new List<ClsXt_BaseBill>();
            // Every non-abstract subclass of ClsXt_BaseBill in the DAL assembly is created through
            // its parameterless constructor, so each one needs such a constructor or Activator
            // throws.
            foreach (Type oType in typeof(DAL.ClsSc_ICMOBill_K3).Assembly.GetTypes())
            {
                if (!oType.IsAbstract && oType.IsSubclassOf(typeof(ClsXt_BaseBill)))
                {
                    oBills.Add((ClsXt_BaseBill)Activator.CreateInstance(oType));
                }
            }
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            // All result sets use the same column aliases, so Merge appends their rows into this
            // one table, which has no primary key.
            DataTable oResult = new DataTable("h");
            string sReturnInfo = "";
            foreach (ClsXt_BaseBill oBill in oBills)
            {
                // @p0 takes the bill's report title, so each result row shows which kind of bill
                // it is.
                string sSql = "select @p0 as 单据类型, HInterID as hmainid, HBillNo as 单据号, HDate as 日期 from " + oBill.MvarItemKey + " where ";
                // In down mode oBill is queried once, when oThis is oBill itself; in up mode it is
                // queried once for each oThis whose BillType equals the current form's ModName.
                foreach (ClsXt_BaseBill oThis in oBills)
                {
                    DataSet ds = null;
                    if (!bUp && oThis == oBill)
                    {
                        // Down: bills of oBill's kind whose header names the current bill (type
                        // @p1, ID @p2) as its source, or that have a body row doing so.
                        ds = oCn.RunProcReturn(sSql + "HMainSourceBillType = @p1 and HMainSourceInterID = @p2 or HInterID in (select HInterID from " + oBill.MvarItemKeySub + " where HSourceBillType = @p1 and HSourceInterID = @p2)", "h", ref sReturnInfo, oBill.MvarReportTitle, sBillType, lngInterID);
                    }
                    else if (bUp && oThis.BillType == sBillType)
                    {
                        // Up: oThis is the current bill's class; this finds oBill rows whose ID
                        // appears as a header or body source ID of the current bill, with the
                        // source type equal to oBill's BillType.
                        ds = oCn.RunProcReturn(sSql + "HInterID in (select HMainSourceInterID from " + oThis.MvarItemKey + " where HInterID = @p2 and HMainSourceBillType = @p1) or HInterID in (select HSourceInterID from " + oThis.MvarItemKeySub + " where HInterID = @p2 and HSourceBillType = @p1)", "h", ref sReturnInfo, oBill.MvarReportTitle, oBill.BillType, lngInterID);
                    }
                    // A null result (a failed query) is skipped and the other queries still run.
                    if (ds != null)
                    {
                        oResult.Merge(ds.Tables[0]);
                    }
                }
            }
            if (oResult.Rows.Count == 0)
            {
                MessageBox.Show(bUp ? "没有找到源单!" : "没有找到下游单据!", "提示");
                return;
            }
            // A plain window with a read-only grid, shown modelessly; it becomes an MDI child only
            // when the given parent is an MDI container.
            Form oFrm = new Form();
            oFrm.Text = bUp ? "上查" : "下查";
            DataGridView grdList = new DataGridView();
            grdList.Dock = DockStyle.Fill;
            grdList.ReadOnly = true;
            grdList.AllowUserToAddRows = false;
            grdList.DataSource = oResult;
            oFrm.Controls.Add(grdList);
            if (oMdiParent != null && oMdiParent.IsMdiContainer)
            {
                oFrm.MdiParent = oMdiParent;
            }
            oFrm.Show();
        }

        //模块可选的源单类型填入下拉框; bAll 时首项为"全部"
        public static void GetBillSource(string sModName, bool bAll, ComboBox cmb)
        {
            // Cleared first so that repeated calls don't pile up items.
            cmb.Items.Clear();
            if (bAll)
            {
                cmb.Items.Add("全部");
            }
            // For example, module "3714" adds 工序计划单, 工序派工单 and 手工录入, after 全部 when bAll is set; an
            // unknown module adds nothing.
            foreach (string[] sSource in BillSource)
            {
                if (sSource[0] == sModName)
                {
                    for (int i = 1; i < sSource.Length; i++)
                    {
                        cmb.Items.Add(sSource[i]);
                    }
                }
            }
            // Selects the first item only when there is one, because setting index 0 on an empty
            // combo box throws.
            if (cmb.Items.Count > 0)
            {
                cmb.SelectedIndex = 0;
            }
        }
    }

    /// <summary>Picks a date: double-click a day or press 确定; isSelected tells whether one was picked.</summary>
    public class FrmMonthCalendar : Form
    {
        /// <summary>
        /// MC1 is public so SelectDate can read SelectionStart; sDate is the seed before showing
        /// and the chosen date after OK.
        /// </summary>
        public MonthCalendar MC1 = new MonthCalendar();
        public bool isSelected;
        public DateTime sDate = DateTime.Today;

        /// <summary>
        /// The buttons are placed after MC1 is added, so MC1.Bottom and Width reflect the
        /// calendar's real size; DateSelected (a mouse selection) confirms just as 确定 does.
        /// </summary>
        public FrmMonthCalendar()
        {
            Text = "选择日期";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            MC1.MaxSelectionCount = 1;
            MC1.Location = new Point(8, 8);
            Button cmdOK = new Button();
            cmdOK.Text = "确定";
            cmdOK.Click += delegate { Sub_OK(); };
            Button cmdCancel = new Button();
            cmdCancel.Text = "取消";
            cmdCancel.DialogResult = DialogResult.Cancel;
            MC1.DateSelected += delegate { Sub_OK(); };
            Controls.Add(MC1);
            Controls.Add(cmdOK);
            Controls.Add(cmdCancel);
            cmdOK.Location = new Point(8, MC1.Bottom + 8);
            cmdCancel.Location = new Point(cmdOK.Right + 8, cmdOK.Top);
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            // Wide enough for the calendar or both buttons, whichever is wider, plus a margin.
            ClientSize = new Size(Math.Max(MC1.Width, cmdCancel.Right) + 16, cmdOK.Bottom + 8);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // isSelected is reset on every load, and the calendar is set from sDate, which callers
            // assign between construction and ShowDialog.
            isSelected = false;
            MC1.SetDate(sDate);
        }

        /// <summary>
        /// Setting DialogResult closes the dialog; a cancel leaves isSelected false.
        /// </summary>
        public void Sub_OK()
        {
            isSelected = true;
            sDate = MC1.SelectionStart;
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// The column settings dialog: lists oGrd's columns with check boxes (checked = shown); 确定 shows or
    /// hides them and keeps the hidden ones for the user and the screen (KeyItem) in Gy_GridViewHide,
    /// where ClsPub.HideGridView reads them back.
    /// </summary>
    public class Gy_GridView_Hide : Form
    {
        /// <summary>
        /// oGrd must be set before the dialog is shown, because OnLoad reads its columns; KeyItem
        /// is stored as HModName.
        /// </summary>
        public DataGridView oGrd;
        public string KeyItem = "";
        public CheckedListBox lstCol = new CheckedListBox();

        public Gy_GridView_Hide()
        {
            Text = "列设置";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(260, 400);
            lstCol.CheckOnClick = true;
            lstCol.Dock = DockStyle.Fill;
            Panel pBottom = new Panel();
            pBottom.Dock = DockStyle.Bottom;
            pBottom.Height = 36;
            Button cmdOK = new Button();
            cmdOK.Text = "确定";
            cmdOK.Location = new Point(8, 6);
            cmdOK.Click += delegate { Sub_Save(); };
            Button cmdCancel = new Button();
            cmdCancel.Text = "取消";
            cmdCancel.Location = new Point(cmdOK.Right + 8, 6);
            cmdCancel.DialogResult = DialogResult.Cancel;
            pBottom.Controls.Add(cmdOK);
            pBottom.Controls.Add(cmdCancel);
            // lstCol is added first, so it is docked last and fills the space left above the
            // bottom panel.
            Controls.Add(lstCol);
            Controls.Add(pBottom);
            CancelButton = cmdCancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lstCol.Items.Clear();
            foreach (DataGridViewColumn oCol in oGrd.Columns)
            {
                // Items follow the column order, so item i belongs to column i, which Sub_Save
                // relies on; an item is checked when its column is visible.
                lstCol.Items.Add(oCol.HeaderText, oCol.Visible);
            }
        }

        //列以列标题记
        public void Sub_Save()
        {
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            string sReturnInfo = "";
            try
            {
                oCn.BeginTran();
                // All of this user's rows for this screen are deleted and then rewritten, one row
                // per hidden column, within a single transaction.
                oCn.RunProc("delete from Gy_GridViewHide where HUserName = @p0 and HModName = @p1", ref sReturnInfo, ClsPub.CurUserName, KeyItem);
                for (int i = 0; i < oGrd.Columns.Count; i++)
                {
                    bool bShow = lstCol.GetItemChecked(i);
                    oGrd.Columns[i].Visible = bShow;
                    if (!bShow)
                    {
                        oCn.RunProc("insert into Gy_GridViewHide (HUserName, HModName, HColName) values (@p0, @p1, @p2)", ref sReturnInfo, ClsPub.CurUserName, KeyItem, oGrd.Columns[i].HeaderText);
                    }
                }
                oCn.Commit();
            }
            catch (Exception e)
            {
                // After a rollback the dialog stays open and returns no OK.
                oCn.RollBack();
                MessageBox.Show("保存失败!原因:" + e.Message, "提示");
                return;
            }
            // OK is returned only after the commit.
            DialogResult = DialogResult.OK;
        }
    }
}
