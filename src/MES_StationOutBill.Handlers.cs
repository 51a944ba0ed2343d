/*
 * Event handlers for the station out-bill form. Picker buttons and Enter-key lookups fill each
 * code/ID/name group of text boxes for employees and sources. The audit and reverse-audit buttons
 * reload the saved bill through ClsSc_StationOutBill and check its HChecker before they change its
 * state. A scanned flow-card number is looked up in a database view and copied onto the form. Two
 * print paths each load a report template into the shared Report field and hook callbacks that
 * fill its header fields and its body rows from the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Threading;

using SQLHelper;
using Pub_Class;
using DAL;
using BLL;
using DBUtility;

namespace WorkM
{
    public partial class MES_StationOutBill : Form
    {
        /// <summary>
        /// Enter resolves the typed employee number through GetInfoByNumber. On a match the box is
        /// rewritten to the stored number, Tag gets the item ID and focus jumps to cmdOK. A miss or
        /// a blank entry clears the number and name and sets Tag to 0. Here Tag receives HItemID as
        /// returned, while the picker buttons store its string form, so code that reads Tag has to
        /// accept either.
        /// </summary>
        private void txtHEmpID5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (ClsPub.isStrNull(this.txtHEmpID5.Text) != "")
                {
                    ClsGy_Employee_View o = new ClsGy_Employee_View();
                    if (o.GetInfoByNumber(ClsPub.isStrNull(this.txtHEmpID5.Text)) == true)
                    {
                        this.txtHEmpID5.Text = o.omodel.HNumber;
                        this.txtHEmpID5.Tag = o.omodel.HItemID;

                        this.txtHEmpName5.Text = o.omodel.HName;
                        this.cmdOK.Focus();
                    }
                    else
                    {
                        this.txtHEmpID5.Text = "";
                        this.txtHEmpID5.Tag = 0;
                        this.txtHEmpName5.Text = "";
                    }
                }
                else
                {
                    this.txtHEmpID5.Text = "";
                    this.txtHEmpID5.Tag = 0;
                    this.txtHEmpName5.Text = "";
                }
            }
        }

        /// <summary>
        /// Opens the employee picker through RefreshView. On confirm it fills the number, the ID as
        /// a string in Tag, and the name. On cancel only the number text is blanked, so Tag and the
        /// name keep their earlier values.
        /// </summary>
        private void cmdHEmpID2_Click(object sender, EventArgs e)
        {
            ClsGy_Employee_View o = new ClsGy_Employee_View();
            if (o.RefreshView() == true)
            {
                this.txtHEmpID2.Text = o.oModel.HNumber;
                this.txtHEmpID2.Tag = o.oModel.HItemID.ToString();

                this.txtHEmpName2.Text = o.oModel.HName;
            }
            else
            {
                this.txtHEmpID2.Text = "";
            }
        }
        /// <summary>
        /// Same picker flow as cmdHEmpID2_Click, writing to the third employee group.
        /// </summary>
        private void cmdHEmpID3_Click(object sender, EventArgs e)
        {
            ClsGy_Employee_View o = new ClsGy_Employee_View();
            if (o.RefreshView() == true)
            {
                this.txtHEmpID3.Text = o.oModel.HNumber;
                this.txtHEmpID3.Tag = o.oModel.HItemID.ToString();

                this.txtHEmpName3.Text = o.oModel.HName;
            }
            else
            {
                this.txtHEmpID3.Text = "";
            }
        }
        /// <summary>
        /// Same picker flow, writing to the fourth employee group.
        /// </summary>
        private void cmdHEmpID4_Click(object sender, EventArgs e)
        {
            ClsGy_Employee_View o = new ClsGy_Employee_View();
            if (o.RefreshView() == true)
            {
                this.txtHEmpID4.Text = o.oModel.HNumber;
                this.txtHEmpID4.Tag = o.oModel.HItemID.ToString();

                this.txtHEmpName4.Text = o.oModel.HName;
            }
            else
            {
                this.txtHEmpID4.Text = "";
            }
        }
        /// <summary>
        /// Same picker flow, writing to the fifth employee group, which txtHEmpID5_KeyDown also
        /// fills by typed number.
        /// </summary>
        private void cmdHEmpID5_Click(object sender, EventArgs e)
        {
            ClsGy_Employee_View o = new ClsGy_Employee_View();
            if (o.RefreshView() == true)
            {
                this.txtHEmpID5.Text = o.oModel.HNumber;
                this.txtHEmpID5.Tag = o.oModel.HItemID.ToString();

                this.txtHEmpName5.Text = o.oModel.HName;
            }
            else
            {
                this.txtHEmpID5.Text = "";
            }
        }
        private void cmdDelBill_Click(object sender, EventArgs e)
        {

        }

        #region 系统按钮
        /// <summary>
        /// F12 opens the Sc_ProcExchBilltransRelationQty dialog modally, passing lngBillKey as its
        /// keyitem.
        /// </summary>
        private void MES_StationOutBill_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F12)
            {
                Sc_ProcExchBilltransRelationQty  f = new Sc_ProcExchBilltransRelationQty ();
                f.keyitem = lngBillKey;
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Audits the current bill. A bill whose HInterID is still 0 has not been saved and is
        /// refused. Otherwise the bill is reloaded from storage so the already-audited check uses
        /// the stored HChecker rather than what the form shows, and only then is CheckBill called.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            long ll_HInterID = 0;
            ll_HInterID = BillOld.omodel.HInterID;
            if (ll_HInterID == 0)
            {
                MessageBox.Show("单据未保存，不能审核");
                return;
            }

            ClsSc_StationOutBill o = new ClsSc_StationOutBill();
            // ShowBill and CheckBill report failure text through the shared ClsPub.sExeReturnInfo
            // passed by ref, which is why each failure message appends that field right after the
            // call.
            if (o.ShowBill(ll_HInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                // A non-blank HChecker means someone has already audited the bill, so a second
                // audit stops here.
                if (o.omodel.HChecker.Trim() != "")
                {
                    MessageBox.Show("单据已审核!不能再次审核", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

            if (o.CheckBill(ll_HInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                MessageBox.Show("审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// Reverses an audit, mirroring button1_Click. The saved bill is reloaded and AbandonCheck
        /// runs only when the stored HChecker is non-blank, meaning the bill is currently audited.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            long ll_HInterID = 0;
            ll_HInterID = BillOld.omodel.HInterID;
            if (ll_HInterID == 0)
            {
                MessageBox.Show("单据未保存，不能反审核");
                return;
            }

            ClsSc_StationOutBill o = new ClsSc_StationOutBill();
            if (o.ShowBill(ll_HInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                if (o.omodel.HChecker.Trim() == "")
                {
                    MessageBox.Show("单据未审核!不需要反审核!", "提示");
                    return;
                }
            }
            else
            {
                MessageBox.Show("单据不存在!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

            // The reason for a failed reverse audit arrives in ClsPub.sExeReturnInfo through the
            // ref argument.
            if (o.AbandonCheck(ll_HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核成功!", "提示");
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }


        #endregion

        private void txtHWWWorkOrderBillNo_KeyDown(object sender, KeyEventArgs e)
        {
       
        }

        /// <summary>
        /// Enter in this quantity box moves focus straight to the OK button.
        /// </summary>
        private void txtHDSQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.cmdOK.Focus();
            }
        }

        /// <summary>
        /// Recomputes the derived total on every quantity edit. The quantity is read with isLong
        /// and the per-unit value with isDoule, and the product is passed to isDoule with 4.
        /// Example: quantity "12" and per-unit "2.5" give 30 before that formatting.
        /// </summary>
        private void txtHQty_TextChanged(object sender, EventArgs e)
        {
            this.txtHChongQty.Text = ClsPub.isDoule(ClsPub.isLong(this.txtHQty.Text) * ClsPub.isDoule(this.txtHUnitChongQty.Text), 4);
        }

        /// <summary>
        /// Enter looks up a flow-card number and loads it into the form. A blank entry only shows a
        /// warning.
        /// </summary>
        private void txtHBarCode_KeyDown(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                if (this.txtHBarCode.Text.Trim() == "")
                {
                    MessageBox.Show("工序流转卡卡号，不能为空！");
                }
                else
                {
                    string ls_BarCode = "";
                    ls_BarCode = this.txtHBarCode.Text.Trim();

                    //判断是否有#
                    if (string.Compare(ls_BarCode, "#") > 0)
                    {
                        // Only the text before the first '#' is kept as the card number, for
                        // example "ABC#3" becomes "ABC". Without a '#', element 0 is the whole
                        // string.
                        string[] ls_Parts = ls_BarCode.Split('#');
                        ls_BarCode = ls_Parts[0];
                    }

                    DataSet ds;
                    ClsCN cn = new ClsCN();
                    // Single quotes are doubled so the card number stays one SQL string literal.
                    // "top 1" limits the result to at most one row, so the loop below runs no more
                    // than once.
                    ds = cn.RunProcReturn("select top 1 * from h_v_Sc_ProcessExchangeBillList  where 单据号= '" + ls_BarCode.Replace("'", "''") + "'", "h_v_Sc_ProcessExchangeBillList");
                    // A null DataSet or an empty first table both count as "not found". The
                    // process-exchange bill number is cleared so no stale card stays on the form.
                    if (ds == null || ds.Tables[0].Rows.Count == 0)
                    {
                        this.txtHProcExchBillNo.Text = "";
                        MessageBox.Show("未查询到流转卡信息！");
                    }
                    else
                    {
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            // 参数：数据集，行号
                            Sub_WriteInForm_SM(ds.Tables[0], i);
                        }
                        // After a successful load, focus moves to the process number and both card
                        // inputs are disabled, so the loaded card cannot be replaced by scanning
                        // or typing again.
                        this.txtHProcNo.Focus();
                        this.txtHProcExchBillNo.Enabled = false;
                        this.txtHBarCode.Enabled = false;
                    }
                }
            }
        }

        private void splitContainer1_Panel2_Paint(object sender, PaintEventArgs e)
        {

        }
        #region 打印程序代码
        /// <summary>
        /// Lets the user choose a template for this module (ModName/ModCaption) in Gy_OpenTmp. Only
        /// an OK result builds the report and opens the preview. Thread.Sleep then blocks the UI
        /// thread for one second after PrintPreview returns.
        /// </summary>
        private void cmdHPrint_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp of = new Gy_OpenTmp();
            of.sBillName = ModName;
            of.sBillModel = ModCaption;
            of.ShowDialog();
            if (of.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(of.sOpenTmp);


                this.Report.PrintPreview(false);
                Thread.Sleep(1000);
            }
        }
        /// <summary>
        /// Header callback: copies the material code, name and model from the form into the
        /// template fields of the same names. Any exception is shown as a message box instead of
        /// being thrown back into the report engine.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            try
            {
                this.Report.FieldByName("物料代码").AsString = ClsPub.isStrNull(this.txtHMaterID.Text);
                this.Report.FieldByName("物料名称").AsString = ClsPub.isStrNull(this.txtHMaterName.Text);
                this.Report.FieldByName("规格型号").AsString = ClsPub.isStrNull(this.txtHMaterModel.Text);
               
            }
            catch (Exception ee)
            {
                MessageBox.Show("打印失败!表头：" + ee.Message);
            }
        }
        /// <summary>
        /// Shared by both print paths. Each Sub_SetReport* call replaces it with a new instance, so
        /// the callbacks attached there belong only to the report currently being previewed.
        /// </summary>
        private gregn6Lib.GridppReport Report;
        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new gregn6Lib.GridppReport();
            // Templates are read from the PrintTmp folder under ClsPub.AppPath, named after the
            // chosen template plus ".grf".
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReportCusCard(string sOpenTmp)
        {
            // Same loading as Sub_SetReport, but it attaches the CusCard callbacks so the batch
            // print path can fill its fields independently.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecordCusCard);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTableCusCard);
        }

        /// <summary>
        /// Body callback: hands the report, the grdSub grid, a new empty DataTable and 0 to
        /// BLL.Utility.FillRecordToReport_Sel, which supplies the detail rows. Errors are reported
        /// as body ("表体") print failures.
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                BLL.Utility.FillRecordToReport_Sel(this.Report, this.grdSub, dt, 0);
            }
            catch (Exception ee)
            {
                MessageBox.Show("打印失败!表体：" + ee.Message);
            }
        }

        #endregion
        //批次条码打印
        #region 批次打印程序代码 
        private void cmdHPrintCusCard_Click(object sender, EventArgs e)
        {
            // Batch-label print: the same template choice and preview as cmdHPrint_Click, but the
            // report is built through Sub_SetReportCusCard.
            Gy_OpenTmp of = new Gy_OpenTmp();
            of.sBillName = ModName;
            of.sBillModel = ModCaption;
            of.ShowDialog();
            if (of.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReportCusCard(of.sOpenTmp);


                this.Report.PrintPreview(false);
                Thread.Sleep(1000);
            }
        }
        /// <summary>
        /// Header callback for the batch print. It currently writes the same three material fields
        /// as ReportBeforePostRecord.
        /// </summary>
        private void ReportBeforePostRecordCusCard()
        {
            try
            {
                this.Report.FieldByName("物料代码").AsString = ClsPub.isStrNull(this.txtHMaterID.Text);
                this.Report.FieldByName("物料名称").AsString = ClsPub.isStrNull(this.txtHMaterName.Text);
                this.Report.FieldByName("规格型号").AsString = ClsPub.isStrNull(this.txtHMaterModel.Text);
               
            }
            catch (Exception ee)
            {
                MessageBox.Show("打印失败!表头：" + ee.Message);
            }
        }
        /// <summary>
        /// Body callback for the batch print, filling rows from grdSub the same way as
        /// ReportFetchRecordByDataTable.
        /// </summary>
        private void ReportFetchRecordByDataTableCusCard()
        {
            try
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                BLL.Utility.FillRecordToReport_Sel(this.Report, this.grdSub, dt, 0);
            }
            catch (Exception ee)
            {
                MessageBox.Show("打印失败!表体：" + ee.Message);
            }
        }
        #endregion
        private void label39_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clearing the QC checker code also resets Tag to 0 and blanks the name, so no earlier ID
        /// stays attached to an empty code.
        /// </summary>
        private void txtHQCCheckID_TextChanged(object sender, EventArgs e)
        {
            if(this.txtHQCCheckID.Text.Trim() == "")
            {
                this.txtHQCCheckID.Tag = 0;
                this.txtHQCCheckName.Text = "";
            }
        }

        /// <summary>
        /// Enter lookup for the QC checker, working like txtHEmpID5_KeyDown except that focus stays
        /// in this box after a match.
        /// </summary>
        private void txtHQCCheckID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (ClsPub.isStrNull(this.txtHQCCheckID.Text) != "")
                {
                    ClsGy_Employee_View o = new ClsGy_Employee_View();
                    if (o.GetInfoByNumber(ClsPub.isStrNull(this.txtHQCCheckID.Text)) == true)
                    {
                        this.txtHQCCheckID.Text = o.omodel.HNumber;
                        this.txtHQCCheckID.Tag = o.omodel.HItemID;

                        this.txtHQCCheckName.Text = o.omodel.HName;
                    }
                    else
                    {
                        this.txtHQCCheckID.Text = "";
                        this.txtHQCCheckID.Tag = 0;
                        this.txtHQCCheckName.Text = "";
                    }
                }
                else
                {
                    this.txtHQCCheckID.Text = "";
                    this.txtHQCCheckID.Tag = 0;
                    this.txtHQCCheckName.Text = "";
                }
            }
        }

        /// <summary>
        /// QC checker picker. On cancel only the code text is cleared; the TextChanged handler
        /// above then resets Tag and the name.
        /// </summary>
        private void cmdHQCCheckID_Click(object sender, EventArgs e)
        {
            ClsGy_Employee_View o = new ClsGy_Employee_View();
            if (o.RefreshView() == true)
            {
                this.txtHQCCheckID.Text = o.oModel.HNumber;
                this.txtHQCCheckID.Tag = o.oModel.HItemID.ToString();

                this.txtHQCCheckName.Text = o.oModel.HName;
            }
            else
            {
                this.txtHQCCheckID.Text = "";
            }
        }

        /// <summary>
        /// Source picker for group 2. On confirm it stores the number, the ID as a string in Tag,
        /// and the name.
        /// </summary>
        private void cmdHSourceID2_Click(object sender, EventArgs e)
        {
            ClsGy_Source_View o = new ClsGy_Source_View();
            if (o.RefreshView() == true)
            {
                this.txtHSourceID2.Text = o.oModel.HNumber;
                this.txtHSourceID2.Tag = o.oModel.HItemID.ToString();

                this.txtHSourceName2.Text = o.oModel.HName;
            }
            else
            {
                // A cancelled source pick clears the number, its ID and the name.
                this.txtHSourceID2.Text = "";
                this.txtHSourceID2.Tag = "0";
                this.txtHSourceName2.Text = "";
            }
        }

        /// <summary>
        /// Same source picker flow for group 3, including the full clear on cancel.
        /// </summary>
        private void cmdHSourceID3_Click(object sender, EventArgs e)
        {
            ClsGy_Source_View o = new ClsGy_Source_View();
            if (o.RefreshView() == true)
            {
                this.txtHSourceID3.Text = o.oModel.HNumber;
                this.txtHSourceID3.Tag = o.oModel.HItemID.ToString();

                this.txtHSourceName3.Text = o.oModel.HName;
            }
            else
            {
                this.txtHSourceID3.Text = "";
                this.txtHSourceID3.Tag = "0";
                this.txtHSourceName3.Text = "";
            }
        }

        /// <summary>
        /// Same source picker flow for group 4.
        /// </summary>
        private void cmdHSourceID4_Click(object sender, EventArgs e)
        {
            ClsGy_Source_View o = new ClsGy_Source_View();
            if (o.RefreshView() == true)
            {
                this.txtHSourceID4.Text = o.oModel.HNumber;
                this.txtHSourceID4.Tag = o.oModel.HItemID.ToString();

                this.txtHSourceName4.Text = o.oModel.HName;
            }
            else
            {
                this.txtHSourceID4.Text = "";
                this.txtHSourceID4.Tag = "0";
                this.txtHSourceName4.Text = "";
            }
        }
        /// <summary>
        /// Same source picker flow for group 5.
        /// </summary>
        private void cmdHSourceID5_Click(object sender, EventArgs e)
        {
            ClsGy_Source_View o = new ClsGy_Source_View();
            if (o.RefreshView() == true)
            {
                this.txtHSourceID5.Text = o.oModel.HNumber;
                this.txtHSourceID5.Tag = o.oModel.HItemID.ToString();

                this.txtHSourceName5.Text = o.oModel.HName;
            }
            else
            {
                this.txtHSourceID5.Text = "";
                this.txtHSourceID5.Tag = "0";
                this.txtHSourceName5.Text = "";
            }
        }


        /// <summary>
        /// Limits quantity typing to digits and control keys through VailInt.
        /// </summary>
        private void txtHQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            VailInt(sender, e); 
        }
        /// <summary>
        /// Any key that is neither a number, punctuation nor a control character is rejected. The
        /// else branch then also rejects punctuation, so only char.IsNumber characters and control
        /// keys such as Backspace get through. '.' and '-' are punctuation, so decimals and
        /// negative values cannot be typed.
        /// </summary>
        public void VailInt(object sender, KeyPressEventArgs e)
        {
            if ((!char.IsNumber(e.KeyChar)) && (!char.IsPunctuation(e.KeyChar)) && (!char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
            else if (char.IsPunctuation(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Waste quantity uses the same whole-number key filter as the quantity box.
        /// </summary>
        private void txtHWasterQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            VailInt(sender, e);
        }

        /// <summary>
        /// The new-bill button starts a fresh bill through Sub_AddBill.
        /// </summary>
        private void cmdXZ_Click(object sender, EventArgs e)
        {
            Sub_AddBill();
        }

        private void label26_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Releases the designer's component container only when disposing is true and it exists,
        /// then lets the Form base class dispose itself.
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
