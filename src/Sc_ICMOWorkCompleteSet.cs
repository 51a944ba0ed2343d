/*
 * Runs a product kit query for an order tracking number and shows the result on two tabs, with
 * column totals under the first grid. A query starts by enabling timer1; its tick turns the timer
 * off, rebuilds both grid layouts and calls Display behind a wait window. Display builds the
 * stored procedure arguments from the header controls, binds the first two result tables to
 * grdMain and grdSub, and copies product values from the third. It then merges sheet quantities in
 * grdSub and refreshes the totals. Grid layouts are keyed by this.Name for grdMain and this.Name
 * plus "grdSub" for grdSub, and every save, load and display call must use the same key.
 */
using System;
using System.Windows.Forms;
using DBUtility;
using BLL;
using Pub_Class;
using System.Data.SqlClient;
using SQLHelper;
using gregn6Lib;

namespace WorkM
{
    public partial class Sc_ICMOWorkCompleteSet : Form
    {
        /// <summary>
        /// Null until Sub_SetReport runs; dy_Click and view_Click build it just before printing or
        /// previewing.
        /// </summary>
        private GridppReport Report;

        public string ModName = "999999";
        public string ModCaption = "产品配套表";


        /// <summary>
        /// Sums grdMain into grdSum; its grid references are set in Frm_EasyReport_Load, which must
        /// run before any call to Total.
        /// </summary>
        ClsGridListSum oSumGrid = new ClsGridListSum();

        public Sc_ICMOWorkCompleteSet()
        {
            InitializeComponent();
        }

