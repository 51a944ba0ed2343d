/*
 * Handlers for the bill form cover grid editing, printing, menu commands and loading a production
 * order into the card. Choosing a source order runs cmdSourceBillNo_Click, then FillSelectData,
 * then Sub_WriteInForm. That path fills the header boxes from the order's last row and writes one
 * grid row per routing step. Sub_CountProcExchQty then chains the handover quantities down the
 * steps. Preview and print both pick a template through Gy_OpenTmp; Sub_SetReport then builds a
 * new report whose BeforePostRecord fills header fields and whose FetchRecord pulls the grid rows.
 * The EditingControl field is shared: grdMain_EditingControlShowing hooks it and
 * grdMain_CellEndEdit unhooks it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SQLHelper;
using gregn6Lib;
using DAL;
using Pub_Class;
using DBUtility;
namespace WorkM
{
    public partial class Sc_ProcessExchangeBill : Form
    {
        /// <summary>
        /// Refreshes the sum grid and recounts the edited row, then unhooks the key handler
        /// attached in grdMain_EditingControlShowing and drops the reference. The grid reuses its
        /// editing control, so without this unhook each new edit would add another KeyDown
        /// subscription, and Sub_GridKey would run once per extra subscription.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            Sub_RowCount(e.RowIndex, 0);
            if (this.EditingControl != null)
            {
                this.EditingControl.KeyDown -= new KeyEventHandler(this.EditingControl_KeyDown);
                this.EditingControl = null;
            }
        }
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Nothing happens while grdStatus is false. Otherwise the sum grid is refreshed and
            // the row being left, taken from the sum grid's OldCell, is passed to CheckGridRow.
            if (!this.grdStatus) return;
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            if (!CheckGridRow(this.oSumGrid.OldCell.Row))
            {
            }
        }
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // With no current cell the event is ignored, and only text box editors get the key
            // hook; other editor types get no key handling.
            if (this.grdMain.CurrentCell == null) return;
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(this.EditingControl_KeyDown);

            }
        }
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards each key press in the cell editor to Sub_GridKey with the current row
            // index, column index and the editor itself.
            Sub_GridKey(e.KeyValue, this.grdMain.CurrentRow.Index, this.grdMain.CurrentCell.ColumnIndex, this.EditingControl);
        }
        /// <summary>
        /// Row header and column width changes re-run SetSumGrid each time, so the sum grid is
        /// rebuilt against the main grid's current widths.
        /// </summary>
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        /// <summary>
        /// Preview is rebuilt from the chosen template and shown only when the template dialog
        /// returns OK; cancelling leaves any earlier Report as it was.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oForm = new BLL.Gy_OpenTmp();
            oForm.sBillName = ModName;
            oForm.sBillModel = this.ModCaption;
            oForm.ShowDialog();
            if (oForm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                this.Sub_SetReport(oForm.sOpenTmp);
                 Report.PrintPreview(true);
            }

        }
        /// <summary>
        /// Runs through the report's BeforePostRecord hook set in Sub_SetReport and copies header
        /// text boxes into report fields. The two plan dates go in as short date strings, so their
        /// format follows the current culture.
        /// </summary>
        private void ReportBeforePostRecord()
        {

            try
            {
                Report.FieldByName("流转卡编号").AsString = this.txtHBillNo.Text;
                Report.FieldByName("流转卡数量").AsString = this.txtHQty.Text;
                Report.FieldByName("产品代码").AsString = this.txtHMaterNumber2.Text;
                Report.FieldByName("产品名称").AsString = this.txtHMaterID2.Text;
                Report.FieldByName("计划开工日期").AsString = this.dtpHPlanBeginDate.Value.ToShortDateString();
                Report.FieldByName("计划完工日期").AsString = this.dtpHPlanEndDate.Value.ToShortDateString();
                Report.FieldByName("订单跟踪号").AsString = this.txtHOrderProcNO.Text;
                Report.FieldByName("原料批次").AsString = this.txtHMateOutBatchNo.Text;
                Report.FieldByName("模具设备").AsString = this.txtHEquipMentID.Text;

                Report.FieldByName("项目号").AsString = this.txtHProjectNum.Text;
            }
            catch(Exception oErr)
            {
                // Any exception while setting these fields ends here, and the message lists every
                // field name the template is expected to hold.
                MessageBox.Show("打印失败，[项目号],[流转卡编号],[流转卡数量],[产品代码],[产品名称],[计划开工日期],[计划完工日期],[订单跟踪号],[原料批次],[模具设备]."+oErr.Message);
            }

        }
        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created on each call, so the two hooks below are attached
            // once per report; reusing one object would stack another pair of handlers on every
            // print or preview.
            Report = new gregn6Lib.GridppReport();
            // The chosen template name must match a .grf file in the PrintTmp folder under the
            // application path.
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        /// <summary>
        /// Detail records come from the grid: FillRecordToReport receives the report, grdMain, a
        /// new empty table and the process ID column index.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {

            DataTable DT = new DataTable();

            BLL.Utility.FillRecordToReport(Report, grdMain, DT, HProcIDCol);
        }
        /// <summary>
        /// Opens the same template dialog as preview and print, but neither reads its result nor
        /// builds a report.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oForm = new BLL.Gy_OpenTmp();
            oForm.sBillName = ModName;
            oForm.sBillModel = this.ModCaption;
            oForm.ShowDialog();

        }

        /// <summary>
        /// Printing differs from preview in one step: after the template loads, Set_PrintQty is
        /// called with the current bill's HInterID before Report.Print runs.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp oForm = new BLL.Gy_OpenTmp();
            oForm.sBillName = ModName;
            oForm.sBillModel = this.ModCaption;
            oForm.ShowDialog();
            if (oForm.OKTag == ClsPub.Enum_OKTag.OK)
            {

                Sub_SetReport(oForm.sOpenTmp);
                this.BillOld.Set_PrintQty(ClsPub.isLong(this.BillOld.omodel.HInterID));
                Report.Print(true);
            }
        }

        /// <summary>
        /// Shows the column-hiding dialog keyed by the form's Name, then HideGridView re-applies
        /// the setting to grdMain using the application path; yc_Click_1 and the column-hiding menu
        /// item do the same.
        /// </summary>
        private void yc_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide ofrm = new BLL.Gy_GridView_Hide();
            ofrm.KeyItem = this.Name;
            ofrm.oGrd = this.grdMain;
            ofrm.ShowDialog();
            ClsPub.HideGridView(this.grdMain, this.Name, ClsPub.AppPath);
        }
        /// <summary>
        /// Each of these menu handlers forwards to a single bill routine and adds nothing of its
        /// own.
        /// </summary>
        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        { }

        private void 复制单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }
        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {


        }
        private void grdMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.grdMain.CurrentRow == null) return;


        }
        private void ShowStockQty(int sRow)
        {

        }
        private void tm_Click(object sender, EventArgs e)
        {
            Sub_ShowBill_Sub();
        }
        public void Sub_ShowBill_Sub()
        {
            ClsIF_Warehouse_View oWH = new DAL.ClsIF_Warehouse_View();
            ClsIF_Material_View oMater = new DAL.ClsIF_Material_View();
            int j = 0;

        }


        /// <summary>
        /// Opens the production order picker with a single-space filter; only when Refresh returns
        /// true are the selected lines handed to FillSelectData.
        /// </summary>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            DAL.Cls_S_IF_ICMOBillList ofrm = new DAL.Cls_S_IF_ICMOBillList();
            String S = " ";


            if (ofrm.Refresh(S))
            {
                FillSelectData(ofrm.oBillSelectColl);
            }


        }
        /// <summary>
        /// initGrid clears the grid first. Changelock is true for the whole loop and false after
        /// it, so SetSumGrid runs once at the end. Only entries with BillType "85" are loaded, but
        /// every entry advances k.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {

            SQLHelper.ClsCN oDataCon = new SQLHelper.ClsCN();
            DataSet DT = null;
            oSumGrid.Changelock = true;
            initGrid();
            int k = -1;
            foreach (BillSelect oRow in oList)
            {
                k = k + 1;

                if (oRow.BillType == "85")
                {//刷新生产生产订单

                    this.grdMain.Rows.Add();
                    // DoEvents lets the window repaint between loads, and it also lets other
                    // queued events run in the middle of the load.
                    Application.DoEvents();


                    // Each selected order is re-read by its main ID, so the table holds every
                    // routing row of that order.
                    DT = oDataCon.RunProcReturn("select * from h_v_S_Sc_ICMOBillList where hmainid=" + oRow.BillMainID.ToString(), "h_v_S_Sc_ICMOBillList");
                    // Sub_WriteInForm writes grid rows from index 0, so when several orders are
                    // selected each later order writes over the header and rows of the one before.
                    Sub_WriteInForm(DT.Tables[0], k);
                    Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);

        }
        /// <summary>
        /// Fills the header from one order and the grid from its routing rows. oTable needs at
        /// least one row, because the header fields read row I, which is its last row.
        /// </summary>
        public void Sub_WriteInForm(DataTable oTable, int j)
        {

            DataSet DT = null;
            SQLHelper.ClsCN oDataCon = new SQLHelper.ClsCN();

            string Sql1 ="";
            int I = oTable.Rows.Count - 1;
            // The company parameter is read first. If the query fails or returns no row, a message
            // shows ClsPub.sExeReturnInfo and nothing on the form changes.
            DT = oDataCon.RunProcReturn("select HValue from Xt_SystemParameter with(nolock) where HKey='WMS_CampanyName'", "Xt_SystemParameter", ref ClsPub.sExeReturnInfo);
            if (DT == null || DT.Tables[0].Rows.Count == 0)
            {
                MessageBox.Show("获取系统参数失败！原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            else
            {
                CampanyName = ClsPub.isStrNull(DT.Tables[0].Rows[0]["HValue"]);
            }
            // Every card number is built here unless the company parameter equals "selvetec". For
            // that value the number already in txtHBillNo is left unchanged.
            string maxBillNo = "";
            if (CampanyName != "selvetec")
            {
                maxBillNo = "";
                // The next number continues from the highest HBillNo already saved for the form's
                // date, leaving out split cards. The numbers are compared as text in descending
                // order.
                DT = oDataCon.RunProcReturn("select top 1 HBillNo  from Sc_ProcessExchangeBillmain where HDate='" + this.dtpHDate.Value.ToShortDateString() + "' and HBillSubType<>'Split' order by  HbillNo desc ", "Sc_ProcessExchangeBillmain");
                if (DT == null || DT.Tables[0].Rows.Count == 0)
                {
                    Sql1 = "001";
                }
                else
                {
                    maxBillNo = ClsPub.isStrNull(DT.Tables[0].Rows[0]["HBillNo"]);

                    maxBillNo = maxBillNo.Substring(maxBillNo.Length - 3, 3);

                    // Padding and then trimming to three keeps leading zeros. A last suffix of 007
                    // gives 7 + 1 = 8, then "00008", then "008". With no earlier number the suffix
                    // is 001.
                    Sql1 = "0000" + ClsPub.isStrNull(ClsPub.isLong(maxBillNo) + 1);

                }
                Sql1 = Sql1.Substring(Sql1.Length - 3, 3);
                string m1, m2, m3;
                m1 = this.dtpHDate.Value.Year.ToString();
                m2 = "00" + this.dtpHDate.Value.Month.ToString();
                m3 = "00" + this.dtpHDate.Value.Day.ToString();
                // Month and day get the same pad-and-trim, so month 3 becomes "03". The result has
                // the form yyyyMMdd-NNN; for example, day 5 of month 3 with suffix 008 gives the
                // year followed by "0305-008".
                m1 = m1 + m2.Substring(m2.Length - 2, 2) + m3.Substring(m3.Length - 2, 2);
                m1 = m1 + "-" + Sql1;
                this.txtHBillNo.Text = m1;
            }
            // Header fields come from the last table row. Each text box's Tag carries the ID and
            // its Text carries the name or code.
            txtHICMOBillNo.Tag = oTable.Rows[I]["hmainid"].ToString();

            txtHICMOBillNo.Text = oTable.Rows[I]["生产订单号"].ToString();

            txtHICMOEntryID.Text = oTable.Rows[I]["hentryID"].ToString();
            txtHOrderProcNO.Text = oTable.Rows[I]["订单跟踪号"].ToString();
            this.txtHMaterID.Text = oTable.Rows[I]["物料名称"].ToString();
            this.txtHMaterID.Tag = oTable.Rows[I]["hmaterid"].ToString();

            this.txtHMaterID2.Text = oTable.Rows[I]["物料名称"].ToString();
            this.txtHMaterID2.Tag = oTable.Rows[I]["hmaterid"].ToString();

            this.txtHMaterNumber.Text = oTable.Rows[I]["物料代码"].ToString();
            this.txtHMaterNumber2.Text = oTable.Rows[I]["物料代码"].ToString();

            txtHModel.Text = oTable.Rows[I]["规格型号"].ToString();
            txtHBatchNo.Text = oTable.Rows[I]["批号"].ToString();

            this.txtHUnitID.Text = oTable.Rows[I]["计量单位名称"].ToString();
            this.txtHUnitID.Tag = oTable.Rows[I]["hunitid"].ToString();
            this.txtHUnitNumber.Text = oTable.Rows[I]["计量单位代码"].ToString();
            // Setting txtHQty and txtHprocExQty here triggers their handlers, which recompute
            // HQtyCol over the grid before the loop below has filled it. Sub_CountProcExchQty at
            // the end redoes the chain on the new rows.
            txtHPlanQty.Text = ClsPub.isDoule(oTable.Rows[I]["计划生产数量"], 0);

            txtHQty.Text = ClsPub.isDoule(oTable.Rows[I]["流转卡数量"], 0);
            txtHprocExQty.Text = ClsPub.isDoule(oTable.Rows[I]["流转卡数量"], 0);
            // The header plan dates come from the last row, while each grid row keeps its own
            // dates as text.
            dtpHPlanBeginDate.Value = ClsPub.isDate(oTable.Rows[I]["计划开工日期"]);
            dtpHPlanEndDate.Value = ClsPub.isDate(oTable.Rows[I]["计划完工日期"]);
            txtHWorkShopID.Text = oTable.Rows[I]["生产车间名称"].ToString();
            txtHWorkShopID.Tag = oTable.Rows[I]["hdeptid"].ToString();

            txtHProdMaterCode.Text = oTable.Rows[I]["产品CODE"].ToString();
            txtHSeOrderBillNo.Text = oTable.Rows[I]["销售订单号"].ToString();
            txtHCusShortName.Text = oTable.Rows[I]["客户简称"].ToString();
            txtHCusNeedMaterial.Text = oTable.Rows[I]["客户要求材料成分"].ToString();
            txtHPlanSendGoodsDate.Text = oTable.Rows[I]["预计出货日期"].ToString();
            txtHProdMaterName.Text = oTable.Rows[I]["产品名称"].ToString();
            txtHCusName.Text = oTable.Rows[I]["客户名称"].ToString();
            txtHWorkRemark.Text = oTable.Rows[I]["生产备注"].ToString();
            txtHImportNote.Text = oTable.Rows[I]["重要提示"].ToString();
            // The work type is cleared rather than taken from the order.
            txtHWorkTypeID.Tag = 0;
            txtHWorkTypeID.Text = "";
            for (int i = 0; i <= oTable.Rows.Count - 1; i++)
            {
                // A row is added whenever i reaches the last grid row, so the grid always keeps at
                // least one row after the filled ones.
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                this.grdMain.Rows[i].Cells[HTagCol].Value = "*";//HSelectRow
                this.grdMain.Rows[i].Cells[HProcIDCol].Value = oTable.Rows[i]["hprocid"].ToString();//HProcID
                this.grdMain.Rows[i].Cells[HProcNoCol].Value = oTable.Rows[i]["工序号"].ToString();//HProcNumber
                this.grdMain.Rows[i].Cells[HProcNumberCol].Value = oTable.Rows[i]["工序代码"].ToString();//HProNumber
                this.grdMain.Rows[i].Cells[HProcNameCol].Value = oTable.Rows[i]["工序"].ToString();//HProcName
                this.grdMain.Rows[i].Cells[HWorkRemarkCol].Value = oTable.Rows[i]["加工说明"].ToString();//HLineNote
                this.grdMain.Rows[i].Cells[HCenterIDCol].Value = oTable.Rows[i]["HWorkCenterID"].ToString();//HWorkCenterID
                this.grdMain.Rows[i].Cells[HCenterNumberCol].Value = oTable.Rows[i]["工作中心代码"].ToString();//Hcontrol1
                this.grdMain.Rows[i].Cells[HCenterNameCol].Value = oTable.Rows[i]["工作中心"].ToString();//Hcontrol2

                this.grdMain.Rows[i].Cells[HDeptIDCol].Value = oTable.Rows[i]["hdeptid"].ToString();//HDeptID
                this.grdMain.Rows[i].Cells[HDeptNumberCol].Value = oTable.Rows[i]["生产车间代码"].ToString();//Hprocl1
                this.grdMain.Rows[i].Cells[HDeptNameCol].Value = oTable.Rows[i]["生产车间名称"].ToString();//Hprocl2

                // HQtyCol starts from the plan quantity but is replaced by Sub_CountProcExchQty
                // after the loop.
                this.grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[i]["计划生产数量"], 0);//HProcExQty
                this.grdMain.Rows[i].Cells[HPlanBeginDateCol].Value = oTable.Rows[i]["计划开工日期"].ToString();//HPlanBeginDate
                this.grdMain.Rows[i].Cells[HPlanEndDateCol].Value = oTable.Rows[i]["计划完工日期"].ToString();//HPlanEndDate
                this.grdMain.Rows[i].Cells[HOutPriceCol].Value = ClsPub.isSingle(oTable.Rows[i]["加工单价"]);
                this.grdMain.Rows[i].Cells[HSupIDCol].Value = oTable.Rows[i]["HSupID"].ToString();  //供应商ID
                this.grdMain.Rows[i].Cells[HSupNumberCol].Value = oTable.Rows[i]["供应商代码"].ToString();  //供应商
                this.grdMain.Rows[i].Cells[HSupNameCol].Value = oTable.Rows[i]["供应商"].ToString();  //供应商
                this.grdMain.Rows[i].Cells[HSupFlagCol].Value = ClsPub.isBool(oTable.Rows[i]["委外标记"]);  //委
                this.grdMain.Rows[i].Cells[HKeyProcCol].Value = oTable.Rows[i]["下道流转工序"].ToString();  //下道流转工序
                this.grdMain.Rows[i].Cells[HICMOBillNoCol].Value = oTable.Rows[i]["生产订单号"].ToString();  //H订单号
                this.grdMain.Rows[i].Cells[HICMOInterIDCol].Value = oTable.Rows[i]["hmainid"].ToString();
                // The source columns point back at the same order, its entry ID and its bill type,
                // which links each step to the order line it was loaded from.
                this.grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[i]["hmainid"].ToString();
                this.grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[i]["HEntryID"].ToString();
                this.grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[i]["HBillType"].ToString();
                this.grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[i]["生产订单号"].ToString();  //H订单号

                // HPassRateCol is the percentage that the quantity chain multiplies by when it
                // derives each step from the row above.
                this.grdMain.Rows[i].Cells[HPassRateCol].Value = oTable.Rows[i]["良率"].ToString();  //良率
                this.grdMain.Rows[i].Cells[HSumPassRateCol].Value = oTable.Rows[i]["累计良率"].ToString();  //累计良率

                this.grdMain.Rows[i].Cells[HTechnologyParameterCol].Value = oTable.Rows[i]["工艺参数"].ToString();  //工艺参数
                this.grdMain.Rows[i].Cells[HPicNumCol].Value = oTable.Rows[i]["图纸编号"].ToString();  //图纸编号
                this.grdMain.Rows[i].Cells[HProcCheckNoteCol].Value = oTable.Rows[i]["本工序确认记录"].ToString();  //本工序确认记录

                this.grdMain.Rows[i].Cells[HOverRateCol].Value = oTable.Rows[i]["超额比例"].ToString();  //超额比例
                this.grdMain.Rows[i].Cells[HMaxQtyCol].Value = oTable.Rows[i]["最高上限"].ToString();  //最高上限
            }
            Sub_CountProcExchQty();
        
        }
        /// <summary>
        /// This works out each routing step's handover quantity (HQtyCol). The first row takes the
        /// card quantity. Each later row takes the row above multiplied by its own yield
        /// (HPassRateCol) in percent. With 1000 and yields 98 and 95 you get 980, then
        /// 980 × 95 / 100 = 931.
        /// </summary>
        private void Sub_CountProcExchQty()
        {
            

            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                // Rows whose process ID (HProcIDCol) is zero, such as the spare row at the end, are
                // skipped. The next row still reads from the row directly above it.
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HProcIDCol].Value) != 0)
                {
                    if (i == 0)
                    {
                        this.grdMain.Rows[i].Cells[HQtyCol].Value = txtHQty.Text;
                    }
                    else
                    {
                        this.grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(ClsPub.isSingle(this.grdMain.Rows[i - 1].Cells[HQtyCol].Value) * ClsPub.isSingle(this.grdMain.Rows[i].Cells[HPassRateCol].Value) / 100f, 0);//良率变化引发交接数变化
                    }

                }
            }
        }
        /// <summary>
        /// Runs the same chain as Sub_CountProcExchQty whenever the card quantity text changes, so
        /// every step is re-derived. The first row takes the raw text rather than a formatted
        /// number.
        /// </summary>
        private void txtHQty_TextChanged(object sender, EventArgs e)
        {
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HProcIDCol].Value) != 0)
                {
                    if (i == 0)
                    {
                        this.grdMain.Rows[i].Cells[HQtyCol].Value = txtHQty.Text;
                    }
                    else
                    {
                        this.grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(ClsPub.isSingle(this.grdMain.Rows[i - 1].Cells[HQtyCol].Value) * ClsPub.isSingle(this.grdMain.Rows[i].Cells[HPassRateCol].Value) / 100f, 0);//良率变化引发交接数变化
                    }
                }
            }
        }


        /// <summary>
        /// Picks a material for the second material box. The ID goes into the Tag right after
        /// selection and before the lookup, so it stays set even when GetInfoByID fails and the
        /// text fields are cleared.
        /// </summary>
        private void cmdHMaterID2_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Material_View ofrm = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Unit_View oView = new DAL.ClsIF_Unit_View();
            if (ofrm.RefreshView())
            {
                this.txtHMaterID2.Tag = ofrm.omodel.HItemID.ToString();
                if (ofrm.GetInfoByID(ofrm.omodel.HItemID))
                {
                    this.txtHMaterID2.Text = ofrm.omodel.HName;
                    this.txtHMaterNumber2.Text = ofrm.omodel.HNumber;
                    this.txtHModel2.Text = ofrm.omodel.HModel;
                    // The unit follows the material's HUnitID. If that unit cannot be found, the
                    // unit texts clear but the unit Tag keeps its old value.
                    if (oView.GetInfoByID(ofrm.omodel.HUnitID))
                    {
                        this.txtHUnitID.Tag = oView.omodel.HItemID.ToString();
                        this.txtHUnitID.Text = oView.omodel.HName;
                        this.txtHUnitNumber.Text = oView.omodel.HNumber;
                    }
                    else
                    {
                        this.txtHUnitID.Text = "";
                        this.txtHUnitNumber.Text = "";
                    }
                }
                else
                {
                    this.txtHMaterID2.Text = "";
                    this.txtHMaterNumber2.Text = "";
                    this.txtHModel2.Text = "";
                    this.txtHUnitID.Text = "";
                    this.txtHUnitNumber.Text = "";
                }
            }
            else
            {
                // When the picker is cancelled only the material texts clear; the Tags and unit
                // fields keep their values.
                this.txtHMaterID2.Text = "";
                this.txtHMaterNumber2.Text = "";
                this.txtHModel2.Text = "";
            }
        }

        private void yc_Click_1(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide ofrm = new BLL.Gy_GridView_Hide();
            ofrm.KeyItem = this.Name;
            ofrm.oGrd = this.grdMain;
            ofrm.ShowDialog();
            ClsPub.HideGridView(this.grdMain, this.Name, ClsPub.AppPath);
        }



        private void Sc_ProcessExchangeBill_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifiers must equal Control exactly, so Ctrl+S saves but Ctrl+Shift+S does not.
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.S)
            {
                Sub_SaveBill();
            }

        }

        private void cmdWorkType_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Text made only of spaces is reset to empty with Tag "0". Otherwise the quantity chain is
        /// rebuilt from this box, and unlike txtHQty_TextChanged, no row is skipped by process ID.
        /// </summary>
        private void txtHprocExQty_TextChanged(object sender, EventArgs e)
        {
            if (txtHprocExQty.Text.Trim() == "")
            {
                // Setting Text to empty raises this handler once more; the second pass finds an
                // empty string and only sets the Tag again.
                txtHprocExQty.Text = "";
                txtHprocExQty.Tag = "0";
            }
            else
            {
                for (int i = 0; i <= grdMain.RowCount - 1; i++)
                {
                    if (i == 0)
                    {
                        this.grdMain.Rows[i].Cells[HQtyCol].Value = this.txtHprocExQty.Text;
                    }
                    else
                    {
                        this.grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(ClsPub.isSingle(this.grdMain.Rows[i - 1].Cells[HQtyCol].Value) * ClsPub.isSingle(this.grdMain.Rows[i].Cells[HPassRateCol].Value) / 100f, 0);//良率变化引发交接数变化
                    }
                }
            }
        }

        private void txtHPlanQty_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cancelling the picker clears only the text. The blank-text check in
        /// txtEquipMentID_TextChanged is what empties the Tag.
        /// </summary>
        private void cmdEquipMentID_Click(object sender, EventArgs e)
        {
            DAL.ClsGy_EquipMent_View ofrm = new DAL.ClsGy_EquipMent_View();
            if (ofrm.RefreshView())
            {
                this.txtHEquipMentID.Text = ofrm.oModel.HName;
                this.txtHEquipMentID.Tag = ofrm.oModel.HItemID.ToString();
            }
            else
                this.txtHEquipMentID.Text = "";
        }

        private void txtEquipMentID_TextChanged(object sender, EventArgs e)
        {
            // A blank or spaces-only equipment text always drops the stored ID. Here the ID is
            // cleared to an empty string, whereas the quantity box uses "0".
            if (txtHEquipMentID.Text.Trim() == "")
            {
                txtHEquipMentID.Tag = "";
            }
        }

        private void 隐藏列设置ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide ofrm = new BLL.Gy_GridView_Hide();
            ofrm.KeyItem = this.Name;
            ofrm.oGrd = this.grdMain;
            ofrm.ShowDialog();
            ClsPub.HideGridView(this.grdMain, this.Name, ClsPub.AppPath);
        }

        /// <summary>
        /// Designer components are released only on an explicit dispose; after that the base form
        /// disposes the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
    
  
    
}
