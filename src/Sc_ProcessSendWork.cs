/*
 * Provides a Windows Forms editor for process dispatch bills, with a header in gbUp and dispatch
 * rows in grdMain whose totals show in grdSum through oSumGrid. BillOld holds the bill as stored
 * and is used by navigation, display, check, close and cancel, while BillNew is rebuilt from the
 * controls on every save. BillStatus (Browse, Add or Edit) is the shared state: Sub_OperStatus
 * turns it, plus the stamp labels, into enabled buttons and editable controls. timer1 fires once
 * after Load and either shows BillOld or starts a new bill. Rows can come from selected process
 * plan lines, be split by copying, or be spread over resources by Sub_SetSource from a stored
 * procedure's free capacity. Printing loads a chosen template and feeds it the header and grid
 * rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DBUtility;
using Pub_Class;
using DAL;
using Model;
using BLL;
using SQLHelper;
using System.Collections.Generic;

namespace WorkM
{
    public partial class Sc_ProcessSendWork : Form
    {
        /// <summary>
        /// Passed as sBillName to the print template chooser in both the preview and print
        /// handlers.
        /// </summary>
        public string ModName = "3712";
        /// <summary>
        /// Becomes the form title and lblCaption text at Load, and is passed to the template
        /// chooser as sBillModel.
        /// </summary>
        public string ModCaption = "工序派工单";
        /// <summary>
        /// Copied into txtHInnerBillNo each time Sub_AddBill starts a new bill, so it must be set
        /// before the first timer tick to appear on the first new bill.
        /// </summary>
        public string HInnerBillNo = "";

        //-----------------------------------
        public DAL.ClsSc_ProcessSendWork BillNew = new DAL.ClsSc_ProcessSendWork();
        /// <summary>
        /// The bill as loaded from storage; omodel.HInterID identifies the record that show, edit,
        /// delete, check, close and cancel act on. The navigation calls load into it in place.
        /// </summary>
        public DAL.ClsSc_ProcessSendWork BillOld = new DAL.ClsSc_ProcessSendWork();
        //-----------------------------------
        //跳转列
        public const short HTagCol = 0;
        /// <summary>
        /// Given to oSumGrid.NoCol at Load as the row number column.
        /// </summary>
        public const short HSnoCol = 1;
        /// <summary>
        /// Hidden ID column. A row counts as filled only when this is nonzero, both in IsNullRow
        /// and in the save loop, so a row without a process is dropped on save.
        /// </summary>
        public const short HProcIDCol = 2;
        public const short HProcNumberCol = 3;
        public const short HProcNameCol = 4;
        public const short HGroupIDCol = 5;
        public const short HGroupNumberCol = 6;
        public const short HGroupNameCol = 7;
        public const short HSourceIDCol = 8;
        public const short HSourceNumberCol = 9;
        public const short HSourceNameCol = 10;
        public const short HWorkerIDCol = 11;
        public const short HWorkerNumberCol = 12;
        public const short HWorkerNameCol = 13;
        /// <summary>
        /// Dispatch quantity; summed into grdSum together with HPlanTimesCol and rounded by
        /// RowCount to the decimals in HQtyDecimalCol.
        /// </summary>
        public const short HQtyCol = 14;
        public const short HPlanBeginDateCol = 15;
        public const short HPlanEndDateCol = 16;
        public const short HPlanTimesCol = 17;
        public const short HSeOrderInterIDCol = 18;
        public const short HSeOrderEntryIDCol = 19;
        public const short HSeOrderBillNoCol = 20;
        public const short HICMOBillNoCol = 21;
        public const short HICMOInterIDCol = 22;
        public const short HProcPlanInterIDCol = 23;
        public const short HProcPlanEntryIDCol = 24;
        public const short HProcPlanBillNoCol = 25;
        public const short HRemarkCol = 26;
        public const short HCloseManCol = 27;
        public const short HCloseTypeCol = 28;
        public const short HSourceInterIDCol = 29;
        public const short HSourceEntryIDCol = 30;
        public const short HSourceBillNoCol = 31;
        public const short HSourceBillTypeCol = 32;
        public const short HRelationQtyCol = 33;
        public const short HRelationMoneyCol = 34;
        /// <summary>
        /// Hidden; filled from the process plan view and read by RowCount as the number of decimals
        /// for HQtyCol.
        /// </summary>
        public const short HQtyDecimalCol = 35;
        /// <summary>
        /// Hidden; filled from the process plan view in Sub_WriteInForm.
        /// </summary>
        public const short HPriceDecimalCol = 36;
        //------------------------
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// Set to true after a successful check, uncheck, close, reopen, cancel, restore or save.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Read by Sub_OperStatus to choose Browse, Add or Edit button and control states; also
        /// decides whether the save adds or modifies.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID;
        /// <summary>
        /// True only in Add and Edit. It gates Sub_GridKey, the cell leave and row change handlers,
        /// and is passed to AllowEdit before a cell enters edit mode.
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// Used only by SetSumWorkTimes to read the product capacity for a material and process.
        /// </summary>
        private DAL.ClsSc_ICMOSortBill oMain = new DAL.ClsSc_ICMOSortBill();
        //------------------------
        private System.Windows.Forms.DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Recreated by Sub_SetReport for each preview or print, so event handlers are attached to
        /// a fresh report every time.
        /// </summary>
        private grproLib.GridppReport Report;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton yl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton xz;
        private System.Windows.Forms.ToolStripButton xg;
        private System.Windows.Forms.ToolStripButton sc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton bc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton fq;
        private System.Windows.Forms.ToolStripButton sh;
        private System.Windows.Forms.ToolStripButton qsh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton sz;
        private System.Windows.Forms.ToolStripButton syz;
        private System.Windows.Forms.ToolStripButton xyz;
        private System.Windows.Forms.ToolStripButton mz;
        private System.Windows.Forms.Label lblCaption;

        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label txtHMaker;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label txtHUpDateDate;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label txtHUpDater;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label txtHCloseDate;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label txtHCloseMan;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label txtHCheckDate;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label txtHChecker;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label txtHMakeDate;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label txtHDeleteDate;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label txtHDeleteMan;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton AddRow;
        private System.Windows.Forms.ToolStripButton DelRow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton fz;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.DataGridView grdSum;
        private System.Windows.Forms.DataGridView grdPrint;
        private System.Windows.Forms.Label txtHBackDate;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label txtHBacker;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.GroupBox gbUp;//Master表单
        private System.Windows.Forms.Button cmdHUnitID;
        private System.Windows.Forms.TextBox txtHMaterModel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtHUnitNumber;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox txtHUnitID;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox txtHICMOBillNo;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txtHExplanation;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtHBatchNo;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtHProcPlanBillNo;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtHPlanQty;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtHGroupNumber;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtHDeptNumber;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHMaterNumber;
        private System.Windows.Forms.Button cmdHMaterID;
        private System.Windows.Forms.Button cmdHGroupID;
        private System.Windows.Forms.Button cmdHDeptID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtHGroupID;
        private System.Windows.Forms.TextBox txtHInnerBillNo;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtHRemark;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtHMaterID;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker dtpHDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHBillNo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtHDeptID;
        private System.Windows.Forms.DateTimePicker dtpHPlanEndDate;
        private System.Windows.Forms.DateTimePicker dtpHPlanBeginDate;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txtHRoutingInterNumber;
        private System.Windows.Forms.Button cmdHRoutingInterID;
        private System.Windows.Forms.TextBox txtHRoutingInterID;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txtHProcNumber;
        private System.Windows.Forms.Button cmdHProcID;
        private System.Windows.Forms.TextBox txtHProcID;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtHSeOrderBillNo;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtHSeOrderEntryID;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox txtHSeOrderInterID;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button cmdHProcPlanBillNo;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.TextBox txtHSumTimes;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ToolStripButton jh;
        private System.Windows.Forms.ToolStripButton cf;
        private System.Windows.Forms.ToolStripDropDownButton qt;
        private System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 反关闭ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripMenuItem 审核ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 反审核ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripMenuItem 作废ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 撤销作废ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 隐藏列设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton dy;

        public Sc_ProcessSendWork()
        {
            // Only builds the controls; data loading waits for Load and the first timer tick.
            InitializeComponent();
        }

        public void Sub_ClearBill()
        {
            // Resets the header controls inside gbUp in one call; the stamp labels below sit in
            // panel2 and are cleared one by one.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            // New bills show the current user as maker; Sub_ShowBill overwrites this with the
            // stored maker right after clearing.
            txtHMaker.Text = ClsPub.CurUserName;
            txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCheckDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            txtHBacker.Text = "";
            txtHBackDate.Text = "";
            //------------------清空单据时,需要这样做
            initGrid();
        }

        private void Sub_EditBill()
        {
            // Reloads the bill from storage before switching modes, so the checked test uses the
            // stored checker and not what the form currently shows.
            string sReturn = "";
            if (!(BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturn)))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // A checked bill stays in Browse; only bills with an empty checker can enter Edit.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // Sub_OperStatus enables gbUp and grid editing for Edit and disables navigation until
            // the bill is saved or abandoned.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number stays locked while editing an existing bill; only Add and copy
            // unlock it.
            txtHBillNo.Enabled = false;
        }

        private void Sub_DeleteBill()
        {
            string sReturn = "";
            // Same reload-then-test pattern as editing: the stored checker, not the label, decides
            // whether deletion is allowed.
            if (!(BillOld.ShowBill(BillOld.omodel.HInterID, ref sReturn)))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许审核", "提示");
                return;
            }
            // Nothing is deleted unless the user confirms with OK.
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (!(BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo)))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                else
                {
                    MessageBox.Show("删除成功", "提示");
                    //-----------------------
                    BillOld = new ClsSc_ProcessSendWork();
                    // txtHBillNo still shows the deleted bill's number, so next and previous are
                    // looked up relative to where the deleted bill was; with neither, the form is
                    // cleared.
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }
                    // Ends in Browse whichever branch ran, so the buttons match a displayed or
                    // empty bill.
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    Sub_OperStatus();
                }
            }
        }
        //----------------------------------
        //GRID快捷菜单
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores the current column layout of grdMain under this form's Name; mrlk restores
            // the default layout under the same key.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        private void AddRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.AddRow(oSumGrid);
        }
        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        private void grdMain_LeaveCell(object sender, EventArgs e)
        {
            oSumGrid.LeaveCell();
        }
        private void grdMain_RowColChange(object sender, EventArgs e)
        {
            if (!grdStatus)
            {
                return;
            }
            // Realigns grdSum with grdMain after the current cell moves; skipped in Browse because
            // grdStatus is false.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
                //----------如果检测数据没通过，不用在这里提示，检查时一定会提示的
            }
        }
        private void Sub_AbandonBill()
        {
            // Only Add and Edit have unsaved work; in Browse the button does nothing.
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Discarding goes back to the first stored bill, which also restores Browse;
                    // if no bill exists Sub_First opens a new one instead.
                    Sub_First();
                }
            }
        }
        private void Sc_ProcessSendWork_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one pixel gray underline under each stamp label in panel2, using the label's
            // left edge, bottom edge and width. It draws through CreateGraphics on each form Paint
            // event.
            Graphics g1 = panel2.CreateGraphics();
            Pen myPen3 = new Pen(Color.Gray);
            myPen3.Width = 1;
            g1.DrawLine(myPen3, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height),
               new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g1.DrawLine(myPen3, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height),
               new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g1.DrawLine(myPen3, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height),
               new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g1.DrawLine(myPen3, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height),
               new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g1.DrawLine(myPen3, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height),
               new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g1.DrawLine(myPen3, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height),
               new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g1.DrawLine(myPen3, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height),
               new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g1.DrawLine(myPen3, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height),
               new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g1.DrawLine(myPen3, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height),
               new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g1.DrawLine(myPen3, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height),
               new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
            g1.DrawLine(myPen3, new Point(txtHBacker.Left, txtHBacker.Top + txtHBacker.Height),
               new Point(txtHBacker.Left + txtHBacker.Width, txtHBacker.Top + txtHBacker.Height));
            g1.DrawLine(myPen3, new Point(txtHBackDate.Left, txtHBackDate.Top + txtHBackDate.Height),
               new Point(txtHBackDate.Left + txtHBackDate.Width, txtHBackDate.Top + txtHBackDate.Height));
        }
        private void Sub_ControlLocation()
        {
        }
        private void Sc_ProcessSendWork_Load(object sender, EventArgs e)
        {
            // The bill date starts as today; Sub_ShowBill replaces it with the stored date when a
            // bill is shown.
            dtpHDate.Value = DateTime.Today;
            //-----------------
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            //------------------
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        private void Sub_First()
        {
            // Browse is set before loading so the Sub_OperStatus call inside Sub_ShowBill applies
            // browse rules.
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            BillOld = new ClsSc_ProcessSendWork();
            // With no stored bill at all, the form opens a new bill instead of showing an empty
            // one.
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }

        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Looks up the bill before the number shown in txtHBillNo; when there is none the
            // displayed bill stays as it is.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Looks up the bill after the number shown in txtHBillNo; when there is none the
            // displayed bill stays as it is.
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Unlike Sub_First, an empty store leaves the form unchanged rather than opening a new
            // bill.
            BillOld = new ClsSc_ProcessSendWork();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        private void Sub_CheckBill()
        {
            // Sets the stored checker for BillOld's HInterID; on failure the reason comes back in
            // ClsPub.sExeReturnInfo and the labels are left alone.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                // Sub_OperStatus reads the checker label, not the model, so the label has to be
                // filled before it runs to switch to the checked buttons and picture.
                txtHChecker.Text = ClsPub.CurUserName;
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_AbandonCheck()
        {
            // On success both check stamps are cleared before Sub_OperStatus, which then
            // re-enables check, edit and delete.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHChecker.Text = "";
                txtHCheckDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_CloseBill()
        {
            // Closing fills the close labels; once a checker and a close man are both shown,
            // Sub_OperStatus disables check and uncheck and shows the closed picture.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = ClsPub.CurUserName;
                txtHCloseDate.Text = BillOld.omodel.HCloseDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_Cancel()
        {
            // Reopening clears the close labels so Sub_OperStatus falls back to the checked or
            // unchecked state.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHCloseMan.Text = "";
                txtHCloseDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_Cancelltion()
        {
            // A non-empty delete man label makes Sub_OperStatus disable edit, delete, save and
            // check and show the deleted picture, whatever the other stamps say.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = ClsPub.CurUserName;
                txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        private void Sub_AbandonCancelltion()
        {
            // Clearing the delete labels lifts that override on the next Sub_OperStatus call.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                txtHDeleteMan.Text = "";
                txtHDeleteDate.Text = "";
                Sub_OperStatus();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }
        //----------------------------BEGIN--------------------------
        private void xz_Click(object sender, EventArgs e)
        {
            // The toolbar handlers below only forward to the matching Sub_ routine; the qt menu
            // items near the end call the same routines.
            Sub_AddBill();
        }
        private void xg_Click(object sender, EventArgs e)
        {
            Sub_EditBill();
        }
        private void sc_Click(object sender, EventArgs e)
        {
            Sub_DeleteBill();
        }
        private void bc_Click(object sender, EventArgs e)
        {
            Sub_SaveBill();
        }
        private void fq_Click(object sender, EventArgs e)
        {
            Sub_AbandonBill();
        }
        private void sh_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }
        private void qsh_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
        }
        private void gb_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }
        private void hf_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }
        private void zf_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }
        private void zc_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }
        private void sz_Click(object sender, EventArgs e)
        {
            Sub_First();
        }
        private void syz_Click(object sender, EventArgs e)
        {
            Sub_Prev();
        }
        private void xyz_Click(object sender, EventArgs e)
        {
            Sub_Next();
        }
        private void mz_Click(object sender, EventArgs e)
        {
            Sub_Last();
        }
        private void tc_Click(object sender, EventArgs e)
        {
            // Closing the form triggers FormClosing, which saves the grid column layout.
            this.Close();
        }
        private void Sc_ProcessSendWork_Resize(object sender, EventArgs e)
        {
        }

        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Enabling or disabling gbUp switches all header inputs at once; the grid color only
            // signals the mode, since cell editing is gated by grdStatus.
            if (TextEnabled)
            {
                gbUp.Enabled = true;
                this.grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                gbUp.Enabled = false;
                this.grdMain.BackColor = ClsPub.ViewColor;
            }
        }

        private void Sub_CopyBill()
        {
            // Keeps the header and rows already on screen, switches to Add and gives them a new
            // bill number, so saving creates a separate record.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            // Numbers the copy with BillNew's BillType and lets the user edit that number before
            // saving.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = ClsPub.CurUserName;
            // The make date comes from the server; every other stamp is blanked because the copy
            // is not yet checked, closed or cancelled.
            txtHMakeDate.Text = ClsPub.GetServerDate(-1);
            txtHChecker.Text = "";
            txtHCloseDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            txtHBacker.Text = "";
            txtHBackDate.Text = "";
        }
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }


        private void timer1_Tick(object sender, EventArgs e)
        {
            // Disabled first so the load below runs only once, after Load has wired oSumGrid.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // Shows BillOld when the form starts in Browse; any other status opens a new bill.
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
            // Lines grdSum up with grdMain after the first fill.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Sc_ProcessSendWork_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            // The column layout is saved on every close, whatever the bill's state.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        //---------------------------END-----------------------------
        //------------------------------------------------
        /// <summary>
        /// Shows the bill held in BillOld as it is stored: header, stamps and the dispatch rows.
        /// </summary>
        public void Sub_ShowBill()
        {
            ClsK3_Department_View oDeptView = new ClsK3_Department_View();
            ClsGy_Group_View oGroupView = new ClsGy_Group_View();
            ClsK3_Material_View oMaterView = new ClsK3_Material_View();
            ClsK3_Unit_View oUnitView = new ClsK3_Unit_View();
            ClsGy_Process_View oView = new ClsGy_Process_View();
            ClsGy_Source_View oResourceView = new ClsGy_Source_View();
            ClsGy_Employee_View oWorkerView = new ClsGy_Employee_View();
            // Reloads header and rows from storage by HInterID; on failure it shows the returned
            // message and leaves the form as it was.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing first rebuilds the grid, so rows of the previously shown bill do not remain
            // below the new ones.
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            txtHProcPlanBillNo.Text = BillOld.omodel.HProcPlanBillNo;
            dtpHPlanBeginDate.Value = BillOld.omodel.HPlanBeginDate;
            dtpHPlanEndDate.Value = BillOld.omodel.HPlanEndDate;
            txtHBatchNo.Text = BillOld.omodel.HBatchNo;
            txtHSeOrderInterID.Tag = BillOld.omodel.HSeOrderInterID.ToString();
            txtHSeOrderInterID.Text = BillOld.omodel.HSeOrderInterID.ToString();
            txtHSeOrderEntryID.Tag = BillOld.omodel.HSeOrderEntryID.ToString();
            txtHSeOrderEntryID.Text = BillOld.omodel.HSeOrderEntryID.ToString();
            txtHSeOrderBillNo.Text = BillOld.omodel.HSeOrderBillNo;
            // Names come from the process master by ID and the Tag gets the master's ID, while the
            // code number comes from the stored bill. If the lookup fails, Text and Tag stay as
            // cleared.
            if (oView.GetInfoByID(BillOld.omodel.HProcID))
            {
                txtHProcID.Text = oView.oModel.HName;
                txtHProcID.Tag = oView.oModel.HItemID.ToString();
            }
            txtHProcNumber.Text = BillOld.omodel.HProcNumber;
            if (oDeptView.GetInfoByID(BillOld.omodel.HDeptID))
            {
                txtHDeptID.Text = oDeptView.oModel.HName;
                txtHDeptID.Tag = oDeptView.oModel.HItemID.ToString();
            }
            txtHDeptNumber.Text = BillOld.omodel.HDeptNumber;
            if (oGroupView.GetInfoByID(BillOld.omodel.HGroupID))
            {
                txtHGroupID.Text = oGroupView.oModel.HName;
                txtHGroupID.Tag = oGroupView.oModel.HItemID.ToString();
            }
            txtHGroupNumber.Text = BillOld.omodel.HGroupNumber;
            if (oMaterView.GetInfoByID(BillOld.omodel.HMaterID))
            {
                txtHMaterID.Text = oMaterView.omodel.HName;
                txtHMaterID.Tag = oMaterView.omodel.HItemID.ToString();
                txtHMaterModel.Text = oMaterView.omodel.HModel;
            }
            txtHMaterNumber.Text = BillOld.omodel.HMaterNumber;
            if (oUnitView.GetInfoByID(BillOld.omodel.HUnitID))
            {
                txtHUnitID.Text = oUnitView.omodel.HName;
                txtHUnitID.Tag = oUnitView.omodel.HItemID.ToString();
            }
            txtHUnitNumber.Text = BillOld.omodel.HUnitNumber;
            // Only the Tag carries the routing ID; the text box stays empty.
            txtHRoutingInterID.Tag = BillOld.omodel.HRoutingInterID.ToString();
            // Shown with the default ToString of the number; saving parses it back with isDoule.
            txtHPlanQty.Text = BillOld.omodel.HPlanQty.ToString();
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHMaker.Text = BillOld.omodel.HMaker;
            txtHMakeDate.Text = BillOld.omodel.HMakeDate;
            txtHChecker.Text = BillOld.omodel.HChecker;
            txtHCheckDate.Text = BillOld.omodel.HCheckDate;
            txtHCloseMan.Text = BillOld.omodel.HCloseMan;
            txtHCloseDate.Text = BillOld.omodel.HCloseDate;
            txtHDeleteMan.Text = BillOld.omodel.HDeleteMan;
            txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
            txtHUpDater.Text = BillOld.omodel.HUpDater;
            txtHUpDateDate.Text = BillOld.omodel.HUpDateDate;
            //表体
            int i = 0;
            // i is the grid row being filled. A row is added whenever i reaches the last existing
            // row, so one blank row always stays below the data: a grid built with 1 row and a
            // bill with 2 lines ends with 3 rows, the last one empty.
            foreach (ClsSc_ProcessSendWorkSub oDetailModel1 in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                // Marks the row as holding data; HTagCol is also the column passed to
                // FillRecordToReport when printing.
                this.grdMain.Rows[i].Cells[HTagCol].Value = "*";
                this.grdMain.Rows[i].Cells[HProcIDCol].Value = oDetailModel1.HProcID;
                this.grdMain.Rows[i].Cells[HProcNumberCol].Value = oDetailModel1.HProcNumber;
                // Names are looked up per row from the process, group, resource and employee
                // masters; a row whose ID is not found keeps an empty name cell.
                if (oView.GetInfoByID(oDetailModel1.HProcID))
                {
                    this.grdMain.Rows[i].Cells[HProcNameCol].Value = oView.oModel.HName;
                }
                this.grdMain.Rows[i].Cells[HGroupIDCol].Value = oDetailModel1.HGroupID;
                this.grdMain.Rows[i].Cells[HGroupNumberCol].Value = oDetailModel1.HGroupNumber;
                if (oGroupView.GetInfoByID(oDetailModel1.HGroupID))
                {
                    this.grdMain.Rows[i].Cells[HGroupNameCol].Value = oGroupView.oModel.HName;
                }
                this.grdMain.Rows[i].Cells[HSourceIDCol].Value = oDetailModel1.HSourceID;
                this.grdMain.Rows[i].Cells[HSourceNumberCol].Value = oDetailModel1.HSourceNumber;
                if (oResourceView.GetInfoByID(oDetailModel1.HSourceID))
                {
                    this.grdMain.Rows[i].Cells[HSourceNameCol].Value = oResourceView.oModel.HName;
                }
                this.grdMain.Rows[i].Cells[HWorkerIDCol].Value = oDetailModel1.HWorkerID;
                this.grdMain.Rows[i].Cells[HWorkerNumberCol].Value = oDetailModel1.HWorkerNumber;
                if (oWorkerView.GetInfoByID(oDetailModel1.HWorkerID))
                {
                    this.grdMain.Rows[i].Cells[HWorkerNameCol].Value = oWorkerView.oModel.HName;
                }
                this.grdMain.Rows[i].Cells[HQtyCol].Value = oDetailModel1.HQty;
                this.grdMain.Rows[i].Cells[HPlanBeginDateCol].Value = oDetailModel1.HPlanBeginDate;
                this.grdMain.Rows[i].Cells[HPlanEndDateCol].Value = oDetailModel1.HPlanEndDate;
                this.grdMain.Rows[i].Cells[HPlanTimesCol].Value = oDetailModel1.HPlanTimes;
                this.grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = oDetailModel1.HSeOrderInterID;
                this.grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = oDetailModel1.HSeOrderEntryID;
                this.grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = oDetailModel1.HSeOrderBillNo;
                this.grdMain.Rows[i].Cells[HICMOBillNoCol].Value = oDetailModel1.HICMOBillNo;
                this.grdMain.Rows[i].Cells[HICMOInterIDCol].Value = oDetailModel1.HICMOInterID;
                this.grdMain.Rows[i].Cells[HProcPlanInterIDCol].Value = oDetailModel1.HProcPlanInterID;
                this.grdMain.Rows[i].Cells[HProcPlanEntryIDCol].Value = oDetailModel1.HProcPlanEntryID;
                this.grdMain.Rows[i].Cells[HProcPlanBillNoCol].Value = oDetailModel1.HProcPlanBillNo;
                this.grdMain.Rows[i].Cells[HRemarkCol].Value = oDetailModel1.HRemark;
                this.grdMain.Rows[i].Cells[HCloseManCol].Value = oDetailModel1.HCloseMan;
                this.grdMain.Rows[i].Cells[HCloseTypeCol].Value = oDetailModel1.HCloseType;
                this.grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oDetailModel1.HSourceInterID;
                this.grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oDetailModel1.HSourceEntryID;
                this.grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oDetailModel1.HSourceBillNo;
                this.grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oDetailModel1.HSourceBillType;
                this.grdMain.Rows[i].Cells[HRelationQtyCol].Value = oDetailModel1.HRelationQty;
                this.grdMain.Rows[i].Cells[HRelationMoneyCol].Value = oDetailModel1.HRelationMoney;
                i++;
            }
            // Sums are recomputed after all rows are written, then Sub_OperStatus sets the buttons
            // from the stamp labels filled above.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }
        private void Sub_AddBill()
        {
            // Both bills start empty, so later actions on BillOld use the new, unsaved HInterID
            // and the save takes the Add path.
            BillNew = new ClsSc_ProcessSendWork();
            BillOld = new ClsSc_ProcessSendWork();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            // Status is set and buttons switched before clearing, so gbUp is already enabled when
            // the bill number box receives focus.
            Sub_OperStatus();
            Sub_ClearBill();
            // Proposes the next number for BillNew's bill type; txtHBillNo is unlocked and focused
            // so it can be changed before saving.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            //----------------------
            txtHInnerBillNo.Text = HInnerBillNo;
        }
        public void Sub_OperStatus()
        {
            // Decides button states from BillStatus and, in Browse, from the stamp labels rather
            // than from BillOld, so callers fill the labels before calling it.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Browse:
                    yl.Enabled = true;
                    xz.Enabled = true;
                    xg.Enabled = true;
                    sc.Enabled = true;
                    AddRow.Enabled = false;
                    DelRow.Enabled = false;
                    bc.Enabled = false;
                    fq.Enabled = false;
                    sz.Enabled = true;
                    syz.Enabled = true;
                    xyz.Enabled = true;
                    mz.Enabled = true;
                    tc.Enabled = true;
                    fz.Enabled = true;
                    cf.Enabled = false;
                    // Unchecked bills can be checked, edited and deleted whether or not a close
                    // man is shown; the closed picture is only reached for checked bills.
                    if (this.txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else if (this.txtHCloseMan.Text.Trim() == "" && this.txtHChecker.Text.Trim() != "")
                    {
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        // Checked and closed, for example checker set and close man set: no check,
                        // uncheck, edit or delete, and the closed picture is shown.
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // A cancelled bill overrides the states above, disabling editing, rows, saving
                    // and checking and showing the deleted picture.
                    if (this.txtHDeleteMan.Text.Trim() != "")
                    {
                        xg.Enabled = false;
                        sc.Enabled = false;
                        AddRow.Enabled = false;
                        DelRow.Enabled = false;
                        bc.Enabled = false;
                        fq.Enabled = false;
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Browse always locks the header and blocks grid key lookups and cell edits
                    // through grdStatus.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // Add and Edit set identical states: navigation, new, edit, delete and checking
                // are off; save, abandon, row buttons and split are on.
                case ClsPub.Enum_BillStatus.Add:
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    bc.Enabled = true;
                    fq.Enabled = true;
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;
                    cf.Enabled = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                case ClsPub.Enum_BillStatus.Edit:
                    yl.Enabled = false;
                    xz.Enabled = false;
                    xg.Enabled = false;
                    sc.Enabled = false;
                    AddRow.Enabled = true;
                    DelRow.Enabled = true;
                    bc.Enabled = true;
                    fq.Enabled = true;
                    sh.Enabled = false;
                    qsh.Enabled = false;
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;
                    cf.Enabled = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
            }
        }
        /// <summary>
        /// Checks run in order and stop at the first failure, which shows its own message. Each
        /// selection is judged by its Tag, which the TextChanged handlers reset to "0" when the
        /// name is cleared.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (ClsPub.isLong(txtHDeptID.Tag)== 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHMaterID.Tag) == 0)
            {
                MessageBox.Show("产品没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHUnitID.Tag) == 0)
            {
                MessageBox.Show("单位没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHProcID.Tag) == 0)
            {
                MessageBox.Show("工序没有选择！", "提示");
                return false;
            }
            // Passes the trimmed number, the current status and BillOld's HInterID along with it
            // to the duplicate number check.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus,BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }
            // At least one row must have a nonzero process ID; an all-blank grid is rejected.
            bool bExist = false;
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    bExist = true;
                    break;
                }
            }
            if (!bExist)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }

            return true;
        }
        private bool Sub_SaveBill()
        {
            ClsSc_ProcessSendWorkSub oDetailModel = new ClsSc_ProcessSendWorkSub();//子类
            // A fresh BillNew on every attempt means nothing from an earlier, failed save is
            // carried over.
            BillNew = new ClsSc_ProcessSendWork();
            //A)数据合法性检查
            if (!Sub_AllowSave())
            {
                return false;//如果检查不合法，立即退出
            }
            //B)保存记录
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                // In Edit the loaded record's ID is kept so ModifyBill updates it; in Add the ID
                // stays unset here and AddBill's result is read back after saving.
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }







            // Year and period are taken from the bill date.
            BillNew.omodel.HYear=dtpHDate.Value.Year;
            BillNew.omodel.HPeriod = dtpHDate.Value.Month;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HICMOBillNo = txtHICMOBillNo.Text.Trim();
            BillNew.omodel.HProcPlanBillNo = txtHProcPlanBillNo.Text.Trim();
            BillNew.omodel.HPlanBeginDate = dtpHPlanBeginDate.Value;
            BillNew.omodel.HPlanEndDate = dtpHPlanEndDate.Value;
            BillNew.omodel.HBatchNo = txtHBatchNo.Text.Trim();
            // IDs stored in Tags are parsed with isLong, and text fields are trimmed before
            // saving.
            BillNew.omodel.HSeOrderInterID = ClsPub.isLong(txtHSeOrderInterID.Tag);
            BillNew.omodel.HSeOrderEntryID = ClsPub.isLong(txtHSeOrderEntryID.Tag);
            BillNew.omodel.HSeOrderBillNo = txtHSeOrderBillNo.Text.Trim();
            BillNew.omodel.HProcID = ClsPub.isLong(txtHProcID.Tag);
            BillNew.omodel.HProcNumber = txtHProcNumber.Text.Trim();
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HDeptNumber = txtHDeptNumber.Text.Trim();
            BillNew.omodel.HGroupID = ClsPub.isLong(txtHGroupID.Tag);
            BillNew.omodel.HGroupNumber = txtHGroupNumber.Text.Trim();
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HMaterNumber = txtHMaterNumber.Text.Trim();
            BillNew.omodel.HUnitID = ClsPub.isLong(this.txtHUnitID.Tag);
            BillNew.omodel.HUnitNumber = txtHUnitNumber.Text.Trim();
            BillNew.omodel.HRoutingInterID = ClsPub.isLong(txtHRoutingInterID.Tag);
            BillNew.omodel.HPlanQty = ClsPub.isDoule(this.txtHPlanQty.Text);
            BillNew.omodel.HExplanation = txtHExplanation.Text.Trim();
            BillNew.omodel.HInnerBillNo = txtHInnerBillNo.Text.Trim();
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();

            
            // Rows without a process ID are skipped, and HEntryID is the grid row index: with rows
            // 0 and 2 filled and row 1 blank, the entries get HEntryID 0 and 2.
            BillNew.DetailColl = new List<ClsSc_ProcessSendWorkSub>();//详细表集合
            for (int i = 0; i <= grdMain.RowCount - 1; i++)//把表格记录加入模型对象
            {
                if (ClsPub.isLong(this.grdMain.Rows[i].Cells[HProcIDCol].Value) != 0)
                {
                    ClsSc_ProcessSendWorkSub oDetailModel1 = new ClsSc_ProcessSendWorkSub();
                    oDetailModel1.HEntryID =i;
                    oDetailModel1.HProcID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HProcIDCol].Value);
                    oDetailModel1.HProcNumber = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HProcNumberCol].Value);
                    oDetailModel1.HGroupID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HGroupIDCol].Value);
                    oDetailModel1.HGroupNumber = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HGroupNumberCol].Value);
                    oDetailModel1.HSourceID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSourceIDCol].Value);
                    oDetailModel1.HSourceNumber = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HSourceNumberCol].Value);
                    oDetailModel1.HWorkerID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HWorkerIDCol].Value);
                    oDetailModel1.HWorkerNumber = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HWorkerNumberCol].Value);
                    oDetailModel1.HQty = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HQtyCol].Value);
                    oDetailModel1.HPlanBeginDate = ClsPub.isDate(this.grdMain.Rows[i].Cells[HPlanBeginDateCol].Value);
                    oDetailModel1.HPlanEndDate = ClsPub.isDate(this.grdMain.Rows[i].Cells[HPlanEndDateCol].Value);
                    oDetailModel1.HPlanTimes = ClsPub.isSingle(this.grdMain.Rows[i].Cells[HPlanTimesCol].Value);
                    oDetailModel1.HSeOrderInterID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);
                    oDetailModel1.HSeOrderEntryID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                    oDetailModel1.HSeOrderBillNo = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);
                    oDetailModel1.HICMOBillNo = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HICMOBillNoCol].Value);
                    oDetailModel1.HICMOInterID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HICMOInterIDCol].Value);
                    oDetailModel1.HProcPlanInterID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HProcPlanInterIDCol].Value);
                    oDetailModel1.HProcPlanEntryID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HProcPlanEntryIDCol].Value);
                    oDetailModel1.HProcPlanBillNo = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HProcPlanBillNoCol].Value);
                    oDetailModel1.HRemark = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HRemarkCol].Value);
                    oDetailModel1.HSourceInterID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    oDetailModel1.HSourceEntryID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    oDetailModel1.HSourceBillNo = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    oDetailModel1.HSourceBillType = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    oDetailModel1.HRelationQty= ClsPub.isDoule(this.grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    oDetailModel1.HRelationMoney = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    BillNew.DetailColl.Add(oDetailModel1);
                }
            }
            //-------------------------------
            bool isTrue;
            // Add inserts a new record, any other status modifies the record in
            // BillNew.omodel.HInterID.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)//增加方式保存
            {
                isTrue = BillNew.AddBill(ref ClsPub.sExeReturnInfo);//增加记录
            }
            else//修改方式保存
            {
                isTrue = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);//修改记录
            }
            if (isTrue)
            {
                //-------------------------------
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After adding, BillOld takes the new ID and the bill is shown again from storage,
                // so the stamps show what was stored; after editing the form keeps what was
                // entered and only the status changes.
                if (BillStatus == ClsPub.Enum_BillStatus.Add)//如果是增加方式保存,则把状态改为"显示"
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)//如果是修改方式保存
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                }
                // Runs for both branches so the buttons and locked header match Browse.
                Sub_OperStatus();
                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }

        //初始表格
        private void initGrid()//初始表格
        {
            // 37 columns cover indexes 0 to 36 used by the constants; initGridFst receives the
            // form Name that is also used when saving and restoring the layout.
            grdMain.ColumnCount = 37;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            //---------------------
            grdMain.Columns[HProcNumberCol].HeaderText = "工序代码";
            grdMain.Columns[HProcNameCol].HeaderText = "工序";
            grdMain.Columns[HSourceNumberCol].HeaderText = "资源代码";
            grdMain.Columns[HSourceNameCol].HeaderText = "资源";
            grdMain.Columns[HGroupNumberCol].HeaderText = "班组代码";
            grdMain.Columns[HGroupNameCol].HeaderText = "班组";
            grdMain.Columns[HWorkerNumberCol].HeaderText = "操作工代码";
            grdMain.Columns[HWorkerNameCol].HeaderText = "操作工";
            grdMain.Columns[HQtyCol].HeaderText = "派工数量";
            grdMain.Columns[HPlanBeginDateCol].HeaderText = "计划开工日期";
            grdMain.Columns[HPlanEndDateCol].HeaderText = "计划完工日期";
            grdMain.Columns[HPlanTimesCol].HeaderText = "计划工时(小时)";
            //--
            grdMain.Columns[HSeOrderInterIDCol].HeaderText = "销售订单主ID";
            grdMain.Columns[HSeOrderEntryIDCol].HeaderText = "销售子ID";
            grdMain.Columns[HSeOrderBillNoCol].HeaderText = "销售订单号";
            grdMain.Columns[HICMOBillNoCol].HeaderText = "任务单号";
            grdMain.Columns[HICMOInterIDCol].HeaderText = "任务单ID";
            grdMain.Columns[HProcPlanInterIDCol].HeaderText = "工序计划单ID";
            grdMain.Columns[HProcPlanEntryIDCol].HeaderText = "工序计划单子ID";
            grdMain.Columns[HProcPlanBillNoCol].HeaderText = "工序计划单号";
            //--
            grdMain.Columns[HCloseManCol].HeaderText = "行关闭";
            grdMain.Columns[HCloseTypeCol].HeaderText = "关闭类型";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            //--
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HProcIDCol].Visible = false;
            grdMain.Columns[HGroupIDCol].Visible = false;
            grdMain.Columns[HWorkerIDCol].Visible = false;
            grdMain.Columns[HSourceIDCol].Visible = false;
            grdMain.Columns[HQtyDecimalCol].Visible = false;
            grdMain.Columns[HPriceDecimalCol].Visible = false;
            //隐藏SUM表相关列
            string sColHid = HProcNumberCol + "," + HGroupNumberCol + "," + HSourceNumberCol + "," + HWorkerNumberCol + ","
                + HQtyCol + "," + HPlanBeginDateCol + "," + HPlanEndDateCol + "," + HPlanTimesCol + ","
                + HSeOrderInterIDCol + "," + HSeOrderEntryIDCol + "," + HSeOrderBillNoCol + ","
                + HICMOBillNoCol + "," + HICMOInterIDCol + "," + HProcPlanInterIDCol + "," + HProcPlanEntryIDCol + "," + HProcPlanBillNoCol + ","
                + HRemarkCol;
            // short constants turn into their decimal digits when concatenated, so sColSum is
            // "14,17" and sColHid is "3,6,9,12,14,15,16,17,18,19,20,21,22,23,24,25,26".
            string sColSum = HQtyCol + "," + HPlanTimesCol;
            Xt_BaseBillFun.initGridLast(sColHid, sColSum, oSumGrid);
        }

        private void RowCount(int sRow, int sTag)
        {
            // Only tag 0 does anything: the row's quantity is rewritten through isDoule with the
            // decimals held in HQtyDecimalCol of the same row.
            if (sTag == 0)
            {
                grdMain.Rows[sRow].Cells[HQtyCol].Value = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value, ClsPub.isInt(grdMain.Rows[sRow].Cells[HQtyDecimalCol].Value));
            }
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            // When RefreshView returns true, the chosen record's name, ID and code fill the three
            // department fields.
            ClsK3_Department_View oView = new ClsK3_Department_View();
            if (oView.RefreshView())
            {
                txtHDeptID.Text = oView.oModel.HName;
                txtHDeptID.Tag = oView.oModel.HItemID.ToString();
                txtHDeptNumber.Text = oView.oModel.HNumber;
            }
            else
            {
                // Clearing the name fires txtHDeptID_TextChanged, which also resets the Tag to
                // "0", so Sub_AllowSave then reports that no department is chosen.
                txtHDeptID.Text = "";
                txtHDeptNumber.Text = "";
            }
        }
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            // An emptied name resets the Tag to "0" and clears the code, keeping ID and display in
            // step; the group, material, unit and process boxes follow the same rule.
            if (txtHDeptID.Text.Trim() == "")
            {
                txtHDeptID.Tag = "0";
                txtHDeptNumber.Text = "";
            }
        }
        private void cmdHGroupID_Click(object sender, EventArgs e)
        {
            ClsGy_Group_View oView = new ClsGy_Group_View();
            if (oView.RefreshView())
            {
                txtHGroupID.Text = oView.oModel.HName;
                txtHGroupID.Tag = oView.oModel.HItemID.ToString();
                txtHGroupNumber.Text = oView.oModel.HNumber;
            }
            else
            {
                txtHGroupID.Text = "";
                txtHGroupNumber.Text = "";
            }
        }
        private void txtHGroupID_TextChanged(object sender, EventArgs e)
        {
            if (txtHGroupID.Text.Trim() == "")
            {
                txtHGroupID.Tag = "0";
                txtHGroupNumber.Text = "";
            }

        }

        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            ClsK3_Material_View oView = new ClsK3_Material_View();
            ClsK3_Unit_View oViewUnit = new ClsK3_Unit_View();
            if (oView.RefreshView())
            {
                // The chosen material is reloaded by ID to get its model and default unit, which
                // fill the unit fields when that unit is found.
                txtHMaterID.Tag = oView.omodel.HItemID.ToString();
                if (oView.GetInfoByID(oView.omodel.HItemID))
                {
                    txtHMaterNumber.Text = oView.omodel.HNumber;
                    txtHMaterID.Text = oView.omodel.HName;
                    txtHMaterModel.Text = oView.omodel.HModel;
                    if (oViewUnit.GetInfoByID(oView.omodel.HUnitID))
                    {
                        txtHUnitID.Tag = oViewUnit.omodel.HItemID.ToString();
                        txtHUnitID.Text = oViewUnit.omodel.HName;
                        txtHUnitNumber.Text = oViewUnit.omodel.HNumber;
                    }
                    else
                    {
                        // A material whose unit cannot be found leaves the unit name and code
                        // empty, which resets the unit Tag through its TextChanged handler.
                        txtHUnitID.Text = "";
                        txtHUnitNumber.Text = "";
                    }
                }
                else
                {
                    txtHMaterID.Text = "";
                    txtHMaterNumber.Text = "";
                    txtHMaterModel.Text = "";
                    txtHUnitID.Text = "";
                    txtHUnitNumber.Text = "";
                }
            }
            else
            {
                txtHMaterID.Text = "";
                txtHMaterNumber.Text = "";
                txtHMaterModel.Text = "";
            }
        }
        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            if (txtHMaterID.Text.Trim() == "")
            {
                txtHMaterID.Tag = "0";
                txtHMaterNumber.Text = "";
            }
        }
        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            ClsK3_Unit_View oView = new ClsK3_Unit_View();
            if (oView.RefreshView())
            {
                txtHUnitID.Text = oView.oModel.HName;
                txtHUnitID.Tag = oView.oModel.HItemID.ToString();
                txtHUnitNumber.Text = oView.oModel.HNumber;
            }
            else
            {
                txtHUnitID.Text = "";
                txtHUnitNumber.Text = "";
            }
        }
        private void txtHUnitID_TextChanged(object sender, EventArgs e)
        {
            if (txtHUnitID.Text.Trim() == "")
            {
                txtHUnitID.Tag = "0";
                txtHUnitNumber.Text = "";
            }
        }
        private void cmdHProcID_Click(object sender, EventArgs e)
        {
            ClsGy_Process_View oView = new ClsGy_Process_View();
            if (oView.RefreshView())
            {
                // Sets name, ID and code of the header process that Sub_AllowSave requires and
                // SetSumWorkTimes and Fun_GetLeftSourceTimes read.
                txtHProcID.Text = oView.oModel.HName;
                txtHProcID.Tag = oView.oModel.HItemID.ToString();
                txtHProcNumber.Text = oView.oModel.HNumber;
            }
            else
            {
                txtHProcID.Text = "";
                txtHProcNumber.Text = "";
            }
        }
        private void txtHProcID_TextChanged(object sender, EventArgs e)
        {
            if (txtHProcID.Text.Trim() == "")
            {
                txtHProcID.Tag = "0";
                txtHProcNumber.Text = "";
            }
        }
        private void cmdHRoutingInterID_Click(object sender, EventArgs e)
        {
        }
        private void txtHRoutingInterID_TextChanged(object sender, EventArgs e)
        {

        }

        //----------------------------
        //在明细表录入过程中检查
        public bool CheckGridCell(Cell oCell)
        {
            int sRow = oCell.Row;
            int sCol = oCell.Col;
            // Returns false for the hidden process ID column; any other cell marks its row with
            // "*" and clears oSumGrid's edit flag.
            if (sCol == HProcIDCol)
            {
                return false;
            }
            this.grdMain.Rows[sRow].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }

        private bool IsNullRow(int Row)
        {
            // A row is judged empty from the process ID column alone.
            return (Xt_BaseBillFun.IsNullRow(Row, HProcIDCol, grdMain));
        }

        //检查整体数据
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            for (int k = 0; k < grdMain.ColumnCount; k++)
            {
                oCell.Row = Row;
                oCell.Col = k;
            }
            return true;
        }


        //GRID的键盘事件
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsGy_Process_View oView = new ClsGy_Process_View();
            ClsGy_Source_View oResourceView = new ClsGy_Source_View();
            ClsGy_Group_View oGroupView = new ClsGy_Group_View();
            ClsGy_Employee_View oWorkerView = new ClsGy_Employee_View();
            // Lookups only run in Add and Edit; in Browse a key press is ignored.
            if (!grdStatus)
            {
                return;
            }
            // Marks oSumGrid as editing before a lookup changes the cells.
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                // F7 opens the lookup that matches the column being edited; F6 and other keys fall
                // through without effect.
                case ((int)Keys.F6):
                    break;
                case ((int)Keys.F7):
                    switch (sCol)
                    {
                        case HProcNumberCol:
                            oView.WherePart = "";
                            if (oView.RefreshView())
                            {
                                // On a pick, the hidden ID, code and name cells of the row are
                                // filled together.
                                grdMain.Rows[sRow].Cells[HProcIDCol].Value = oView.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HProcNumberCol].Value = oView.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HProcNameCol].Value = oView.oModel.HName;
                                // The code is also written into the open editing box, so
                                // committing the edit stores the chosen code instead of whatever
                                // had been typed.
                                EditingControl.Text = oView.oModel.HNumber;
                            }
                            else
                            {
                                // A cancelled lookup sets the ID to 0 and blanks code and name, so
                                // a row without a process counts as empty and is skipped on save.
                                grdMain.Rows[sRow].Cells[HProcIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HProcNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HProcNameCol].Value = "";
                            }
                            break;
                        case HSourceNumberCol:
                            oResourceView.WherePart = "";
                            if (oResourceView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HSourceIDCol].Value = oResourceView.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = oResourceView.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HSourceNameCol].Value = oResourceView.oModel.HName;
                                EditingControl.Text = oResourceView.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HSourceIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSourceNameCol].Value = "";
                            }
                            break;
                        case HGroupNumberCol:
                            oGroupView.WherePart = "";
                            if (oGroupView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HGroupIDCol].Value = oGroupView.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = oGroupView.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HGroupNameCol].Value = oGroupView.oModel.HName;
                                EditingControl.Text = oGroupView.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HGroupIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HGroupNameCol].Value = "";
                            }
                            break;
                        case HWorkerNumberCol:
                            oWorkerView.WherePart = "";
                            if (oWorkerView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = oWorkerView.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HWorkerNumberCol].Value = oWorkerView.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = oWorkerView.oModel.HName;
                                EditingControl.Text = oWorkerView.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HWorkerNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = "";
                            }
                            break;
                    }
                    break;
            }
        }
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
        }
        //-------------------跳单函数--------------
        //在这个函数里进行显示，形参是符合条件的记录集
        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet oStockBill;
            ClsCN oCN = new ClsCN();
            // Changelock stays true while rows are written and is released before the sums are
            // refreshed.
            oSumGrid.Changelock = true;
            // Existing rows are discarded; the grid holds only the selected plan lines afterwards.
            initGrid();
            int i = -1;
            foreach (BillSelect item in oList)
            {
                // i counts only the items of type 3715, for which rows are added, so it always
                // points at the row just added.
               if (item.BillType == "3715")
               {
                   i++;
                   grdMain.Rows.Add();
                   grdMain.Rows[i].Cells[HTagCol].Value = "*";
                   // Loads the selected line from h_v_Sc_ProcessPlanList by its main and sub IDs;
                   // each selected line runs its own query.
                   oStockBill = oCN.RunProcReturn("select * from h_v_Sc_ProcessPlanList where hmainid="+item.BillMainID+" and hsubid="+item.BillSubID, "h_v_Sc_ProcessPlanList");
                   //-----------------------------
                   Sub_WriteInForm(oStockBill.Tables[0], i);
               }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            //表头
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            // Each call overwrites the header too, so after several selections the header shows
            // the values of the last selected line. Tag is set before Text, so an empty name fires
            // TextChanged and resets the Tag to "0".
            txtHDeptID.Text = oTable.Rows[0]["加工车间"].ToString();
            txtHDeptNumber.Text = oTable.Rows[0]["加工车间代码"].ToString();
            txtHGroupID.Tag = oTable.Rows[0]["HGroupID"].ToString();
            txtHGroupID.Text = oTable.Rows[0]["班组名称"].ToString();
            txtHGroupNumber.Text = oTable.Rows[0]["班组代码"].ToString();
            txtHProcID.Tag = oTable.Rows[0]["hprocid"].ToString();
            txtHProcID.Text = oTable.Rows[0]["工序"].ToString();
            txtHProcNumber.Text = oTable.Rows[0]["工序代码"].ToString();
            txtHMaterID.Tag = oTable.Rows[0]["HMaterID"].ToString();
            txtHMaterID.Text = oTable.Rows[0]["物料名称"].ToString();
            txtHMaterNumber.Text = oTable.Rows[0]["物料代码"].ToString();
            txtHMaterModel.Text = oTable.Rows[0]["规格型号"].ToString();
            txtHUnitID.Tag = oTable.Rows[0]["HUnitID"].ToString();
            txtHUnitID.Text = oTable.Rows[0]["计量单位"].ToString();
            txtHUnitNumber.Text = oTable.Rows[0]["计量单位代码"].ToString();
            txtHPlanQty.Text = oTable.Rows[0]["生产数量"].ToString();
            //表体
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HProcIDCol].Value = oTable.Rows[0]["hprocid"].ToString();
            grdMain.Rows[i].Cells[HProcNumberCol].Value = oTable.Rows[0]["工序代码"].ToString();
            grdMain.Rows[i].Cells[HProcNameCol].Value = oTable.Rows[0]["工序"].ToString();
            grdMain.Rows[i].Cells[HSourceIDCol].Value = oTable.Rows[0]["HSourceID"].ToString();
            grdMain.Rows[i].Cells[HSourceNumberCol].Value = oTable.Rows[0]["资源代码"].ToString();
            grdMain.Rows[i].Cells[HSourceNameCol].Value = oTable.Rows[0]["生产资源"].ToString();
            grdMain.Rows[i].Cells[HWorkerIDCol].Value = oTable.Rows[0]["HWorkerID"].ToString();
            grdMain.Rows[i].Cells[HWorkerNumberCol].Value = oTable.Rows[0]["操作员代码"].ToString();
            grdMain.Rows[i].Cells[HWorkerNameCol].Value = oTable.Rows[0]["操作员"].ToString();
            grdMain.Rows[i].Cells[HPlanBeginDateCol].Value = oTable.Rows[0]["工序计划开工日期"].ToString();
            grdMain.Rows[i].Cells[HPlanEndDateCol].Value = oTable.Rows[0]["工序计划完工日期"].ToString();
            grdMain.Rows[i].Cells[HPlanTimesCol].Value = oTable.Rows[0]["计划加工时间"].ToString();
            grdMain.Rows[i].Cells[HQtyCol].Value = oTable.Rows[0]["计划数量"].ToString();
            // The plan's main and sub IDs and bill number fill both the source columns and the
            // process plan columns of the row.
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["hbilltype"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdMain.Rows[i].Cells[HICMOInterIDCol].Value = oTable.Rows[0]["hicmointerid"].ToString();
            grdMain.Rows[i].Cells[HICMOBillNoCol].Value = oTable.Rows[0]["任务单号"].ToString();
            grdMain.Rows[i].Cells[HProcPlanBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdMain.Rows[i].Cells[HProcPlanInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HProcPlanEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            // The decimals are written before RowCount runs, because RowCount reads them from this
            // row to round the quantity.
            grdMain.Rows[i].Cells[HQtyDecimalCol].Value = oTable.Rows[0]["HQtyDecimal"].ToString();
            grdMain.Rows[i].Cells[HPriceDecimalCol].Value = oTable.Rows[0]["HPriceDecimal"].ToString();
            RowCount(i, 0);
        }
        //---------------------------------------------
        //格子鼠标单击前事件,进行单元能否编辑的检查
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol;
            // The edit is cancelled whenever AllowEdit returns true for the current column, given
            // grdStatus and oSumGrid.
            iCol = this.grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
            {
                e.Cancel = true;
            }
        }
        //---------------------------------
        //------------格子单元格内容修改完退出编辑状态时事件，处理该单元格和对应的合计格
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            //--------------
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            //------------
            RowCount(e.RowIndex, 0);
            //--------
            if (EditingControl != null)//退出时同时退出事件函数
            {
                // DataGridView reuses its editing controls, so the handler is removed here to
                // avoid attaching it twice the next time editing starts.
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }
        //--------------------------------------------
        //如格子失去焦点,在ROWCHANG事件里检查
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
                //------------如果检测数据没通过，不用在这里提示，检查时一定会提示的
            }
        }

        //--------------------------------------------
        //当修改列宽时的事件
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        //-------------------------------------------------
        //编辑状态中按键时的触发事件
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text box editors get the key handler; other editor types get no F7 lookups.
            if (grdMain.CurrentCell != null && e.Control as DataGridViewTextBoxEditingControl != null)
            {
                EditingControl = e.Control as DataGridViewTextBoxEditingControl;
                this.EditingControl.KeyDown += new KeyEventHandler(this.EditingControl_KeyDown);
            }
        }
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the current row and column so Sub_GridKey knows which lookup to open and
            // which row to fill.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        //========================
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps grdSum aligned with grdMain after scrolling.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp FrmOpenTmp = new Gy_OpenTmp();
            FrmOpenTmp.sBillName = ModName;
            FrmOpenTmp.sBillModel = ModCaption;
            // The chosen template only loads when the dialog ends with OK; preview and print share
            // Sub_SetReport.
            FrmOpenTmp.ShowDialog();
            if (FrmOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(FrmOpenTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        private void ReportBeforePostRecord()
        {
            // Fills header fields of the report from the current form before records are posted.
            Report.FieldByName("任务单号").AsString = this.txtHICMOBillNo.Text;
            Report.FieldByName("产品编码").AsString = this.txtHMaterNumber.Text;
            Report.FieldByName("产品规格").AsString = this.txtHMaterID.Text;
        }
        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report per call, so the BeforePostRecord and FetchRecord handlers are never
            // attached twice to the same report.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            DataTable oTable = new DataTable();
            // Passes the grid, an empty table and the tag column to FillRecordToReport, which
            // supplies the detail records.
            BLL.Utility.FillRecordToReport(Report, grdMain, oTable, HTagCol);
        }

        private void cmdHProcPlanBillNo_Click(object sender, EventArgs e)
        {
            string sReturn = "";
            Cls_S_Sc_ProcessPlan oBill = new Cls_S_Sc_ProcessPlan();
            // When the plan line selection returns true, its selected lines replace the grid and
            // header through FillSelectData.
            if (oBill.Refresh(sReturn))
            {
                FillSelectData(oBill.oBillSelectColl);
            }
        }

        private void cf_Click(object sender, EventArgs e)
        {
            // Needs a current row to split; with none nothing happens.
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            int i = grdMain.CurrentCell.RowIndex;
            Sub_CopyRow(i);
        }
        private void Sub_CopyRow(int i)
        {
            // The copy goes directly below row i, so rows below shift down by one: splitting row 2
            // inserts a new row 3.
            i++;
            this.grdMain.Rows.Insert(i, 1);
            // Renumbers the sequence column after the insert.
            oSumGrid.RefreshNoCol();
            this.grdMain.Rows[i].Cells[HTagCol].Value = "*";
            this.grdMain.Rows[i].Cells[HProcIDCol].Value = grdMain.Rows[i - 1].Cells[HProcIDCol].Value;
            this.grdMain.Rows[i].Cells[HProcNumberCol].Value = grdMain.Rows[i - 1].Cells[HProcNumberCol].Value;
            this.grdMain.Rows[i].Cells[HProcNameCol].Value = grdMain.Rows[i - 1].Cells[HProcNameCol].Value;
            this.grdMain.Rows[i].Cells[HGroupIDCol].Value = grdMain.Rows[i - 1].Cells[HGroupIDCol].Value;
            this.grdMain.Rows[i].Cells[HGroupNumberCol].Value = grdMain.Rows[i - 1].Cells[HGroupNumberCol].Value;
            this.grdMain.Rows[i].Cells[HGroupNameCol].Value = grdMain.Rows[i - 1].Cells[HGroupNameCol].Value;
            this.grdMain.Rows[i].Cells[HSourceIDCol].Value = grdMain.Rows[i - 1].Cells[HSourceIDCol].Value;
            this.grdMain.Rows[i].Cells[HSourceNumberCol].Value = grdMain.Rows[i - 1].Cells[HSourceNumberCol].Value;
            this.grdMain.Rows[i].Cells[HSourceNameCol].Value = grdMain.Rows[i - 1].Cells[HSourceNameCol].Value;
            this.grdMain.Rows[i].Cells[HWorkerIDCol].Value = grdMain.Rows[i - 1].Cells[HWorkerIDCol].Value;
            this.grdMain.Rows[i].Cells[HWorkerNumberCol].Value = grdMain.Rows[i - 1].Cells[HWorkerNumberCol].Value;
            this.grdMain.Rows[i].Cells[HWorkerNameCol].Value = grdMain.Rows[i - 1].Cells[HWorkerNameCol].Value;
            this.grdMain.Rows[i].Cells[HPlanBeginDateCol].Value = grdMain.Rows[i - 1].Cells[HPlanBeginDateCol].Value;
            this.grdMain.Rows[i].Cells[HPlanEndDateCol].Value = grdMain.Rows[i - 1].Cells[HPlanEndDateCol].Value;
            this.grdMain.Rows[i].Cells[HPlanTimesCol].Value = grdMain.Rows[i - 1].Cells[HPlanTimesCol].Value;
            // The quantity is copied unchanged, so both rows carry the full amount until one is
            // edited; remarks, sales order, close, relation and decimal columns are not copied.
            this.grdMain.Rows[i].Cells[HQtyCol].Value = grdMain.Rows[i - 1].Cells[HQtyCol].Value;
            this.grdMain.Rows[i].Cells[HSourceInterIDCol].Value = grdMain.Rows[i - 1].Cells[HSourceInterIDCol].Value;
            this.grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = grdMain.Rows[i - 1].Cells[HSourceEntryIDCol].Value;
            this.grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = grdMain.Rows[i - 1].Cells[HSourceBillTypeCol].Value;
            this.grdMain.Rows[i].Cells[HSourceBillNoCol].Value = grdMain.Rows[i - 1].Cells[HSourceBillNoCol].Value;
            this.grdMain.Rows[i].Cells[HICMOInterIDCol].Value = grdMain.Rows[i - 1].Cells[HICMOInterIDCol].Value;
            this.grdMain.Rows[i].Cells[HICMOBillNoCol].Value = grdMain.Rows[i - 1].Cells[HICMOBillNoCol].Value;
            this.grdMain.Rows[i].Cells[HProcPlanBillNoCol].Value = grdMain.Rows[i - 1].Cells[HProcPlanBillNoCol].Value;
            this.grdMain.Rows[i].Cells[HProcPlanInterIDCol].Value = grdMain.Rows[i - 1].Cells[HProcPlanInterIDCol].Value;
            this.grdMain.Rows[i].Cells[HProcPlanEntryIDCol].Value = grdMain.Rows[i - 1].Cells[HProcPlanEntryIDCol].Value;
        }
        private void txtHPlanQty_TextChanged(object sender, EventArgs e)
        {
        }
        private void SetSumWorkTimes()
        {
            float mWorkQty = 0;
            // Capacity comes from the header material and process; zero or less stops with a
            // message and leaves the total hours untouched.
            mWorkQty = oMain.GetSourceWorkQty(ClsPub.isLong(txtHMaterID.Tag), ClsPub.isLong(txtHProcID.Tag),0);
            if (mWorkQty <= 0)
            {
                MessageBox.Show("获取产品产能失败！");
                return;
            }
            // Total hours are plan quantity divided by capacity, kept to 2 decimals: 100 pieces at
            // a capacity of 8 give 12.5.
            txtHSumTimes.Text=ClsPub.isDoule(ClsPub.isDoule(txtHPlanQty.Text) / mWorkQty,2);
        }

        private DataSet Fun_GetLeftSourceTimes()
        {
            ClsCN oCN;
            DataSet oStockBill;
            try
            {
                oCN = new ClsCN();
                // Calls h_p_GetSourceTimeQty with the bill's ID, material, process and the bill
                // date; ToShortDateString follows the current culture's date format.
                oStockBill = oCN.RunProcReturn("exec h_p_GetSourceTimeQty " + ClsPub.isLong(BillOld.omodel.HInterID) + "," + ClsPub.isLong(txtHMaterID.Tag) + ","
                        + ClsPub.isLong(txtHProcID.Tag) + ",'" + dtpHDate.Value.ToShortDateString() + "'", "xt_xtgnb");
            }
            catch (Exception)
            {

                // Any exception yields null, which Sub_SetSource treats the same as having no
                // resources.
                oStockBill = null;
            }
            return oStockBill;
        }
        private void Sub_SetSource()
        {
            //--------------------
            SetSumWorkTimes();
            //----------------
            DataSet oStockBill;
            // Working day settings for the time calculation: mornings start at 08:00 and last 4
            // hours, afternoons start at 12:00.
            string sBeginTimeAM = "08:00:00";
            string sBeginTimePM = "12:00:00";
            float sAMTimes=4;
            //-------------------------------------------
            oStockBill = this.Fun_GetLeftSourceTimes();
            // Checked before filtering: when every returned resource has HQty 0 or less, this
            // passes, no row is assigned and the capacity message at the end appears instead.
            if (oStockBill == null || oStockBill.Tables[0].Rows.Count==0)
            {
                MessageBox.Show("本日已经没有资源可以派工！");
                return;
            }
            //-----------------------------
            // Resources without a positive free quantity are dropped, so both passes index the
            // same list of resources.
            for (int k = oStockBill.Tables[0].Rows.Count - 1; k >= 0; k--)
            {
                // Walking from the end keeps RemoveAt from skipping the row that would shift into
                // index k.
                if (ClsPub.isDoule(oStockBill.Tables[0].Rows[k]["HQty"]) <= 0)
                {
                    oStockBill.Tables[0].Rows.RemoveAt(k);
                }
            }
            double iPlanQty = ClsPub.isDoule(txtHPlanQty.Text);
            // First pass inserts copies of row i below it while the plan quantity still covers a
            // resource's free quantity, so later grid rows exist for the resources filled in the
            // second pass.
            for (int i = 0; i < oStockBill.Tables[0].Rows.Count-1; i++)
            {
                if (iPlanQty > 0 && iPlanQty >= ClsPub.isDoule(oStockBill.Tables[0].Rows[i]["HQty"]) && ClsPub.isDoule(oStockBill.Tables[0].Rows[i]["HQty"])>0)
                {
                    Sub_CopyRow(i);
                    iPlanQty = iPlanQty - ClsPub.isLong(oStockBill.Tables[0].Rows[i]["HQty"]);
                }
            }
            iPlanQty = ClsPub.isDoule(txtHPlanQty.Text);
            // Grid row i is paired with resource row i. Each resource gets either its full free
            // quantity or the remainder: plan 250 over resources of 100, 100 and 80 gives rows of
            // 100, 100 and 50.
            for (int i = 0; i < oStockBill.Tables[0].Rows.Count; i++)
            {
                if (iPlanQty > 0 && ClsPub.isDoule(oStockBill.Tables[0].Rows[i]["HQty"])>0)
                {
                    if (iPlanQty >= ClsPub.isDoule(oStockBill.Tables[0].Rows[i]["HQty"]))
                    {
                        this.grdMain.Rows[i].Cells[HSourceIDCol].Value = ClsPub.isLong(oStockBill.Tables[0].Rows[i]["HSourceID"]);
                        this.grdMain.Rows[i].Cells[HSourceNumberCol].Value = ClsPub.isStrNull(oStockBill.Tables[0].Rows[i]["HSourceNumber"]);
                        this.grdMain.Rows[i].Cells[HSourceNameCol].Value = ClsPub.isStrNull(oStockBill.Tables[0].Rows[i]["HSourceName"]);
                        // A full resource row takes the resource's own HPlanTimes and HQty.
                        this.grdMain.Rows[i].Cells[HPlanTimesCol].Value = ClsPub.isDoule(oStockBill.Tables[0].Rows[i]["HPlanTimes"]);
                        this.grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oStockBill.Tables[0].Rows[i]["HQty"]);
                        //-----------------
                        this.grdMain.Rows[i].Cells[HPlanBeginDateCol].Value = Sub_SetBeginEndTimes(i, ClsPub.isDoule(oStockBill.Tables[0].Rows[i]["HPlanTimes"]),
                            ClsPub.isDoule(oStockBill.Tables[0].Rows[i]["HOverTimes"])-ClsPub.isDoule(oStockBill.Tables[0].Rows[i]["HPlanTimes"]), true, sBeginTimeAM, sBeginTimePM, sAMTimes);
                        this.grdMain.Rows[i].Cells[HPlanEndDateCol].Value = Sub_SetBeginEndTimes(i, ClsPub.isDoule(oStockBill.Tables[0].Rows[i]["HPlanTimes"])
                            , ClsPub.isDoule(oStockBill.Tables[0].Rows[i]["HOverTimes"]) - ClsPub.isDoule(oStockBill.Tables[0].Rows[i]["HPlanTimes"]), false, sBeginTimeAM, sBeginTimePM, sAMTimes);
                        iPlanQty = iPlanQty - ClsPub.isDoule(oStockBill.Tables[0].Rows[i]["HQty"]);
                    }
                    else
                    {
                        this.grdMain.Rows[i].Cells[HSourceIDCol].Value = ClsPub.isDoule(oStockBill.Tables[0].Rows[i]["HSourceID"]);
                        this.grdMain.Rows[i].Cells[HSourceNumberCol].Value = ClsPub.isStrNull(oStockBill.Tables[0].Rows[i]["HSourceNumber"]);
                        this.grdMain.Rows[i].Cells[HSourceNameCol].Value = ClsPub.isStrNull(oStockBill.Tables[0].Rows[i]["HSourceName"]);
                        // A partial row gets hours equal to the remaining quantity over the
                        // resource's HWorkQty, kept to 2 decimals: 50 over 20 per hour gives 2.5.
                        this.grdMain.Rows[i].Cells[HPlanTimesCol].Value =ClsPub.isDoule(iPlanQty / ClsPub.isDoule(oStockBill.Tables[0].Rows[i]["HWorkQty"]),2);
                        //-----------------
                        this.grdMain.Rows[i].Cells[HPlanBeginDateCol].Value = Sub_SetBeginEndTimes(i, ClsPub.isDoule(grdMain.Rows[i].Cells[HPlanTimesCol].Value)
                            , ClsPub.isDoule(oStockBill.Tables[0].Rows[i]["HOverTimes"]) - ClsPub.isDoule(oStockBill.Tables[0].Rows[i]["HPlanTimes"]), true, sBeginTimeAM, sBeginTimePM, sAMTimes);
                        this.grdMain.Rows[i].Cells[HPlanEndDateCol].Value = Sub_SetBeginEndTimes(i, ClsPub.isDoule(grdMain.Rows[i].Cells[HPlanTimesCol].Value)
                            , ClsPub.isDoule(oStockBill.Tables[0].Rows[i]["HOverTimes"]) - ClsPub.isDoule(oStockBill.Tables[0].Rows[i]["HPlanTimes"]), false, sBeginTimeAM, sBeginTimePM, sAMTimes);
                        this.grdMain.Rows[i].Cells[HQtyCol].Value = iPlanQty;
                        // The full HQty is still subtracted, so the remainder goes to zero or
                        // below and no later resource is filled: 50 minus 80 leaves -30.
                        iPlanQty = iPlanQty - ClsPub.isDoule(oStockBill.Tables[0].Rows[i]["HQty"]);
                    }
                }
            }
            // Any quantity still left after all resources shows that the day's capacity is too
            // small.
            if (iPlanQty > 0)
            {
                MessageBox.Show("抱歉，当日产能不能生产您下达的计划数量！请延长设备工时！");
            }
        }
        private void jh_Click(object sender, EventArgs e)
        {
            Sub_SetSource();
        }
        //设置时间依据
        private DateTime Sub_SetBeginEndTimes(int iRow, double NeedTimes, double ReadyTimes, bool b, string sBeginTimeAM, string sBeginTimePM, float sAMTimes)
        {
            // Begin time: ReadyTimes hours after 08:00 when it fits in the 4 morning hours,
            // otherwise after 12:00. ReadyTimes 3 gives 11:00; ReadyTimes 6 gives 12:00 plus 2, so
            // 14:00.
            if (b)
            {
                if (ReadyTimes <= sAMTimes)
                {
                    // A time-only string converts to that time on the current date.
                    DateTime dAM = Convert.ToDateTime(sBeginTimeAM);
                    return ClsPub.isDate(dAM.AddMinutes(ReadyTimes * 60));
                }
                else
                {
                    ReadyTimes = ReadyTimes - sAMTimes;
                    DateTime dPM=Convert .ToDateTime (sBeginTimePM );
                    return ClsPub.isDate(dPM.AddMinutes(ReadyTimes  * 60));
                }
            }
            else
            {
                // End time: NeedTimes hours after the begin time already stored in the row, so a
                // 14:00 begin and 2.5 hours give 16:30.
                if (ClsPub.isDate(grdMain.Rows[iRow].Cells[HPlanBeginDateCol].Value).Hour > 12)
                {
                    return ClsPub.isDate(grdMain.Rows[iRow].Cells[HPlanBeginDateCol].Value).AddMinutes(NeedTimes  * 60);
                }
                else
                {
                    return ClsPub.isDate(grdMain.Rows[iRow].Cells[HPlanBeginDateCol].Value).AddMinutes(NeedTimes  * 60);
                }
            }
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The qt menu items call the same routines as the toolbar check, uncheck, close,
            // reopen, cancel and restore actions.
            Sub_CloseBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CheckBill();
        }

        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCheck();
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
        {
            // Opens the column hide dialog keyed by this form's Name, then applies the stored
            // settings to grdMain.
            Gy_GridView_Hide oHide = new Gy_GridView_Hide();
            oHide.KeyItem = this.Name;
            oHide.oGrd = this.grdMain;
            oHide.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp FrmOpenTmp = new Gy_OpenTmp();
            FrmOpenTmp.sBillName = ModName;
            FrmOpenTmp.sBillModel = ModCaption;
            FrmOpenTmp.ShowDialog();
            if (FrmOpenTmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(FrmOpenTmp.sOpenTmp);
                Report.Print(true);
            }
        }
        //---------------------------

        protected override void Dispose(bool disposing)
        {
            // components holds timer1, so disposing it also releases the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires the handlers used above. grdMain does not
        /// let users add or delete rows by themselves, timer1 starts enabled so the first tick
        /// loads a bill, and the copy button fz is hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_ProcessSendWork));
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.dy = new System.Windows.Forms.ToolStripButton();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.xz = new System.Windows.Forms.ToolStripButton();
            this.xg = new System.Windows.Forms.ToolStripButton();
            this.sc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.AddRow = new System.Windows.Forms.ToolStripButton();
            this.DelRow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.bc = new System.Windows.Forms.ToolStripButton();
            this.fq = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.sh = new System.Windows.Forms.ToolStripButton();
            this.qsh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.sz = new System.Windows.Forms.ToolStripButton();
            this.syz = new System.Windows.Forms.ToolStripButton();
            this.xyz = new System.Windows.Forms.ToolStripButton();
            this.mz = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.jh = new System.Windows.Forms.ToolStripButton();
            this.fz = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.cf = new System.Windows.Forms.ToolStripButton();
            this.qt = new System.Windows.Forms.ToolStripDropDownButton();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反审核ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.作废ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.撤销作废ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.隐藏列设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.lblCaption = new System.Windows.Forms.Label();
            this.P1 = new System.Windows.Forms.Panel();
            this.gbUp = new System.Windows.Forms.GroupBox();
            this.txtHSumTimes = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.cmdHProcPlanBillNo = new System.Windows.Forms.Button();
            this.cmdHProcID = new System.Windows.Forms.Button();
            this.txtHProcID = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtHSeOrderBillNo = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.dtpHPlanEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtpHPlanBeginDate = new System.Windows.Forms.DateTimePicker();
            this.label26 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cmdHUnitID = new System.Windows.Forms.Button();
            this.txtHMaterModel = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtHUnitNumber = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.txtHUnitID = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtHICMOBillNo = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtHProcPlanBillNo = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtHPlanQty = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHDeptNumber = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHMaterNumber = new System.Windows.Forms.TextBox();
            this.cmdHMaterID = new System.Windows.Forms.Button();
            this.cmdHDeptID = new System.Windows.Forms.Button();
            this.txtHInnerBillNo = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtHRemark = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtHMaterID = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.dtpHDate = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtHDeptID = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.cmdHRoutingInterID = new System.Windows.Forms.Button();
            this.txtHProcNumber = new System.Windows.Forms.TextBox();
            this.txtHRoutingInterNumber = new System.Windows.Forms.TextBox();
            this.txtHRoutingInterID = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.pic1 = new System.Windows.Forms.PictureBox();
            this.txtHSeOrderEntryID = new System.Windows.Forms.TextBox();
            this.txtHGroupID = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtHSeOrderInterID = new System.Windows.Forms.TextBox();
            this.cmdHGroupID = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.txtHGroupNumber = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtHBatchNo = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtHExplanation = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtHBackDate = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.txtHBacker = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txtHDeleteDate = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtHDeleteMan = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtHUpDateDate = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtHUpDater = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtHCloseDate = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtHCloseMan = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtHCheckDate = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtHChecker = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtHMakeDate = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtHMaker = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.grdSum = new System.Windows.Forms.DataGridView();
            this.grdPrint = new System.Windows.Forms.DataGridView();
            this.Tool.SuspendLayout();
            this.P1.SuspendLayout();
            this.gbUp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).BeginInit();
            this.SuspendLayout();
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dy,
            this.yl,
            this.toolStripSeparator2,
            this.xz,
            this.xg,
            this.sc,
            this.toolStripSeparator8,
            this.AddRow,
            this.DelRow,
            this.toolStripSeparator4,
            this.bc,
            this.fq,
            this.toolStripSeparator5,
            this.sh,
            this.qsh,
            this.toolStripSeparator1,
            this.sz,
            this.syz,
            this.xyz,
            this.mz,
            this.toolStripSeparator3,
            this.jh,
            this.fz,
            this.toolStripSeparator13,
            this.cf,
            this.qt,
            this.toolStripSeparator9,
            this.tc,
            this.toolStripSeparator12,
            this.mrlk,
            this.toolStripSeparator11,
            this.bclk,
            this.toolStripSeparator10});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1017, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 17;
            this.Tool.Text = "toolStrip1";
            // 
            // dy
            // 
            this.dy.AutoSize = false;
            this.dy.Image = ((System.Drawing.Image)(resources.GetObject("dy.Image")));
            this.dy.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.dy.ImageTransparentColor = System.Drawing.Color.White;
            this.dy.Name = "dy";
            this.dy.Size = new System.Drawing.Size(35, 47);
            this.dy.Text = "打印";
            this.dy.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.dy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.dy.Click += new System.EventHandler(this.dy_Click);
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new System.Drawing.Size(35, 47);
            this.yl.Text = "预览";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yl.Click += new System.EventHandler(this.yl_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
            // 
            // xz
            // 
            this.xz.AutoSize = false;
            this.xz.Image = ((System.Drawing.Image)(resources.GetObject("xz.Image")));
            this.xz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xz.ImageTransparentColor = System.Drawing.Color.White;
            this.xz.Name = "xz";
            this.xz.Size = new System.Drawing.Size(35, 47);
            this.xz.Text = "新增";
            this.xz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xz.Click += new System.EventHandler(this.xz_Click);
            // 
            // xg
            // 
            this.xg.AutoSize = false;
            this.xg.Image = ((System.Drawing.Image)(resources.GetObject("xg.Image")));
            this.xg.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xg.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xg.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.xg.Name = "xg";
            this.xg.Size = new System.Drawing.Size(35, 47);
            this.xg.Text = "修改";
            this.xg.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xg.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xg.Click += new System.EventHandler(this.xg_Click);
            // 
            // sc
            // 
            this.sc.AutoSize = false;
            this.sc.Image = ((System.Drawing.Image)(resources.GetObject("sc.Image")));
            this.sc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sc.Name = "sc";
            this.sc.Size = new System.Drawing.Size(35, 47);
            this.sc.Text = "删除";
            this.sc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sc.Click += new System.EventHandler(this.sc_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 50);
            // 
            // AddRow
            // 
            this.AddRow.AutoSize = false;
            this.AddRow.Image = ((System.Drawing.Image)(resources.GetObject("AddRow.Image")));
            this.AddRow.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AddRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.AddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddRow.Name = "AddRow";
            this.AddRow.Size = new System.Drawing.Size(35, 47);
            this.AddRow.Text = "增行";
            this.AddRow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.AddRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AddRow.Click += new System.EventHandler(this.AddRow_Click);
            // 
            // DelRow
            // 
            this.DelRow.AutoSize = false;
            this.DelRow.Image = ((System.Drawing.Image)(resources.GetObject("DelRow.Image")));
            this.DelRow.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.DelRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.DelRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DelRow.Name = "DelRow";
            this.DelRow.Size = new System.Drawing.Size(35, 47);
            this.DelRow.Text = "删行";
            this.DelRow.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.DelRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.DelRow.Click += new System.EventHandler(this.DelRow_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 50);
            // 
            // bc
            // 
            this.bc.AutoSize = false;
            this.bc.Image = ((System.Drawing.Image)(resources.GetObject("bc.Image")));
            this.bc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bc.Name = "bc";
            this.bc.Size = new System.Drawing.Size(35, 47);
            this.bc.Text = "保存";
            this.bc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bc.Click += new System.EventHandler(this.bc_Click);
            // 
            // fq
            // 
            this.fq.AutoSize = false;
            this.fq.Image = ((System.Drawing.Image)(resources.GetObject("fq.Image")));
            this.fq.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fq.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fq.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.fq.Name = "fq";
            this.fq.Size = new System.Drawing.Size(35, 47);
            this.fq.Text = "放弃";
            this.fq.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fq.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.fq.Click += new System.EventHandler(this.fq_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 50);
            // 
            // sh
            // 
            this.sh.AutoSize = false;
            this.sh.Image = ((System.Drawing.Image)(resources.GetObject("sh.Image")));
            this.sh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sh.Name = "sh";
            this.sh.Size = new System.Drawing.Size(35, 47);
            this.sh.Text = "审核";
            this.sh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sh.Click += new System.EventHandler(this.sh_Click);
            // 
            // qsh
            // 
            this.qsh.AutoSize = false;
            this.qsh.Image = ((System.Drawing.Image)(resources.GetObject("qsh.Image")));
            this.qsh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.qsh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qsh.Name = "qsh";
            this.qsh.Size = new System.Drawing.Size(35, 47);
            this.qsh.Text = "反审";
            this.qsh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qsh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.qsh.Click += new System.EventHandler(this.qsh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            // 
            // sz
            // 
            this.sz.AutoSize = false;
            this.sz.Image = ((System.Drawing.Image)(resources.GetObject("sz.Image")));
            this.sz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.sz.ImageTransparentColor = System.Drawing.Color.White;
            this.sz.Name = "sz";
            this.sz.Size = new System.Drawing.Size(35, 47);
            this.sz.Text = "首张";
            this.sz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.sz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.sz.Click += new System.EventHandler(this.sz_Click);
            // 
            // syz
            // 
            this.syz.AutoSize = false;
            this.syz.Image = ((System.Drawing.Image)(resources.GetObject("syz.Image")));
            this.syz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.syz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.syz.ImageTransparentColor = System.Drawing.Color.White;
            this.syz.Name = "syz";
            this.syz.Size = new System.Drawing.Size(35, 47);
            this.syz.Text = "上张";
            this.syz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.syz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.syz.Click += new System.EventHandler(this.syz_Click);
            // 
            // xyz
            // 
            this.xyz.AutoSize = false;
            this.xyz.Image = ((System.Drawing.Image)(resources.GetObject("xyz.Image")));
            this.xyz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xyz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.xyz.ImageTransparentColor = System.Drawing.Color.White;
            this.xyz.Name = "xyz";
            this.xyz.Size = new System.Drawing.Size(35, 47);
            this.xyz.Text = "下张";
            this.xyz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.xyz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.xyz.Click += new System.EventHandler(this.xyz_Click);
            // 
            // mz
            // 
            this.mz.AutoSize = false;
            this.mz.Image = ((System.Drawing.Image)(resources.GetObject("mz.Image")));
            this.mz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mz.ImageTransparentColor = System.Drawing.Color.White;
            this.mz.Name = "mz";
            this.mz.Size = new System.Drawing.Size(35, 47);
            this.mz.Text = "末张";
            this.mz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mz.Click += new System.EventHandler(this.mz_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
            // 
            // jh
            // 
            this.jh.AutoSize = false;
            this.jh.Image = ((System.Drawing.Image)(resources.GetObject("jh.Image")));
            this.jh.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.jh.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.jh.ImageTransparentColor = System.Drawing.Color.White;
            this.jh.Name = "jh";
            this.jh.Size = new System.Drawing.Size(35, 47);
            this.jh.Text = "派工";
            this.jh.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.jh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.jh.Click += new System.EventHandler(this.jh_Click);
            // 
            // fz
            // 
            this.fz.AutoSize = false;
            this.fz.Image = ((System.Drawing.Image)(resources.GetObject("fz.Image")));
            this.fz.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.fz.ImageTransparentColor = System.Drawing.Color.White;
            this.fz.Name = "fz";
            this.fz.Size = new System.Drawing.Size(35, 47);
            this.fz.Text = "复制";
            this.fz.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.fz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.fz.Visible = false;
            this.fz.Click += new System.EventHandler(this.fz_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(6, 50);
            // 
            // cf
            // 
            this.cf.AutoSize = false;
            this.cf.Image = ((System.Drawing.Image)(resources.GetObject("cf.Image")));
            this.cf.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cf.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.cf.ImageTransparentColor = System.Drawing.Color.White;
            this.cf.Name = "cf";
            this.cf.Size = new System.Drawing.Size(35, 47);
            this.cf.Text = "拆分";
            this.cf.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.cf.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.cf.Click += new System.EventHandler(this.cf_Click);
            // 
            // qt
            // 
            this.qt.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.关闭ToolStripMenuItem,
            this.反关闭ToolStripMenuItem,
            this.toolStripSeparator15,
            this.审核ToolStripMenuItem,
            this.反审核ToolStripMenuItem,
            this.toolStripSeparator14,
            this.作废ToolStripMenuItem,
            this.撤销作废ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.隐藏列设置ToolStripMenuItem});
            this.qt.Image = ((System.Drawing.Image)(resources.GetObject("qt.Image")));
            this.qt.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.qt.ImageTransparentColor = System.Drawing.Color.White;
            this.qt.Name = "qt";
            this.qt.Size = new System.Drawing.Size(45, 47);
            this.qt.Text = "其他";
            this.qt.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.qt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // 反关闭ToolStripMenuItem
            // 
            this.反关闭ToolStripMenuItem.Name = "反关闭ToolStripMenuItem";
            this.反关闭ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.反关闭ToolStripMenuItem.Text = "反关闭";
            this.反关闭ToolStripMenuItem.Click += new System.EventHandler(this.反关闭ToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(133, 6);
            // 
            // 审核ToolStripMenuItem
            // 
            this.审核ToolStripMenuItem.Name = "审核ToolStripMenuItem";
            this.审核ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.审核ToolStripMenuItem.Text = "审核";
            this.审核ToolStripMenuItem.Click += new System.EventHandler(this.审核ToolStripMenuItem_Click);
            // 
            // 反审核ToolStripMenuItem
            // 
            this.反审核ToolStripMenuItem.Name = "反审核ToolStripMenuItem";
            this.反审核ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.反审核ToolStripMenuItem.Text = "反审核";
            this.反审核ToolStripMenuItem.Click += new System.EventHandler(this.反审核ToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(133, 6);
            // 
            // 作废ToolStripMenuItem
            // 
            this.作废ToolStripMenuItem.Name = "作废ToolStripMenuItem";
            this.作废ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.作废ToolStripMenuItem.Text = "作废";
            this.作废ToolStripMenuItem.Click += new System.EventHandler(this.作废ToolStripMenuItem_Click);
            // 
            // 撤销作废ToolStripMenuItem
            // 
            this.撤销作废ToolStripMenuItem.Name = "撤销作废ToolStripMenuItem";
            this.撤销作废ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.撤销作废ToolStripMenuItem.Text = "撤销作废";
            this.撤销作废ToolStripMenuItem.Click += new System.EventHandler(this.撤销作废ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(133, 6);
            // 
            // 隐藏列设置ToolStripMenuItem
            // 
            this.隐藏列设置ToolStripMenuItem.Name = "隐藏列设置ToolStripMenuItem";
            this.隐藏列设置ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.隐藏列设置ToolStripMenuItem.Text = "隐藏列设置";
            this.隐藏列设置ToolStripMenuItem.Click += new System.EventHandler(this.隐藏列设置ToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 50);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = System.Drawing.Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(35, 47);
            this.tc.Text = "退出";
            this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(6, 50);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(60, 47);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.mrlk.Click += new System.EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(6, 50);
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(60, 47);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.bclk.Click += new System.EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 50);
            // 
            // lblCaption
            // 
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(501, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(118, 24);
            this.lblCaption.TabIndex = 18;
            this.lblCaption.Text = "单据编辑";
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.Lavender;
            this.P1.Controls.Add(this.gbUp);
            this.P1.Controls.Add(this.label36);
            this.P1.Controls.Add(this.cmdHRoutingInterID);
            this.P1.Controls.Add(this.txtHProcNumber);
            this.P1.Controls.Add(this.txtHRoutingInterNumber);
            this.P1.Controls.Add(this.txtHRoutingInterID);
            this.P1.Controls.Add(this.label39);
            this.P1.Controls.Add(this.label38);
            this.P1.Controls.Add(this.pic1);
            this.P1.Controls.Add(this.lblCaption);
            this.P1.Controls.Add(this.txtHSeOrderEntryID);
            this.P1.Controls.Add(this.txtHGroupID);
            this.P1.Controls.Add(this.label32);
            this.P1.Controls.Add(this.label5);
            this.P1.Controls.Add(this.txtHSeOrderInterID);
            this.P1.Controls.Add(this.cmdHGroupID);
            this.P1.Controls.Add(this.label29);
            this.P1.Controls.Add(this.txtHGroupNumber);
            this.P1.Controls.Add(this.label6);
            this.P1.Controls.Add(this.txtHBatchNo);
            this.P1.Controls.Add(this.label18);
            this.P1.Controls.Add(this.txtHExplanation);
            this.P1.Controls.Add(this.label24);
            this.P1.Dock = System.Windows.Forms.DockStyle.Top;
            this.P1.Location = new System.Drawing.Point(41, 50);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(937, 254);
            this.P1.TabIndex = 31;
            // 
            // gbUp
            // 
            this.gbUp.BackColor = System.Drawing.Color.Transparent;
            this.gbUp.Controls.Add(this.txtHSumTimes);
            this.gbUp.Controls.Add(this.label40);
            this.gbUp.Controls.Add(this.cmdHProcPlanBillNo);
            this.gbUp.Controls.Add(this.cmdHProcID);
            this.gbUp.Controls.Add(this.txtHProcID);
            this.gbUp.Controls.Add(this.label37);
            this.gbUp.Controls.Add(this.txtHSeOrderBillNo);
            this.gbUp.Controls.Add(this.label34);
            this.gbUp.Controls.Add(this.dtpHPlanEndDate);
            this.gbUp.Controls.Add(this.dtpHPlanBeginDate);
            this.gbUp.Controls.Add(this.label26);
            this.gbUp.Controls.Add(this.label14);
            this.gbUp.Controls.Add(this.cmdHUnitID);
            this.gbUp.Controls.Add(this.txtHMaterModel);
            this.gbUp.Controls.Add(this.label10);
            this.gbUp.Controls.Add(this.txtHUnitNumber);
            this.gbUp.Controls.Add(this.label31);
            this.gbUp.Controls.Add(this.txtHUnitID);
            this.gbUp.Controls.Add(this.label30);
            this.gbUp.Controls.Add(this.txtHICMOBillNo);
            this.gbUp.Controls.Add(this.label28);
            this.gbUp.Controls.Add(this.txtHProcPlanBillNo);
            this.gbUp.Controls.Add(this.label12);
            this.gbUp.Controls.Add(this.txtHPlanQty);
            this.gbUp.Controls.Add(this.label7);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.txtHDeptNumber);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.txtHMaterNumber);
            this.gbUp.Controls.Add(this.cmdHMaterID);
            this.gbUp.Controls.Add(this.cmdHDeptID);
            this.gbUp.Controls.Add(this.txtHInnerBillNo);
            this.gbUp.Controls.Add(this.label22);
            this.gbUp.Controls.Add(this.txtHRemark);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.txtHMaterID);
            this.gbUp.Controls.Add(this.label16);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.txtHDeptID);
            this.gbUp.Location = new System.Drawing.Point(22, 34);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new System.Drawing.Size(892, 209);
            this.gbUp.TabIndex = 37;
            this.gbUp.TabStop = false;
            // 
            // txtHSumTimes
            // 
            this.txtHSumTimes.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSumTimes.Location = new System.Drawing.Point(676, 155);
            this.txtHSumTimes.Name = "txtHSumTimes";
            this.txtHSumTimes.ReadOnly = true;
            this.txtHSumTimes.Size = new System.Drawing.Size(188, 21);
            this.txtHSumTimes.TabIndex = 129;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = System.Drawing.Color.Black;
            this.label40.Location = new System.Drawing.Point(601, 159);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(41, 12);
            this.label40.TabIndex = 128;
            this.label40.Text = "总工时";
            // 
            // cmdHProcPlanBillNo
            // 
            this.cmdHProcPlanBillNo.BackColor = System.Drawing.Color.Transparent;
            this.cmdHProcPlanBillNo.Image = ((System.Drawing.Image)(resources.GetObject("cmdHProcPlanBillNo.Image")));
            this.cmdHProcPlanBillNo.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHProcPlanBillNo.Location = new System.Drawing.Point(266, 128);
            this.cmdHProcPlanBillNo.Name = "cmdHProcPlanBillNo";
            this.cmdHProcPlanBillNo.Size = new System.Drawing.Size(22, 22);
            this.cmdHProcPlanBillNo.TabIndex = 127;
            this.cmdHProcPlanBillNo.UseVisualStyleBackColor = false;
            this.cmdHProcPlanBillNo.Click += new System.EventHandler(this.cmdHProcPlanBillNo_Click);
            // 
            // cmdHProcID
            // 
            this.cmdHProcID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHProcID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHProcID.Image")));
            this.cmdHProcID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHProcID.Location = new System.Drawing.Point(266, 156);
            this.cmdHProcID.Name = "cmdHProcID";
            this.cmdHProcID.Size = new System.Drawing.Size(22, 22);
            this.cmdHProcID.TabIndex = 119;
            this.cmdHProcID.UseVisualStyleBackColor = false;
            this.cmdHProcID.Click += new System.EventHandler(this.cmdHProcID_Click);
            // 
            // txtHProcID
            // 
            this.txtHProcID.BackColor = System.Drawing.Color.Beige;
            this.txtHProcID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProcID.Location = new System.Drawing.Point(100, 156);
            this.txtHProcID.Name = "txtHProcID";
            this.txtHProcID.Size = new System.Drawing.Size(166, 21);
            this.txtHProcID.TabIndex = 118;
            this.txtHProcID.Tag = "0";
            this.txtHProcID.TextChanged += new System.EventHandler(this.txtHProcID_TextChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.ForeColor = System.Drawing.Color.Black;
            this.label37.Location = new System.Drawing.Point(27, 158);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(53, 12);
            this.label37.TabIndex = 117;
            this.label37.Text = "工    序";
            // 
            // txtHSeOrderBillNo
            // 
            this.txtHSeOrderBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSeOrderBillNo.Location = new System.Drawing.Point(676, 100);
            this.txtHSeOrderBillNo.Name = "txtHSeOrderBillNo";
            this.txtHSeOrderBillNo.ReadOnly = true;
            this.txtHSeOrderBillNo.Size = new System.Drawing.Size(188, 21);
            this.txtHSeOrderBillNo.TabIndex = 116;
            this.txtHSeOrderBillNo.Visible = false;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.Location = new System.Drawing.Point(601, 104);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(65, 12);
            this.label34.TabIndex = 115;
            this.label34.Text = "销售订单号";
            this.label34.Visible = false;
            // 
            // dtpHPlanEndDate
            // 
            this.dtpHPlanEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHPlanEndDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHPlanEndDate.Location = new System.Drawing.Point(695, 128);
            this.dtpHPlanEndDate.Name = "dtpHPlanEndDate";
            this.dtpHPlanEndDate.Size = new System.Drawing.Size(170, 21);
            this.dtpHPlanEndDate.TabIndex = 110;
            // 
            // dtpHPlanBeginDate
            // 
            this.dtpHPlanBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHPlanBeginDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHPlanBeginDate.Location = new System.Drawing.Point(400, 128);
            this.dtpHPlanBeginDate.Name = "dtpHPlanBeginDate";
            this.dtpHPlanBeginDate.Size = new System.Drawing.Size(159, 21);
            this.dtpHPlanBeginDate.TabIndex = 109;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Location = new System.Drawing.Point(602, 131);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(77, 12);
            this.label26.TabIndex = 108;
            this.label26.Text = "计划完工日期";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(316, 136);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 12);
            this.label14.TabIndex = 107;
            this.label14.Text = "计划开工日期";
            // 
            // cmdHUnitID
            // 
            this.cmdHUnitID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHUnitID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHUnitID.Image")));
            this.cmdHUnitID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHUnitID.Location = new System.Drawing.Point(559, 100);
            this.cmdHUnitID.Name = "cmdHUnitID";
            this.cmdHUnitID.Size = new System.Drawing.Size(22, 22);
            this.cmdHUnitID.TabIndex = 106;
            this.cmdHUnitID.UseVisualStyleBackColor = false;
            this.cmdHUnitID.Click += new System.EventHandler(this.cmdHUnitID_Click);
            // 
            // txtHMaterModel
            // 
            this.txtHMaterModel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHMaterModel.Location = new System.Drawing.Point(676, 73);
            this.txtHMaterModel.Name = "txtHMaterModel";
            this.txtHMaterModel.ReadOnly = true;
            this.txtHMaterModel.Size = new System.Drawing.Size(188, 21);
            this.txtHMaterModel.TabIndex = 105;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(601, 77);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 104;
            this.label10.Text = "规格型号";
            // 
            // txtHUnitNumber
            // 
            this.txtHUnitNumber.BackColor = System.Drawing.SystemColors.Control;
            this.txtHUnitNumber.Enabled = false;
            this.txtHUnitNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHUnitNumber.Location = new System.Drawing.Point(100, 101);
            this.txtHUnitNumber.Name = "txtHUnitNumber";
            this.txtHUnitNumber.ReadOnly = true;
            this.txtHUnitNumber.Size = new System.Drawing.Size(188, 21);
            this.txtHUnitNumber.TabIndex = 103;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Location = new System.Drawing.Point(27, 105);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(53, 12);
            this.label31.TabIndex = 102;
            this.label31.Text = "单位代码";
            // 
            // txtHUnitID
            // 
            this.txtHUnitID.BackColor = System.Drawing.Color.Beige;
            this.txtHUnitID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHUnitID.Location = new System.Drawing.Point(393, 101);
            this.txtHUnitID.Name = "txtHUnitID";
            this.txtHUnitID.Size = new System.Drawing.Size(165, 21);
            this.txtHUnitID.TabIndex = 101;
            this.txtHUnitID.TextChanged += new System.EventHandler(this.txtHUnitID_TextChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Location = new System.Drawing.Point(318, 105);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 12);
            this.label30.TabIndex = 100;
            this.label30.Text = "单    位";
            // 
            // txtHICMOBillNo
            // 
            this.txtHICMOBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHICMOBillNo.Location = new System.Drawing.Point(676, 18);
            this.txtHICMOBillNo.Name = "txtHICMOBillNo";
            this.txtHICMOBillNo.Size = new System.Drawing.Size(188, 21);
            this.txtHICMOBillNo.TabIndex = 97;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(601, 22);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 12);
            this.label28.TabIndex = 96;
            this.label28.Text = "任务单号";
            // 
            // txtHProcPlanBillNo
            // 
            this.txtHProcPlanBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProcPlanBillNo.Location = new System.Drawing.Point(100, 128);
            this.txtHProcPlanBillNo.Name = "txtHProcPlanBillNo";
            this.txtHProcPlanBillNo.Size = new System.Drawing.Size(167, 21);
            this.txtHProcPlanBillNo.TabIndex = 89;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(23, 132);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 12);
            this.label12.TabIndex = 88;
            this.label12.Text = "工序计划单号";
            // 
            // txtHPlanQty
            // 
            this.txtHPlanQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHPlanQty.Location = new System.Drawing.Point(393, 155);
            this.txtHPlanQty.Name = "txtHPlanQty";
            this.txtHPlanQty.Size = new System.Drawing.Size(188, 21);
            this.txtHPlanQty.TabIndex = 87;
            this.txtHPlanQty.TextChanged += new System.EventHandler(this.txtHPlanQty_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(318, 159);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 86;
            this.label7.Text = "总派工数量";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(27, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 82;
            this.label3.Text = "车间代码";
            // 
            // txtHDeptNumber
            // 
            this.txtHDeptNumber.BackColor = System.Drawing.SystemColors.Control;
            this.txtHDeptNumber.Enabled = false;
            this.txtHDeptNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptNumber.Location = new System.Drawing.Point(100, 46);
            this.txtHDeptNumber.Name = "txtHDeptNumber";
            this.txtHDeptNumber.ReadOnly = true;
            this.txtHDeptNumber.Size = new System.Drawing.Size(188, 21);
            this.txtHDeptNumber.TabIndex = 83;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(27, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 80;
            this.label1.Text = "产品代码";
            // 
            // txtHMaterNumber
            // 
            this.txtHMaterNumber.BackColor = System.Drawing.SystemColors.Control;
            this.txtHMaterNumber.Enabled = false;
            this.txtHMaterNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHMaterNumber.Location = new System.Drawing.Point(100, 73);
            this.txtHMaterNumber.Name = "txtHMaterNumber";
            this.txtHMaterNumber.ReadOnly = true;
            this.txtHMaterNumber.Size = new System.Drawing.Size(188, 21);
            this.txtHMaterNumber.TabIndex = 81;
            // 
            // cmdHMaterID
            // 
            this.cmdHMaterID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHMaterID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHMaterID.Image")));
            this.cmdHMaterID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHMaterID.Location = new System.Drawing.Point(559, 72);
            this.cmdHMaterID.Name = "cmdHMaterID";
            this.cmdHMaterID.Size = new System.Drawing.Size(22, 22);
            this.cmdHMaterID.TabIndex = 79;
            this.cmdHMaterID.UseVisualStyleBackColor = false;
            this.cmdHMaterID.Click += new System.EventHandler(this.cmdHMaterID_Click);
            // 
            // cmdHDeptID
            // 
            this.cmdHDeptID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHDeptID.Image")));
            this.cmdHDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHDeptID.Location = new System.Drawing.Point(559, 45);
            this.cmdHDeptID.Name = "cmdHDeptID";
            this.cmdHDeptID.Size = new System.Drawing.Size(22, 22);
            this.cmdHDeptID.TabIndex = 77;
            this.cmdHDeptID.UseVisualStyleBackColor = false;
            this.cmdHDeptID.Click += new System.EventHandler(this.cmdHDeptID_Click);
            // 
            // txtHInnerBillNo
            // 
            this.txtHInnerBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHInnerBillNo.Location = new System.Drawing.Point(676, 46);
            this.txtHInnerBillNo.Name = "txtHInnerBillNo";
            this.txtHInnerBillNo.Size = new System.Drawing.Size(188, 21);
            this.txtHInnerBillNo.TabIndex = 59;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(601, 50);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(65, 12);
            this.label22.TabIndex = 58;
            this.label22.Text = "内部单据号";
            // 
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRemark.Location = new System.Drawing.Point(100, 182);
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new System.Drawing.Size(764, 21);
            this.txtHRemark.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(27, 186);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 56;
            this.label20.Text = "备    注";
            // 
            // txtHMaterID
            // 
            this.txtHMaterID.BackColor = System.Drawing.Color.Beige;
            this.txtHMaterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHMaterID.Location = new System.Drawing.Point(393, 73);
            this.txtHMaterID.Name = "txtHMaterID";
            this.txtHMaterID.Size = new System.Drawing.Size(166, 21);
            this.txtHMaterID.TabIndex = 44;
            this.txtHMaterID.Tag = "0";
            this.txtHMaterID.TextChanged += new System.EventHandler(this.txtHMaterID_TextChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(318, 77);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 43;
            this.label16.Text = "产    品";
            // 
            // dtpHDate
            // 
            this.dtpHDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dtpHDate.Location = new System.Drawing.Point(393, 18);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new System.Drawing.Size(188, 21);
            this.dtpHDate.TabIndex = 32;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(318, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 31;
            this.label9.Text = "日    期";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(27, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "单 据 号";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.BackColor = System.Drawing.Color.Beige;
            this.txtHBillNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBillNo.Location = new System.Drawing.Point(100, 18);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new System.Drawing.Size(188, 21);
            this.txtHBillNo.TabIndex = 20;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(318, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "车    间";
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.BackColor = System.Drawing.Color.Beige;
            this.txtHDeptID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptID.Location = new System.Drawing.Point(393, 46);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new System.Drawing.Size(166, 21);
            this.txtHDeptID.TabIndex = 24;
            this.txtHDeptID.Tag = "";
            this.txtHDeptID.TextChanged += new System.EventHandler(this.txtHDeptID_TextChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.ForeColor = System.Drawing.Color.Black;
            this.label36.Location = new System.Drawing.Point(609, 13);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(53, 12);
            this.label36.TabIndex = 120;
            this.label36.Text = "工序代码";
            this.label36.Visible = false;
            // 
            // cmdHRoutingInterID
            // 
            this.cmdHRoutingInterID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHRoutingInterID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHRoutingInterID.Image")));
            this.cmdHRoutingInterID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHRoutingInterID.Location = new System.Drawing.Point(864, 6);
            this.cmdHRoutingInterID.Name = "cmdHRoutingInterID";
            this.cmdHRoutingInterID.Size = new System.Drawing.Size(22, 22);
            this.cmdHRoutingInterID.TabIndex = 124;
            this.cmdHRoutingInterID.UseVisualStyleBackColor = false;
            this.cmdHRoutingInterID.Visible = false;
            this.cmdHRoutingInterID.Click += new System.EventHandler(this.cmdHRoutingInterID_Click);
            // 
            // txtHProcNumber
            // 
            this.txtHProcNumber.BackColor = System.Drawing.SystemColors.Control;
            this.txtHProcNumber.Enabled = false;
            this.txtHProcNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHProcNumber.Location = new System.Drawing.Point(682, 9);
            this.txtHProcNumber.Name = "txtHProcNumber";
            this.txtHProcNumber.ReadOnly = true;
            this.txtHProcNumber.Size = new System.Drawing.Size(188, 21);
            this.txtHProcNumber.TabIndex = 121;
            this.txtHProcNumber.Visible = false;
            // 
            // txtHRoutingInterNumber
            // 
            this.txtHRoutingInterNumber.BackColor = System.Drawing.SystemColors.Control;
            this.txtHRoutingInterNumber.Enabled = false;
            this.txtHRoutingInterNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRoutingInterNumber.Location = new System.Drawing.Point(674, 15);
            this.txtHRoutingInterNumber.Name = "txtHRoutingInterNumber";
            this.txtHRoutingInterNumber.ReadOnly = true;
            this.txtHRoutingInterNumber.Size = new System.Drawing.Size(188, 21);
            this.txtHRoutingInterNumber.TabIndex = 126;
            this.txtHRoutingInterNumber.Visible = false;
            // 
            // txtHRoutingInterID
            // 
            this.txtHRoutingInterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRoutingInterID.Location = new System.Drawing.Point(698, 7);
            this.txtHRoutingInterID.Name = "txtHRoutingInterID";
            this.txtHRoutingInterID.Size = new System.Drawing.Size(166, 21);
            this.txtHRoutingInterID.TabIndex = 123;
            this.txtHRoutingInterID.Tag = "0";
            this.txtHRoutingInterID.Visible = false;
            this.txtHRoutingInterID.TextChanged += new System.EventHandler(this.txtHRoutingInterID_TextChanged);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.ForeColor = System.Drawing.Color.Black;
            this.label39.Location = new System.Drawing.Point(623, 11);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(53, 12);
            this.label39.TabIndex = 122;
            this.label39.Text = "工序路线";
            this.label39.Visible = false;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Location = new System.Drawing.Point(611, 179);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(77, 12);
            this.label38.TabIndex = 125;
            this.label38.Text = "工序路线代码";
            this.label38.Visible = false;
            // 
            // pic1
            // 
            this.pic1.Location = new System.Drawing.Point(313, 3);
            this.pic1.Name = "pic1";
            this.pic1.Size = new System.Drawing.Size(78, 41);
            this.pic1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 36;
            this.pic1.TabStop = false;
            this.pic1.Visible = false;
            // 
            // txtHSeOrderEntryID
            // 
            this.txtHSeOrderEntryID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSeOrderEntryID.Location = new System.Drawing.Point(981, 12);
            this.txtHSeOrderEntryID.Name = "txtHSeOrderEntryID";
            this.txtHSeOrderEntryID.ReadOnly = true;
            this.txtHSeOrderEntryID.Size = new System.Drawing.Size(188, 21);
            this.txtHSeOrderEntryID.TabIndex = 114;
            this.txtHSeOrderEntryID.Visible = false;
            // 
            // txtHGroupID
            // 
            this.txtHGroupID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHGroupID.Location = new System.Drawing.Point(981, 7);
            this.txtHGroupID.Name = "txtHGroupID";
            this.txtHGroupID.Size = new System.Drawing.Size(166, 21);
            this.txtHGroupID.TabIndex = 63;
            this.txtHGroupID.Tag = "0";
            this.txtHGroupID.Visible = false;
            this.txtHGroupID.TextChanged += new System.EventHandler(this.txtHGroupID_TextChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Location = new System.Drawing.Point(904, 16);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(77, 12);
            this.label32.TabIndex = 113;
            this.label32.Text = "销售订单子ID";
            this.label32.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(906, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 62;
            this.label5.Text = "班    组";
            this.label5.Visible = false;
            // 
            // txtHSeOrderInterID
            // 
            this.txtHSeOrderInterID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSeOrderInterID.Location = new System.Drawing.Point(688, 12);
            this.txtHSeOrderInterID.Name = "txtHSeOrderInterID";
            this.txtHSeOrderInterID.ReadOnly = true;
            this.txtHSeOrderInterID.Size = new System.Drawing.Size(188, 21);
            this.txtHSeOrderInterID.TabIndex = 112;
            this.txtHSeOrderInterID.Visible = false;
            // 
            // cmdHGroupID
            // 
            this.cmdHGroupID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHGroupID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHGroupID.Image")));
            this.cmdHGroupID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHGroupID.Location = new System.Drawing.Point(1147, 6);
            this.cmdHGroupID.Name = "cmdHGroupID";
            this.cmdHGroupID.Size = new System.Drawing.Size(22, 22);
            this.cmdHGroupID.TabIndex = 78;
            this.cmdHGroupID.UseVisualStyleBackColor = false;
            this.cmdHGroupID.Visible = false;
            this.cmdHGroupID.Click += new System.EventHandler(this.cmdHGroupID_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Location = new System.Drawing.Point(611, 16);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(77, 12);
            this.label29.TabIndex = 111;
            this.label29.Text = "销售订单主ID";
            this.label29.Visible = false;
            // 
            // txtHGroupNumber
            // 
            this.txtHGroupNumber.BackColor = System.Drawing.SystemColors.Control;
            this.txtHGroupNumber.Enabled = false;
            this.txtHGroupNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHGroupNumber.Location = new System.Drawing.Point(688, 7);
            this.txtHGroupNumber.Name = "txtHGroupNumber";
            this.txtHGroupNumber.ReadOnly = true;
            this.txtHGroupNumber.Size = new System.Drawing.Size(188, 21);
            this.txtHGroupNumber.TabIndex = 85;
            this.txtHGroupNumber.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(615, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 84;
            this.label6.Text = "班组代码";
            this.label6.Visible = false;
            // 
            // txtHBatchNo
            // 
            this.txtHBatchNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHBatchNo.Location = new System.Drawing.Point(710, 8);
            this.txtHBatchNo.Name = "txtHBatchNo";
            this.txtHBatchNo.Size = new System.Drawing.Size(188, 21);
            this.txtHBatchNo.TabIndex = 91;
            this.txtHBatchNo.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(635, 12);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 90;
            this.label18.Text = "批    号";
            this.label18.Visible = false;
            // 
            // txtHExplanation
            // 
            this.txtHExplanation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHExplanation.Location = new System.Drawing.Point(717, 9);
            this.txtHExplanation.Name = "txtHExplanation";
            this.txtHExplanation.Size = new System.Drawing.Size(764, 21);
            this.txtHExplanation.TabIndex = 93;
            this.txtHExplanation.Visible = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(644, 13);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(53, 12);
            this.label24.TabIndex = 92;
            this.label24.Text = "摘    要";
            this.label24.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Lavender;
            this.panel2.Controls.Add(this.txtHBackDate);
            this.panel2.Controls.Add(this.label33);
            this.panel2.Controls.Add(this.txtHBacker);
            this.panel2.Controls.Add(this.label35);
            this.panel2.Controls.Add(this.txtHDeleteDate);
            this.panel2.Controls.Add(this.label25);
            this.panel2.Controls.Add(this.txtHDeleteMan);
            this.panel2.Controls.Add(this.label27);
            this.panel2.Controls.Add(this.txtHUpDateDate);
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.txtHUpDater);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.txtHCloseDate);
            this.panel2.Controls.Add(this.label19);
            this.panel2.Controls.Add(this.txtHCloseMan);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.txtHCheckDate);
            this.panel2.Controls.Add(this.label15);
            this.panel2.Controls.Add(this.txtHChecker);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.txtHMakeDate);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.txtHMaker);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(41, 649);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(937, 93);
            this.panel2.TabIndex = 32;
            // 
            // txtHBackDate
            // 
            this.txtHBackDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHBackDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHBackDate.Location = new System.Drawing.Point(905, 48);
            this.txtHBackDate.Name = "txtHBackDate";
            this.txtHBackDate.Size = new System.Drawing.Size(98, 15);
            this.txtHBackDate.TabIndex = 23;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label33.Location = new System.Drawing.Point(846, 51);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(53, 12);
            this.label33.TabIndex = 22;
            this.label33.Text = "退回日期";
            // 
            // txtHBacker
            // 
            this.txtHBacker.BackColor = System.Drawing.Color.Transparent;
            this.txtHBacker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHBacker.Location = new System.Drawing.Point(905, 13);
            this.txtHBacker.Name = "txtHBacker";
            this.txtHBacker.Size = new System.Drawing.Size(98, 15);
            this.txtHBacker.TabIndex = 21;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label35.Location = new System.Drawing.Point(846, 13);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(41, 12);
            this.label35.TabIndex = 20;
            this.label35.Text = "退回人";
            // 
            // txtHDeleteDate
            // 
            this.txtHDeleteDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHDeleteDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHDeleteDate.Location = new System.Drawing.Point(725, 47);
            this.txtHDeleteDate.Name = "txtHDeleteDate";
            this.txtHDeleteDate.Size = new System.Drawing.Size(98, 15);
            this.txtHDeleteDate.TabIndex = 19;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label25.Location = new System.Drawing.Point(666, 50);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 18;
            this.label25.Text = "作废日期";
            // 
            // txtHDeleteMan
            // 
            this.txtHDeleteMan.BackColor = System.Drawing.Color.Transparent;
            this.txtHDeleteMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHDeleteMan.Location = new System.Drawing.Point(725, 12);
            this.txtHDeleteMan.Name = "txtHDeleteMan";
            this.txtHDeleteMan.Size = new System.Drawing.Size(98, 15);
            this.txtHDeleteMan.TabIndex = 17;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label27.Location = new System.Drawing.Point(666, 12);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(41, 12);
            this.label27.TabIndex = 16;
            this.label27.Text = "作废人";
            // 
            // txtHUpDateDate
            // 
            this.txtHUpDateDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHUpDateDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHUpDateDate.Location = new System.Drawing.Point(562, 47);
            this.txtHUpDateDate.Name = "txtHUpDateDate";
            this.txtHUpDateDate.Size = new System.Drawing.Size(98, 15);
            this.txtHUpDateDate.TabIndex = 15;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label23.Location = new System.Drawing.Point(503, 47);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 14;
            this.label23.Text = "修改日期";
            // 
            // txtHUpDater
            // 
            this.txtHUpDater.BackColor = System.Drawing.Color.Transparent;
            this.txtHUpDater.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHUpDater.Location = new System.Drawing.Point(562, 12);
            this.txtHUpDater.Name = "txtHUpDater";
            this.txtHUpDater.Size = new System.Drawing.Size(98, 15);
            this.txtHUpDater.TabIndex = 13;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label21.Location = new System.Drawing.Point(503, 12);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(41, 12);
            this.label21.TabIndex = 12;
            this.label21.Text = "修改人";
            // 
            // txtHCloseDate
            // 
            this.txtHCloseDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHCloseDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCloseDate.Location = new System.Drawing.Point(397, 47);
            this.txtHCloseDate.Name = "txtHCloseDate";
            this.txtHCloseDate.Size = new System.Drawing.Size(98, 15);
            this.txtHCloseDate.TabIndex = 11;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label19.Location = new System.Drawing.Point(338, 50);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(53, 12);
            this.label19.TabIndex = 10;
            this.label19.Text = "关闭日期";
            // 
            // txtHCloseMan
            // 
            this.txtHCloseMan.BackColor = System.Drawing.Color.Transparent;
            this.txtHCloseMan.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCloseMan.Location = new System.Drawing.Point(396, 13);
            this.txtHCloseMan.Name = "txtHCloseMan";
            this.txtHCloseMan.Size = new System.Drawing.Size(98, 15);
            this.txtHCloseMan.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label17.Location = new System.Drawing.Point(338, 16);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(41, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "关闭人";
            // 
            // txtHCheckDate
            // 
            this.txtHCheckDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHCheckDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHCheckDate.Location = new System.Drawing.Point(234, 47);
            this.txtHCheckDate.Name = "txtHCheckDate";
            this.txtHCheckDate.Size = new System.Drawing.Size(98, 15);
            this.txtHCheckDate.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label15.Location = new System.Drawing.Point(175, 50);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 6;
            this.label15.Text = "审核日期";
            // 
            // txtHChecker
            // 
            this.txtHChecker.BackColor = System.Drawing.Color.Transparent;
            this.txtHChecker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHChecker.Location = new System.Drawing.Point(234, 13);
            this.txtHChecker.Name = "txtHChecker";
            this.txtHChecker.Size = new System.Drawing.Size(98, 15);
            this.txtHChecker.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label13.Location = new System.Drawing.Point(175, 16);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 4;
            this.label13.Text = "审核人";
            // 
            // txtHMakeDate
            // 
            this.txtHMakeDate.BackColor = System.Drawing.Color.Transparent;
            this.txtHMakeDate.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHMakeDate.Location = new System.Drawing.Point(71, 47);
            this.txtHMakeDate.Name = "txtHMakeDate";
            this.txtHMakeDate.Size = new System.Drawing.Size(98, 15);
            this.txtHMakeDate.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label11.Location = new System.Drawing.Point(12, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(53, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "制单日期";
            // 
            // txtHMaker
            // 
            this.txtHMaker.BackColor = System.Drawing.Color.Transparent;
            this.txtHMaker.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.txtHMaker.Location = new System.Drawing.Point(71, 13);
            this.txtHMaker.Name = "txtHMaker";
            this.txtHMaker.Size = new System.Drawing.Size(98, 15);
            this.txtHMaker.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label8.Location = new System.Drawing.Point(12, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "制单人";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(41, 692);
            this.panel1.TabIndex = 33;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(978, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(39, 692);
            this.panel3.TabIndex = 34;
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.grdMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdMain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grdMain.Location = new System.Drawing.Point(41, 304);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(937, 326);
            this.grdMain.TabIndex = 44;
            this.grdMain.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
            this.grdMain.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellLeave);
            this.grdMain.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdMain_CellEndEdit);
            this.grdMain.RowHeadersWidthChanged += new System.EventHandler(this.grdMain_RowHeadersWidthChanged);
            this.grdMain.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.grdMain_EditingControlShowing);
            this.grdMain.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = System.Drawing.Color.Khaki;
            this.grdSum.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grdSum.Location = new System.Drawing.Point(41, 630);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.grdSum.Size = new System.Drawing.Size(937, 19);
            this.grdSum.TabIndex = 45;
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new System.Drawing.Point(809, 543);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new System.Drawing.Size(25, 24);
            this.grdPrint.TabIndex = 46;
            this.grdPrint.Visible = false;
            // 
            // Sc_ProcessSendWork
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(1017, 742);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.grdSum);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.ForeColor = System.Drawing.Color.Black;
            this.KeyPreview = true;
            this.Name = "Sc_ProcessSendWork";
            this.Text = "单据编辑";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Sc_ProcessSendWork_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Sc_ProcessSendWork_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Sc_ProcessSendWork_FormClosing);
            this.Resize += new System.EventHandler(this.Sc_ProcessSendWork_Resize);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPrint)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
