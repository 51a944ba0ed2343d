/*
 * Three small dialogs that callers configure through public fields before showing and read back
 * after closing. frmBillQueryCondition_New lists the columns of ViewName when it loads and, on 确定,
 * turns each grid row into an AND condition on one column. Gy_UserSelect lists the user names in
 * Gy_UserRight and returns the picked ones joined by commas, while Xt_Wait is a bare topmost
 * window with a waiting message. Gy_BillRuleFun only carries an enum that mirrors one value of
 * ClsPub.Enum_BillStatus.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DBUtility
{
    /// <summary>
    /// The list screens' query dialog over a view: each row of the grid is a condition on one of
    /// the view's columns. On 确定 SqlStr is "Select * from ViewName Where 1=1 and ..." (so the
    /// screens may append " and ..." and an order by) and Tag is "OK".
    /// </summary>
    public class frmBillQueryCondition_New : Form
    {
        /// <summary>
        /// Must be set before the form is shown, since OnLoad reads its columns and cmdOK_Click
        /// builds the query on it.
        /// </summary>
        public string ViewName = "";
        public string ModName = "";
        public string SqlStr = "";
        /// <summary>
        /// Both are public and are read by the calling screen after the dialog closes; this form
        /// only sets their starting values.
        /// </summary>
        public ComboBox cmbHComplete = new ComboBox();
        public TextBox txtFrozenCol = new TextBox();
        private DataGridView grdCondition = new DataGridView();
        private DataGridViewComboBoxColumn colField = new DataGridViewComboBoxColumn();
        private DataGridViewComboBoxColumn colCompare = new DataGridViewComboBoxColumn();
        private static readonly string[] sCompares = { "=", "<>", ">", ">=", "<", "<=", "包含" };

        public frmBillQueryCondition_New()
        {
            Text = "过滤条件";
            // Stays an empty string unless 确定 is pressed, which is how the caller tells OK apart
            // from 取消 or closing.
            Tag = "";
            Size = new Size(560, 360);
            StartPosition = FormStartPosition.CenterParent;
            colField.HeaderText = "字段";
            colField.Width = 180;
            colCompare.HeaderText = "比较";
            colCompare.Items.AddRange(sCompares);
            grdCondition.Columns.Add(colField);
            grdCondition.Columns.Add(colCompare);
            grdCondition.Columns.Add("colValue", "值");
            grdCondition.Columns[2].Width = 180;
            grdCondition.SetBounds(8, 8, 530, 230);
            cmbHComplete.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbHComplete.Items.AddRange(new object[] { "是", "否" });
            cmbHComplete.SelectedIndex = 0;
            cmbHComplete.SetBounds(110, 248, 60, 20);
            txtFrozenCol.Text = "0";
            txtFrozenCol.SetBounds(290, 248, 50, 20);
            Controls.Add(grdCondition);
            Controls.Add(new Label { Text = "标记完结单据", Left = 8, Top = 251, AutoSize = true });
            Controls.Add(cmbHComplete);
            Controls.Add(new Label { Text = "冻结列数", Left = 200, Top = 251, AutoSize = true });
            Controls.Add(txtFrozenCol);
            AddButton("确定", 290, cmdOK_Click);
            // Only empties the grid; the dialog stays open and SqlStr is unchanged.
            AddButton("恢复", 370, (s, e) => grdCondition.Rows.Clear());
            AddButton("取消", 450, (s, e) => Close());
        }

        private void AddButton(string sText, int iLeft, EventHandler oClick)
        {
            Button cmd = new Button { Text = sText, Left = iLeft, Top = 285, Width = 75 };
            cmd.Click += oClick;
            Controls.Add(cmd);
        }

        //列出视图的列
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select * from " + ViewName + " where 1=0", ViewName);
            // If the view can't be read, the field list stays empty, so 确定 skips every row and
            // returns the view without conditions.
            if (ds == null) return;
            foreach (DataColumn oCol in ds.Tables[0].Columns) colField.Items.Add(oCol.ColumnName);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            string sWhere = "";
            foreach (DataGridViewRow oRow in grdCondition.Rows)
            {
                string sField = Convert.ToString(oRow.Cells[0].Value);
                string sCompare = Convert.ToString(oRow.Cells[1].Value);
                // Only names taken from the view's own columns reach the SQL; a row whose field is
                // empty or not among them is dropped.
                if (!colField.Items.Contains(sField)) continue;
                if (Array.IndexOf(sCompares, sCompare) < 0) sCompare = "=";
                // Quotes are doubled and every value goes in as a quoted literal. The row
                // (HBillNo, 包含, A'1) becomes and HBillNo like '%A''1%', and a missing comparison
                // falls back to =.
                string sValue = Convert.ToString(oRow.Cells[2].Value).Replace("'", "''");
                sWhere += sCompare == "包含" ? " and " + sField + " like '%" + sValue + "%'" : " and " + sField + sCompare + "'" + sValue + "'";
            }
            SqlStr = "Select * from " + ViewName + " Where 1=1" + sWhere;
            Tag = "OK";
            Close();
        }
    }

    /// <summary>A "please wait" window shown during long queries.</summary>
    public class Xt_Wait : Form
    {
        public Xt_Wait()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Size = new Size(260, 80);
            Controls.Add(new Label { Text = "正在处理，请稍候...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }

    /// <summary>Picks a user (one, or several when bSingle is false); IsOk is 1 and sReturn the names on 确定.</summary>
    public class Gy_UserSelect : Form
    {
        public bool bSingle;
        public int IsOk;
        public string sReturn = "";
        private ListBox lstUser = new ListBox();

        public Gy_UserSelect()
        {
            Text = "选择用户";
            Size = new Size(260, 360);
            StartPosition = FormStartPosition.CenterParent;
            lstUser.SetBounds(8, 8, 230, 270);
            Controls.Add(lstUser);
            Button cmdOK = new Button { Text = "确定", Left = 80, Top = 285, Width = 75 };
            cmdOK.Click += cmdOK_Click;
            Button cmdCancel = new Button { Text = "取消", Left = 163, Top = 285, Width = 75 };
            cmdCancel.Click += (s, e) => Close();
            Controls.Add(cmdOK);
            Controls.Add(cmdCancel);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Read here rather than in the constructor, so bSingle must be set before the form is
            // shown.
            lstUser.SelectionMode = bSingle ? SelectionMode.One : SelectionMode.MultiExtended;
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select distinct HUserName from Gy_UserRight order by HUserName", "Gy_UserRight");
            if (ds == null) return;
            foreach (DataRow oRow in ds.Tables[0].Rows) lstUser.Items.Add(Convert.ToString(oRow[0]));
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            List<string> sUsers = new List<string>();
            foreach (object o in lstUser.SelectedItems) sUsers.Add(o.ToString());
            // Pressing 确定 with nothing selected still sets IsOk to 1, with sReturn an empty
            // string.
            sReturn = string.Join(",", sUsers);
            IsOk = 1;
            Close();
        }
    }

    public class Gy_BillRuleFun
    {
        /// <summary>
        /// Shares its integer value with ClsPub.Enum_BillStatus.Copy, so casting between the two
        /// enums maps 部存 to Copy.
        /// </summary>
        public enum Enum_BillStatus { 部存 = (int)Pub_Class.ClsPub.Enum_BillStatus.Copy }
    }
}
