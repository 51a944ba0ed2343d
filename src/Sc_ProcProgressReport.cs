/*
 * Shows a process-progress report: a query dialog collects work-order bill number and material
 * ranges, a stored procedure returns the rows, and grdMain shows them with a totals row in grdSum.
 * timer2 is enabled at startup and its first tick turns it off and opens the dialog. Confirming
 * the dialog, clicking the query button or pressing Enter enables timer1, whose tick runs Display
 * behind a wait window. Display binds the result, tells oSumGrid which columns to total, applies
 * the saved layout and then calls Total, which also reruns after cell mouse-up and column
 * resizing. Printing and previewing load a fresh report from a template file each time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DBUtility;
using Pub_Class;
using System.Data;
using grproLib;
using SQLHelper;

//功能：工序进度表
namespace WorkM
{
    public partial class Sc_ProcProgressReport : Form
    {
        public string ModName = "";
        public string ModCaption = "工序进度表";
        /// <summary>
        /// Stays null until Sub_SetReport runs; both print buttons call it first.
        /// </summary>
        private GridppReport Report;

        /// <summary>
        /// Its grid references are set in the Load handler, so Total must not run before the form
        /// has loaded.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();

        /// <summary>
        /// One dialog instance is reused, so its text boxes keep the last criteria, and Display
        /// reads them directly.
        /// </summary>
        public Sc_ProcProgressReportDlg oDlg = new Sc_ProcProgressReportDlg();
        private List<ClsListItem> oList = new List<ClsListItem>();
        
        public Sc_ProcProgressReport()
        {
            InitializeComponent();
        }

        private void initGrid()
        {
            Xt_BaseBillFun.initGridRpt(grdMain, this.Name);
        }

        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }
        private void tc_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void cx_Click(object sender, System.EventArgs e)
        {
            oDlg.ShowDialog();
            // Only a confirmed dialog (IsOk == 1) starts a query; cancelling leaves the grid as it
            // is.
            if (oDlg.IsOk == 1)
            {
                timer1.Enabled = true;
            }
        }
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
            // Disabled first because Display pumps messages through DoEvents; a still-enabled
            // timer could tick again and start a second query inside the first.
            timer1.Enabled = false;
            if (Fun_AllowQuery())
            {
                initGrid();
                Xt_Wait oWait = new Xt_Wait();
                oWait.Show();
                // Lets the wait window paint before Display blocks the UI thread.
                System.Windows.Forms.Application.DoEvents();
                Display();

                System.Windows.Forms.Application.DoEvents();
                oWait.Close();
                oWait.Dispose();
            }
        }

        private void Sc_ProcProgressReport_KeyUp(object sender, KeyEventArgs e)
        {
            // 13 is the Enter key; KeyPreview on the form lets this fire whichever control has
            // focus.
            if (e.KeyValue == 13)//回车
            {
                timer1.Enabled = true;
            }
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void dy_Click(object sender, EventArgs e)
        {
            Sub_SetReport();
            Report.Print(true);
        }

        private void view_Click(object sender, EventArgs e)
        {
            Sub_SetReport();
            Report.PrintPreview(true);
        }

        private void initHeadCaption()
        { 
        }

        private bool Fun_AllowQuery()
        {
            return true;
        }

        private void Display()
        {
            ClsCN oCn = new ClsCN();
            DataSet oDs;

            string ss;
            ss = "";

            // Each field is trimmed, single quotes are doubled and the value is quoted behind a
            // comma, e.g. "A1" then three empty boxes give ",'A1','','',''".
            ss = ss + ",'" + oDlg.txtHBICMOBillNo.Text.Trim().Replace("'", "''") + "'" ;
            ss = ss + ",'" + oDlg.txtHEICMOBillNo.Text.Trim().Replace("'", "''") + "'";
            ss = ss + ",'" + oDlg.txtHBMaterID.Text.Trim().Replace("'", "''") + "'";
            ss = ss + ",'" + oDlg.txtHEMaterID.Text.Trim().Replace("'", "''") + "'";
            // Drops the leading comma, giving "'A1','','',''" as the argument list.
            if (ss.Trim().Length > 0) { ss = ss.Substring(1, ss.Length - 1); }
           
            // Argument order is begin bill, end bill, begin material, end material.
            oDs = oCn.RunProcReturn("exec h_p_Sc_ProcProgressReport " + ss, "Sc_ProcProgressReport");
            // On a null result the grid keeps its previous data and the message carries
            // ClsPub.sExeReturnInfo.
            if (oDs == null)
            {
                MessageBox.Show("没有返回任何结果,尝试再次查询！" + ClsPub.sExeReturnInfo);
                return;
            }

            grdMain.DataSource = oDs.Tables[0].DefaultView;
            string allcol;
            allcol = "";
            allcol = Gy_BaseFun.GetTotalCols(oDs);

            // GetTotalCols yields one comma-separated string, split here into the column list that
            // oSumGrid totals.
            string[] ArrTaxtCol = allcol.Split(Convert.ToChar(","));

            oSumGrid.BuildTotalCols(ArrTaxtCol);

            // Layout calls come after DataSource is set, because the grid has no columns before
            // binding.
            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 0);
            Xt_BaseBillFun.GetGrid(grdMain, this.Name);
            Total();

        }


        private void ReportBeforePostRecord()
        {
            
        }

        /// <summary>
        /// 设置报表: 载入本报表的模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport()
        {
            // The template is <AppPath>/PrintTmp/<form Name>.grf, so each form name needs its own
            // .grf file.
            Report = new GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + this.Name + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            
        }
        private void yc_Click(object sender, System.EventArgs e)
        {
            
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            oDlg.ShowDialog();
            if (oDlg.IsOk == 1)
            {
                timer1.Enabled = true;
            }
        }

        //循环lab控键中的label名
        private void XunHuan()
        {
            oList.Clear();

            foreach (Control oCon in oDlg.groupBox2.Controls)
            {
                // Controls are classified by a three-letter name prefix; those without dtp, cmb or
                // txt are skipped.
                switch (oCon.Name.Substring(0, 3))
                {
                    case "dtp":
                        oList.Add(new ClsListItem(oCon.TabIndex, XunHuan2(oCon.Name), ((DateTimePicker)oCon).Value.ToString()));
                        break;
                    case "cmb":
                        oList.Add(new ClsListItem(oCon.TabIndex, XunHuan2(oCon.Name), oCon.Text));
                        break;
                    case "txt":
                        oList.Add(new ClsListItem(oCon.TabIndex, XunHuan2(oCon.Name), oCon.Text));
                        break;
                }
            }

            // After sorting, only items with a non-empty value are appended to label1 as "caption：
            // value " pairs.
            oList.Sort();
            label1.Text = "";
            foreach (ClsListItem o in oList)
            {
                if (o.Value != "")
                {
                    label1.Text = label1.Text + o.Text + "： " + o.Value + " ";
                }
            }
        }
        //返回控键lab标签名
        private string XunHuan2(string ss)
        {
            foreach (Control oCon in oDlg.groupBox2.Controls)
            {
                // Maps a control name such as "txtHBMaterID" to "lblHBMaterID" and returns that
                // label's text, or "" when no such label exists.
                if (oCon.Name.ToString() == "lbl" + ss.Substring(3, ss.Length - 3))
                {
                    return oCon.Text;
                }
            }
            return "";
        }

        private void XunHuan3()
        {
            oList.Clear();
        }

        private string XunHuan4(string ss)
        {
            return "";
        }

        private void Total()
        {
            // An empty grid or a grid with no columns clears grdSum.
            if (grdMain.Rows.Count > 0 && grdMain.ColumnCount > 0)
            {
                oSumGrid.SetGridsum();
                oSumGrid.Total();
            }
            else
            {
                grdSum.Rows.Clear();
            }
        }

        private void grdMain_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Recomputes the sum row whenever a mouse click on a cell ends.
            Total();
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Column resizing also reruns the totals for grdSum.
            Total();
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            // Runs on every repaint of grdMain.
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }
        
    }
}