        private void initGrid()
        {
            // Restores each grid's saved layout by key; the grdSub key must match the one used in
            // bclk_Click and Display.
            Xt_BaseBillFun.initGridRpt(grdMain, this.Name);
            Xt_BaseBillFun.initGridRpt(grdSub, this.Name + "grdSub");

        }
        /// <summary>
        /// 返回某列序号
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdMain);
        }

        private int Fun_GetSubCol(string sCol)
        {
            return Xt_BaseBillFun.Fun_GetCol(sCol, grdSub);
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cx_Click(object sender, EventArgs e)
        {
            // The query itself runs in timer1_Tick, so the click returns at once.
            timer1.Enabled = true;
        }

        private void SetFormCaption()
        {
            this.Text = ModCaption;
            lblCaption.Text = this.Text;

            initGrid();
            initHeadCaption();
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void Frm_EasyReport_Load(object sender, EventArgs e)
        {

            SetFormCaption();

            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes each enable produce exactly one query.
            timer1.Enabled = false;

            if (Fun_AllowQuery())
            {
                initGrid();

                Xt_Wait oWait = new Xt_Wait();
                oWait.Show();
                // DoEvents lets the wait window paint before the blocking Display call.
                System.Windows.Forms.Application.DoEvents();
                Display();
                System.Windows.Forms.Application.DoEvents();
                oWait.Close();
                oWait.Dispose();
            }
        }
        /// <summary>
        /// 键盘触发查询
        /// </summary>
        private void Sc_ICMOProcFlowExecReport_KeyUp(object sender, KeyEventArgs e)
        {
            // Key code 13 (Enter) queues a query the same way as the query button.
            if (e.KeyValue == 13)
                timer1.Enabled = true;
        }


        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Both layouts are saved, while mrlk_Click resets only grdMain.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
            Xt_BaseBillFun.SaveGrid(grdSub, this.Name + "grdSub");
        }

        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oForm = new Gy_OpenTmp();
            oForm.sBillName = ModName;
            oForm.sBillModel = ModCaption;
            oForm.ShowDialog();
            //返回Pub_Class.ClsPub.Enum_OKTag.OK成功处理，如果当前打开的报表，只打印，则直接打印。
            if (oForm.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oForm.sOpenTmp);
                // Report exists only after Sub_SetReport, which runs only when the dialog returns
                // OK, so a cancel prints nothing.
                Report.Print(true);
            }
        }

        private void view_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oForm = new Gy_OpenTmp();
            oForm.sBillName = ModName;
            oForm.sBillModel = ModCaption;
            oForm.ShowDialog();
            if (oForm.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oForm.sOpenTmp);
                Report.PrintPreview(false);
            }
        }

        private void initHeadCaption()
        {

        }

        private bool Fun_AllowQuery()
        {
            return true;
        }
        /// <summary>
        /// 数据库服务器操作
        /// </summary>
        private void Display()
        {

            ClsCN oCN = new ClsCN();

            System.Data.DataSet oDs;

            string[] HMaterNumber = txtHMaterNumber.Text.Split(',');
            string hmater="";
            for (int i = 0; i < HMaterNumber.Length; i++)
            {
                // Each code becomes ''code'' with embedded quotes quadrupled, to sit inside the
                // outer literal added below; for "A,B" this gives ",''A'',''B''", the leading
                // comma is cut, and the procedure receives the text 'A','B'. An empty box still
                // splits into one empty item and gives ''''.
                hmater = hmater + ",''" + HMaterNumber[i].Replace("'", "''''") + "''";
            }
                 

            if(hmater=="")
            {
                hmater = "''''";
            }
            else
            {
                hmater = hmater.Substring(1, hmater.Length - 1);
            }
            
          
            string sWhere;
            //查询条件
            sWhere = "";

            // Arguments go in this order: tracking number, work center, list flag, material list.
            // Example: tracking X1, center Tag 5, list shown, material A gives 'X1',5,1,'''A'''.
            sWhere = "'" + txtHICMOInterID.Text.Trim().Replace("'", "''") + "'";
           

            if (chkHSupFlag.Checked)
            {
                // Checking chkHSupFlag sends -1 in place of the center; otherwise the center comes
                // from the Tag of txtHCenterID, not its text.
                sWhere = sWhere + ",-1 ";
            }
            else
            {
                sWhere = sWhere + "," + Pub_Class.ClsPub.isLong(txtHCenterID.Tag).ToString();
            }

            if (chkHShowPPBom.Checked)
            {
                sWhere = sWhere + ",1";
            }
            else
            {
                sWhere = sWhere + ",0";
            }

            sWhere = sWhere + ",'" + hmater + "'";
            if (sWhere == "")
            {
                sWhere = "_";
            }

            // The result is read as three tables: main rows, sub rows, and product header values.
            oDs = oCN.RunProcReturn("exec h_p_Sc_ICMOWorkCompleteSet " + sWhere, "Gy_Czygl");

            if (oDs == null)
            {
                // On a null result the message appends ClsPub.sExeReturnInfo and both grids keep
                // their previous data.
                System.Windows.Forms.MessageBox.Show("没有返回任何结果,尝试再次查询！" + Pub_Class.ClsPub.sExeReturnInfo);
                return;
            }


            grdMain.DataSource = oDs.Tables[0].DefaultView;
            grdSub.DataSource = oDs.Tables[1].DefaultView;
            // Only the first row is read; with no rows the header boxes keep their earlier values.
            if (oDs.Tables[2].Rows.Count > 0)
            {
                txtcpNumber.Text = oDs.Tables[2].Rows[0]["成品代码"].ToString();
                txtcpName.Text = oDs.Tables[2].Rows[0]["成品名称"].ToString();
                txtcpQty.Text = oDs.Tables[2].Rows[0]["成品数量"].ToString();
                txtHDate.Text = oDs.Tables[2].Rows[0]["HWGDate"].ToString();
            }


            String sGridColSum;
            string[] sTotalColsA;
            sGridColSum = "";
            // Total columns come from the data set and are registered with oSumGrid before Total
            // runs at the end.
            sGridColSum = Gy_BaseFun.GetTotalCols(oDs);
            sTotalColsA = sGridColSum.Split(Convert.ToChar(","));
            oSumGrid.BuildTotalCols(sTotalColsA);


            Xt_BaseBillFun.DisplayGrid(grdMain, this.Name, "是", 0);
            Xt_BaseBillFun.DisplayGrid(grdSub, this.Name + "grdSub", "是", 0);

            Xt_BaseBillFun.GetGrid(grdMain, this.Name);
            Xt_BaseBillFun.GetGrid(grdSub, this.Name + "grdSub");
                
            int ih;
            int ip;
            string spid;
            // Rows sharing a part specification are merged into the first of them: each later
            // duplicate adds its sheet quantity to that row and is set to 0. Example: specs S 1.2,
            // T 2.0, S 0.5 become 2, 2, 0.
            ih= Fun_GetSubCol("零件规格");
            ip= Fun_GetSubCol("板材发料数");
            spid = "";
            for (int i = 0; i < grdSub.Rows.Count; i++)
            {
                spid = Pub_Class.ClsPub.isStrNull(grdSub.Rows[i].Cells[ih].Value);
                if (i < grdSub.Rows.Count - 1)
                {
                    for (int j = i + 1; j < grdSub.Rows.Count; j++)
                    {
                        if (spid == Pub_Class.ClsPub.isStrNull(grdSub.Rows[j].Cells[ih].Value))
                        {
                            grdSub.Rows[i].Cells[ip].Value = Pub_Class.ClsPub.isDoule(grdSub.Rows[i].Cells[ip].Value) +
                                Pub_Class.ClsPub.isDoule(grdSub.Rows[j].Cells[ip].Value);
                            
                            grdSub.Rows[j].Cells[ip].Value = 0;

                        }
                    }
                }
                // Rounding up comes after row i has absorbed its duplicates, so raw values are
                // summed before the ceiling.
                grdSub.Rows[i].Cells[ip].Value = Math.Ceiling(Pub_Class.ClsPub.isDoule(grdSub.Rows[i].Cells[ip].Value));
            }

            Total();
        }

        private void ReportBeforePostRecord()
        {
            // Header fields are looked up by name in the loaded template and filled from the text
            // boxes.
            Report.FieldByName("订单跟踪号").AsString = txtHICMOInterID.Text;
            Report.FieldByName("成品代码").AsString = txtcpNumber.Text;
            Report.FieldByName("成品名称").AsString = txtcpName.Text;
            Report.FieldByName("成品数量").AsString = txtcpQty.Text;
            Report.FieldByName("订单交期").AsString = txtHDate.Text;
            Report.FieldByName("工作中心").AsString = txtHCenterID.Text;
           
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is built on each call from the .grf file under PrintTmp in the
            // application path, named by the dialog's choice.
            Report = new GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            System.Data.DataTable oDtbl = new System.Data.DataTable();
            // The grid on the visible tab supplies the detail rows, the same choice yc_Click makes
            // for export.
            if (tabControl1.SelectedIndex == 0)
            {
                Utility.FillRecordToReport(Report, grdMain, oDtbl, 0);

            }
            else
            {

                Utility.FillRecordToReport(Report, grdSub, oDtbl, 0);

            }


        }

        private void yc_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                Gy_BaseFun.DataToExcel(Text, grdMain);
            }
            else
            {
                Gy_BaseFun.DataToExcel(Text + "-发料清单", grdSub);
            }

           
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Enabled = false;
            // Enabling timer1 here queues a query for its next tick.
            timer1.Enabled = true;

        }

        private void Total()
        {
            // With no rows or columns, the total grid is cleared.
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
            // Totals are recomputed after each mouse up in a cell and each column width change.
            Total();
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Total();
        }

        private void grdMain_Paint(object sender, PaintEventArgs e)
        {
            Xt_BaseBillFun.GraphicsGrid(grdMain);
        }



        private void Sc_ICMOWorkCompleteSet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F7)
            {
                // Unlike Total, TotalAll leaves grdSum as it is when grdMain is empty.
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
            
            
        }


        private void cmdHCenterID_Click(object sender, EventArgs e)
        {
            // The selection is written into txtHCenterID, whose Tag Display reads as the center
            // id.
            ClsBaseSelect.SetTextByWorkCenter(txtHCenterID);
        }

        private void txtHCenterID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHCenterID);
        }





    }


}
