/*
 * Runs a work-order material-issue query and shows it in grdMain, with a running total row in
 * grdSum. The query parameters come from the header boxes: order IDs, work center, part codes and
 * the outsourced-process flag. Query buttons and Enter only enable timer1, and its tick runs
 * Display behind a wait window. Print and preview load a chosen template, and the report's fetch
 * event calls DisplaySub for the rows selected in grdMain. Both the constructor and the clear
 * button truncate the table named after this form.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DAL;
using Pub_Class;
using DBUtility;
using DBUtility.Properties;
using BLL;


namespace WorkM
{
    public partial class Sc_ICMOWorkCompleteSetBySendGoods : Form
    {
        /// <summary>
        /// Passed to the template picker as the object code whose print templates are listed.
        /// </summary>
        public string ModName = "999999";
        public string ModCaption = "发料清单";
        #region   变量定义

        /// <summary>
        /// Computes the sum row; Frm_EasyReport_Load binds it to grdMain and grdSum, and Total
        /// depends on that binding.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();

        #endregion
        #region > 方法 <

        /// <summary>
        /// Empties the database table named after this form each time the form is created; a failed
        /// truncate only shows a message and the form still opens.
        /// </summary>
        public Sc_ICMOWorkCompleteSetBySendGoods()
        {
            InitializeComponent();
            #region > 初始化,清除临时表<
            SQLHelper.ClsCN cls = new SQLHelper.ClsCN();
            DataSet ds;
            string strSql;
            string sTableName = "Sc_ICMOWorkCompleteSetBySendGoods";
            strSql = "truncate table " + sTableName;
            ds = cls.RunProcReturn(strSql, sTableName, ref ClsPub.sExeReturnInfo);
            if (ds == null)
            {
                MessageBox.Show("清除失败！" + ClsPub.sExeReturnInfo);
            }
            #endregion
        }
        private void initGrid()
        {
            DBUtility.Xt_BaseBillFun.initGridRpt(grdMain, this.Name);
            DBUtility.Xt_BaseBillFun.initGridRpt(grdSub, this.Name);
        }

        private int Fun_GetCol(string sCol)
        {
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cx_Click(object sender, EventArgs e)
        {
            // Only enables the timer; the query itself runs in timer1_Tick after this click
            // handler returns.
            timer1.Enabled = true;
        }

        /// <summary>
        /// 从文件画面得到标题名称
        /// </summary>
        private void SetFormCaption()
        {
            this.Text = ModCaption;
            lblCaption.Text = this.Text;
            initGrid();
            initHeadCaption();
        }

        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {
            SetFormCaption();
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
        }



        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so that each enable produces exactly one query.
            timer1.Enabled = false;
            if (Fun_AllowQuery())
            {
                initGrid();
                Xt_Wait oWait = new Xt_Wait();
                oWait.Show();
                // Lets the wait window paint before Display blocks the UI thread.
                Application.DoEvents();//处理消息队列中的windows消息
                Display();
                Application.DoEvents();//处理消息队列中的windows消息
                oWait.Close();
                oWait.Dispose();
            }
        }

        private void Sc_ICMOProcFlowExecReport_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter starts a query the same way the query buttons do.
            if (e.KeyValue == (int)Keys.Enter) timer1.Enabled = true;

        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);

        }

        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp frmOpen = new Gy_OpenTmp();
            frmOpen.sBillName = this.ModName;  //设置要选范本的对象编码
            frmOpen.sBillModel = ModCaption;  //设置要选范本的对象名
            frmOpen.ShowDialog();
            if (frmOpen.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frmOpen.sOpenTmp);
                Report.Print(true);
                // After printing, the table is truncated and a fresh query is started.
                cmdelte_Click(sender, e);
            }
        }

        private void view_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp frmOpen = new Gy_OpenTmp();
            frmOpen.sBillName = this.ModName;  //设置要选范本的对象编码
            frmOpen.sBillModel = ModCaption;  //设置要选范本的对象名
            frmOpen.ShowDialog();
            if (frmOpen.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frmOpen.sOpenTmp);
                Report.PrintPreview(false);
                cmdelte_Click(sender, e);
            }
        }

        #endregion
        private void initHeadCaption()
        {
        }

        private bool Fun_AllowQuery()
        {
            // Always true, so every tick runs the query.
            return true;
        }

        /// <summary>
        /// 显示发料清单
        /// </summary>
        private void DisplaySub()
        {
            SQLHelper.ClsCN cls = new SQLHelper.ClsCN();
            DataSet ds;
            string StrSql = "";
            // Builds a comma list of the 标识列 values of the selected grdMain rows; for example,
            // selected IDs 12 and 15 give ",12,15", and the leading comma is cut below to leave
            // "12,15".
            for (int i = 0; i < grdMain.SelectedRows.Count; i++)
            {
                StrSql += ","+ClsPub.isLong(this.grdMain.Rows[this.grdMain.SelectedRows[i].Index].Cells[Fun_GetCol("标识列")].Value);
            }
            if (StrSql.Trim().Length > 0)
            {
                StrSql = StrSql.Substring(1, StrSql.Length - 1);
            }
            // With no rows selected, the procedure receives an empty string.
            ds = cls.RunProcReturn("exec h_p_Sc_ICMOWorkCompleteSetBySendGoods_Print '" +
                StrSql + "'", "Gy_Czygl");
            if (ds == null)
            {
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }
            grdSub.DataSource = ds.Tables[0].DefaultView;
            // Selects every returned row before the grid is handed to the report filler.
            grdSub.SelectAll();
            DBUtility.Xt_BaseBillFun.DisplayGrid(grdSub, this.Name, "否");
            DBUtility.Xt_BaseBillFun.GetGrid(grdSub, this.Name);
        }

        private void Display()
        {
            try
            {
                SQLHelper.ClsCN cls = new SQLHelper.ClsCN();
                DataSet ds;
                // Each part code becomes ''code'' with its quotes doubled twice, because the whole
                // list is later placed inside one quoted literal; for example, "A,B" becomes
                // "''A'',''B''", and the value the procedure receives is 'A','B'. Empty text still
                // splits into one empty element.
                string[] mateArr = txtHMaterNumber.Text.Split(',');  
                string strArr = "";
                for (int i = 0; i < mateArr.Length; i++)
                {
                    strArr += ",''" + mateArr[i].Replace("'", "''''") + "''";
                }
                if (strArr == "")
                {
                    strArr = "''''";
                }
                else {
                    strArr = strArr.Substring(1, strArr.Length - 1);
                }
               
                string strIDs = this.txtHICMOInterID.Text.Trim();
                string StrSql = "";
                // The procedure runs once per comma-separated order ID.
                string[] arrIDs = strIDs.Split(new char[] { ',' });
                for (int j = 0; j < arrIDs.Length; j++)
                {
                    string ss = arrIDs[j];
                    StrSql = "'" + ss.Replace("'", "''") + "'";
                    if (chkHSupFlag.Checked)
                    {
                        // When the outsourced-process box is checked, -1 is sent in place of the
                        // work center.
                        StrSql += ",-1 ";
                    }
                    else
                        StrSql += "," + ClsPub.isLong(txtHCenterID.Tag);
                    if (chkHShowPPBom.Checked)
                    {
                        StrSql += ",1";
                    }
                    else
                        StrSql += ",0";
                    StrSql += ",'" + strArr + "'"; 
                    if (StrSql == "")
                    {
                        StrSql = "_";
                    }
                    ds = cls.RunProcReturn("exec h_p_Sc_ICMOWorkCompleteSetBySendGoods " + StrSql, "Gy_Czygl");
                    if (ds == null)
                    {
                        MessageBox.Show("查询结果有误,尝试再次查询！" + ClsPub.sExeReturnInfo);
                        return;
                    }
                    // Each pass replaces the grid's data source, so after the loop the grid holds
                    // the result for the last ID in the list.
                    grdMain.DataSource = ds.Tables[0].DefaultView;
                    string s = "";
                    // The total columns are read from the returned DataSet and passed to oSumGrid
                    // before the layout is applied, so that Total sums the right columns.
                    s = DBUtility.Gy_BaseFun.GetTotalCols(ds);
                    string[] totalCols = s.Split(Convert.ToChar(","));
                    oSumGrid.BuildTotalCols(totalCols);
                    // The saved column layout is then restored by GetGrid.
                    DBUtility.Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是");
                    DBUtility.Xt_BaseBillFun.GetGrid(grdMain, this.Name);
                    Total();
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            }
        }

        private void ReportBeforePostRecord()
        {
            // Runs before each report record is posted and fills the 工作中心 field with the work
            // center box's text.
            Report.FieldByName("工作中心").AsString = txtHCenterID.Text;
        }


        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new gregn6Lib.GridppReport();
            // Templates are read from the PrintTmp folder under the application path, using the
            // name picked in Gy_OpenTmp plus ".grf".
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            // The report gets its rows on demand: FetchRecord reruns DisplaySub against the
            // current selection in grdMain.
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            
            // An empty table is passed to FillRecordToReportBySel, and the records come from
            // grdSub.
            DataTable dt = new DataTable();
            DisplaySub();
            Utility.FillRecordToReportBySel(Report, grdSub, dt);
        }

        private void yc_Click(object sender, EventArgs e)
        {
            Gy_BaseFun.DataToExcel(this.Text + "-发料清单", grdMain);

        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // One-shot: this tick hands off to timer1, which runs the query.
            timer2.Enabled = false;
            timer1.Enabled = true;
        }
        private void Total()
        {
            // With no rows or no columns there is nothing to sum, so the sum row is cleared.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
            else
            {
                // Clearing rows here keeps the total row from showing figures left over from an
                // earlier query.
                grdSum.Rows.Clear();
            }
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Totals are recomputed after mouse selection and column resizing, so the sum row
            // matches grdMain's current state.
            Total();
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.GraphicsGrid(grdMain);
        }

        private void Sc_ICMOWorkCompleteSetBySendGoods_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F7)
            {
                // F7 calls oSumGrid.TotalAll, not the Total used by the grid events.
                TotalAll();
            }
        }



        private void TotalAll()
        {
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.TotalAll();
            }
        }

        private void cmdcx_Click(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        private void cmdHCenterID_Click(object sender, EventArgs e)
        {
            // Opens the work-center selection for the text box; Display later reads the text box's
            // Tag.
            ClsBaseSelect.SetTextByWorkCenter(this.txtHCenterID);
        }

        private void txtHCenterID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHCenterID);

        }

        private void cmdelte_Click(object sender, EventArgs e)
        {
            SQLHelper.ClsCN cls = new SQLHelper.ClsCN();
            DataSet ds;
            string strSql;
            string sTableName = "Sc_ICMOWorkCompleteSetBySendGoods";
            strSql = "truncate table " + sTableName;
            // The same truncate as the constructor; a new query is started only when it succeeds.
            ds = cls.RunProcReturn(strSql, sTableName, ref ClsPub.sExeReturnInfo);
            if (ds == null)
            {
                MessageBox.Show("清除失败！" + ClsPub.sExeReturnInfo);
            }
            else
                timer1.Enabled = true;
        }
    }
}
