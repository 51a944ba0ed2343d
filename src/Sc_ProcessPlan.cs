/*
 * Runs a Windows Forms editor for a process-plan bill: a header with product, unit, dates and
 * task-bill number, and a 48-column grid of process rows. The form moves between Browse, Add and
 * Edit through BillStatus. Actions change that status or the audit labels and then call
 * Sub_OperStatus, which works out from them which toolbar buttons are usable. BillOld holds the
 * bill on screen and is reloaded through ShowBill. Sub_SaveBill builds BillNew from the controls
 * and grid rows and hands it to AddBill or ModifyBill. The timer's first tick decides whether to
 * show BillOld or start a new bill.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DBUtility;
using System.Drawing;
using DAL;
using Model;
using Pub_Class;

namespace WorkM
{
    public partial class Sc_ProcessPlan : Form
    {

        /// <summary>
        /// ModName is passed as sBillName, and ModCaption as sBillModel, to the print-template
        /// dialog in yl_Click. The Load handler also puts ModCaption into the window title and the
        /// caption label.
        /// </summary>
        public string ModName = "3715";//单据标识 
        public string ModCaption = "工序计划单";//单据名称 
        /// <summary>
        /// The caller sets this before the form loads. Sub_AddBill copies it into txtHInnerBillNo
        /// each time a new bill starts, so the preset inner number reaches every new bill.
        /// </summary>
        public string HInnerBillNo = "";
        /// <summary>
        /// Sub_SaveBill replaces this on each save attempt and fills it from the controls.
        /// Elsewhere its BillType feeds bill-number generation, and validation calls IsExistBillNo
        /// on it.
        /// </summary>
        public ClsSc_ProcessPlan BillNew = new ClsSc_ProcessPlan();//当前界面信息对应对象
        /// <summary>
        /// Holds the bill on screen. Navigation loads into it, Sub_ShowBill reloads it by
        /// omodel.HInterID, and check, close, cancel and delete act on that HInterID. Sub_First and
        /// Sub_AddBill replace it with a fresh object.
        /// </summary>
        public ClsSc_ProcessPlan BillOld = new ClsSc_ProcessPlan();//当前单据显示上一张单据对应对象
       
  
        #region 定义表格摸板中列对应变量
  
        /// <summary>
        /// These constants are grid column indexes 0 through 47, and initGrid sets ColumnCount to
        /// 48 to match. A new column needs a new constant, a larger count there, and matching lines
        /// in initGrid, Sub_ShowBill and Sub_SaveBill.
        /// </summary>
        public const short HTagCol = 0;             //单据体：行标记
        public const short HSnoCol = 1;             //单据体：序号
        public const short HBillNoCol = 2;          //单据体：工序计划单号
        public const short HProcNoCol = 3;          //单据体：工序号
        /// <summary>
        /// This column decides which rows count. Sub_SaveBill keeps only rows whose value here
        /// converts to a nonzero long, and IsNullRow tests the same column.
        /// </summary>
        public const short HProcIDCol = 4;          //单据体：工序
        public const short HProcNumberCol = 5;      //单据体：工序代码
        public const short HProcNameCol = 6;        //单据体：工序名称
        public const short HWorkRemarkCol = 7;      //单据体：加工说明
        public const short HCenterIDCol = 8;        //单据体：工作中心
        public const short HCenterNumberCol = 9;    //单据体：工作中心代码
        public const short HCenterNameCol = 10;     //单据体：工作中心名称
        public const short HDeptIDCol = 11;         //单据体：加工车间
        public const short HDeptNumberCol = 12;     //单据体：加工车间代码
        public const short HDeptNameCol = 13;       //单据体：加工车间名称
        public const short HGroupIDCol = 14;        //单据体：班组
        public const short HGroupNumberCol = 15;    //单据体：班组代码
        public const short HGroupNameCol = 16;      //单据体：班组名称
        public const short HWorkerIDCol = 17;       //单据体：操作工
        public const short HWorkerNumberCol = 18;   //单据体：操作工代码
        public const short HWorkerNameCol = 19;     //单据体：操作工名称
        public const short HSourceIDCol = 20;       //单据体：生产资源
        public const short HSourceNumberCol = 21;   //单据体：生产资源代码
        public const short HSourceNameCol = 22;     //单据体：生产资源名称
        /// <summary>
        /// This is the one column handed to initGridLast as the quantity column (sQtyCol "23").
        /// </summary>
        public const short HQtyCol = 23;            //单据体：计划数量
        public const short HWorkingQtyCol = 24;     //单据体：在制品数量
        public const short HTimeUnitCol = 25;       //单据体：时间单位
        public const short HPlanWorkTimesCol = 26;  //单据体：计划加工时间
        public const short HPlanBeginDateCol = 27;  //单据体：计划开工日期
        public const short HPlanEndDateCol = 28;    //单据体：计划完工日期
        public const short HICMOInterIDCol = 29;    //单据体：任务单内码
        public const short HICMOBillNoCol = 30;     //单据体：任务单单号
        public const short HBeginDayQtyCol = 31;    //单据体：开工余量（天数）
        public const short HBeginFixQtyCol = 32;    //单据体：开工余量（固数）
        public const short HFixWorkDaysCol = 33;    //单据体：固定等待天数
        public const short HTrunWorkDaysCol = 34;   //单据体：循环等待天数
        public const short HReadyTimesCol = 35;     //单据体：准备时间
        public const short HSeOrderInterIDCol = 36; //单据体：销售订单主ID
        public const short HSeOrderEntryIDCol = 37; //单据体：销售订单子ID
        public const short HSeOrderBillNoCol = 38;  //单据体：销售订单号
        public const short HCloseManCol = 39;       //单据体：行关闭
        public const short HCloseTypeCol = 40;      //单据体：关闭类型
        public const short HRelationQtyCol = 41;    //单据体：关联数量
        public const short HRelationMoneyCol = 42;  //单据体：关联金额
        public const short HSourceInterIDCol = 43;  //单据体：源单主ID
        public const short HSourceEntryIDCol = 44;  //单据体：源单子ID
        public const short HSourceBillNoCol = 45;   //单据体：源单单号
        public const short HSourceBillTypeCol = 46; //单据体：源单类型
        public const short HRemarkCol = 47;         //单据体：备注
       #endregion

        #region 变量

        /// <summary>
        /// Set true after each successful save, check, uncheck, close, reopen, cancel or restore,
        /// and after a delete that fails.
        /// </summary>
        public bool BillChange;//单据改变
        /// <summary>
        /// Holds Browse, Add or Edit. Sub_OperStatus switches on it to set the toolbar,
        /// Sub_SaveBill uses it to choose AddBill or ModifyBill, and the timer's first tick shows
        /// BillOld only when it is Browse.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;//当前单据操作状态
        public long KeyID = 0;
        /// <summary>
        /// Sub_OperStatus sets this true only in Add and Edit. The grid handlers and Sub_GridKey
        /// return early while it is false, and AllowEdit receives it when deciding whether to
        /// cancel a cell edit.
        /// </summary>
        public bool grdStatus = false;//表体是否允许改变标志
        //当前单元格单据格编辑控件
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// The Load handler links this to grdMain and grdSum. The Xt_BaseBillFun row, sum and edit
        /// helpers reach both grids through it.
        /// </summary>
        private Pub_Class.ClsGridViewSum oSumGrid = new ClsGridViewSum();//用以存放合计信息的数据集，及表体当前行和旧行编号 
        //报表文件
        private grproLib.GridppReport Report;

        #endregion

        #region 初始显示单据界面参数设置
        public Sc_ProcessPlan()
        {
            // Builds the controls and starts timer1, which the designer leaves enabled. The
            // timer's first tick does the initial show-or-add.
            InitializeComponent();

        }

        //清空数据
        public void Sub_ClearBill() 
        {
            // Hands the header group box to Xt_BaseBillFun for clearing. The audit labels live in
            // panel2, outside gbUp, so they are blanked one by one here, and the maker label is
            // set to the current user.
            Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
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

            txtHBacker.Text="";
            txtHBackDate.Text="";

            // Rebuilding the grid here means every clear also resets the columns, headers and sum
            // settings given to oSumGrid.
            initGrid();
        }
        private void Sub_EditBill()//单据更改
        {
            string sErr = "";


            // The bill is reloaded from the database by its HInterID before the checker test. A
            // bill checked elsewhere after it was displayed is therefore still refused, even if
            // the label on screen is empty.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sErr) == false)//读取数据失败
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")//单据已经被审核
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // Only the status changes. The values already on screen become editable through
            // Sub_OperStatus.
            BillStatus = ClsPub.Enum_BillStatus.Edit;//当前单据操作状态-修改
            Sub_OperStatus();//界面控件状态
            txtHUpDater.Text = ClsPub.CurUserName;

            // In Edit the number stays fixed. In Add it is enabled again by Sub_AddBill or
            // Sub_CopyBill.
            txtHBillNo.Enabled = false; //单据号控件不允许录入，因为控件录入可以剪贴、查找
        }

        /// <summary>
        /// 删除单据
        /// </summary>
        private void Sub_DeleteBill()//删除单据
        {
            string sErr = "";

            // This uses the same reload-then-test as Sub_EditBill, so the refusal relies on the
            // stored checker, not on the label.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref sErr) == false)//读取原单据数据失败，错误，检查。
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            if (BillOld.omodel.HChecker != "")//单据被审核
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // DeleteBill reports its failure text through the shared ClsPub.sExeReturnInfo,
                // which the message then shows.
                if (BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)//SQL语句执行失败
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                else
                {
                    MessageBox.Show("删除成功", "提示");
                    // BillOld is replaced, but txtHBillNo still holds the deleted bill's number.
                    // Sub_Next therefore moves to the bill after it, and Sub_Prev tries the one
                    // before when HInterID is still 0. Example: with bills A, B and C, deleting B
                    // shows C, and deleting C shows B. Deleting the only bill clears the form.
                    BillOld = new ClsSc_ProcessPlan();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)//如果是最后一张单了
                    {
                        Sub_Prev();
                    }
                    if (BillOld.omodel.HInterID == 0)//如果再不存在，
                    {
                        Sub_ClearBill();
                    }
                }
                // A successful delete ends in Browse. A failed delete returns earlier and keeps
                // the current status.
                BillStatus = ClsPub.Enum_BillStatus.Browse;
                Sub_OperStatus();
            }
        }

        #endregion

        #region 按钮事件
        /// <summary>
        /// 保存表体列宽
        /// </summary>
        private void bclk_Click(object sender, System.EventArgs e)
        {
            // Saves grdMain's column widths under the form's Name. mrlk_Click and the closing
            // handler use the same key.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        #region 表体操作
        /// <summary>
        /// 增加行
        /// </summary>
        private void AddRow_Click(object sender, System.EventArgs e)
        {
            // Rows are added and removed through oSumGrid rather than on grdMain directly.
            // oSumGrid carries both grids, linked in the Load handler.
            Xt_BaseBillFun.AddRow(oSumGrid);

        }
        /// <summary>
        /// 删除行
        /// </summary>
        private void DelRow_Click(object sender, System.EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }
        /// <summary>
        /// 恢复默认列宽
        /// </summary>
        private void mrlk_Click(object sender, System.EventArgs e)
        {
            // Restores the default widths kept under the same form-Name key used by bclk_Click.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        /// <summary>
        /// 当表体离开光标所在的单元格时
        /// 1、失去某个单元格的编辑焦点事件
        /// 2、检查单元格数据是否符合用户要求
        /// 3、合计当前列或行数据加入到表头数据集中
        /// </summary>
        private void grdMain_LeaveCell(object sender, System.EventArgs e)
        {
            oSumGrid.LeaveCell();
        }

        /// <summary>
        /// 当单元格光标所在行改变时
        /// 1、记录待改变行编号
        /// 2、检查待改变行是否有数据，决定是否删除
        /// 记录旧行编号
        /// </summary>
        private void grdMain_RowColChange(object sender, System.EventArgs e)
        {
            // Does nothing outside Add and Edit. Otherwise SetSumGrid refreshes the sums, then
            // CheckGridRow runs on the row recorded in oSumGrid.OldCell.
            if (grdStatus == false) { return; }

            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (CheckGridRow(oSumGrid.OldCell.Row) == false)//检查失败
            {
            }
        }
        #endregion
        /// <summary>
        /// 单据放弃
        /// </summary>
        private void Sub_AbandonBill()
        {
            // Only Add and Edit prompt. OK discards the typed changes by going to Sub_First, which
            // loads the first stored bill or starts another new bill when none exists. Cancel
            // leaves the edit as it is.
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)//新建或者修改
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
                return;
            }
        }
        #endregion

        #region 单据界面显示
        private void Sc_ProcessPlan_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 1-pixel gray underline under each audit value label in panel2, along the
            // label's bottom edge. Example: txtHMaker at (71,13), sized 98×15, gets a line from
            // (71,28) to (169,28). The lines are drawn through panel2.CreateGraphics each time the
            // form repaints.
            Graphics g = panel2.CreateGraphics();
            Pen pen = new Pen(Color.Gray);
            pen.Width = 1;
            g.DrawLine(pen, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(pen, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(pen, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(pen, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));

            g.DrawLine(pen, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(pen, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));

            g.DrawLine(pen, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(pen, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));

            g.DrawLine(pen, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(pen, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));

            g.DrawLine(pen, new Point(txtHBacker.Left, txtHBacker.Top + txtHBacker.Height), new Point(txtHBacker.Left + txtHBacker.Width, txtHBacker.Top + txtHBacker.Height));
            g.DrawLine(pen, new Point(txtHBackDate.Left, txtHBackDate.Top + txtHBackDate.Height), new Point(txtHBackDate.Left + txtHBackDate.Width, txtHBackDate.Top + txtHBackDate.Height));
        }




        /// <summary>
        /// 设置一些控件的外观、表头表体流动顺序等
        /// </summary>
        private void Sub_ControlLocation()
        {

        }

        /// <summary>
        /// 装载单据界面
        /// </summary>
        private void Sc_ProcessPlan_Load(object sender, System.EventArgs e)
        {
            // Sub_ShowBill later replaces this default with the loaded bill's date.
            dtpHDate.Value = System.DateTime.Today;
            // NoCol tells oSumGrid which column holds the row number, here HSnoCol (1). Later
            // SetSumGrid calls from the timer and grid events go through the links set here.
            oSumGrid.NoCol = HSnoCol;//注意根据具体情况设置
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        #endregion

        #region 单据停留形态转换处理
        /// <summary>
        ///      首张
        /// </summary>          
        //转到首张单据
        private void Sub_First()
        {
            // BillOld is replaced before GetFirstBill, so no key from the previous bill carries
            // over. With no stored bills, the form falls through to Sub_AddBill and opens in Add.
            BillStatus = ClsPub.Enum_BillStatus.Browse;

            BillOld = new ClsSc_ProcessPlan();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo) == true)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }

        }


        /// <summary>
        /// 上张
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;

            // Navigation is relative to the number in txtHBillNo. When nothing is found, the
            // display stays as it is but the status is already Browse.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text) == true)
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// 下张
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;
            // As in Sub_Prev, BillOld is kept and the search starts from txtHBillNo. When no later
            // bill exists, nothing is redrawn.
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text) == true)
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// 末张
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.Browse;

            // BillOld is replaced first, as in Sub_First. Only a successful GetLastBill redraws
            // the screen.
            BillOld = new ClsSc_ProcessPlan();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo) == true)
            {
                Sub_ShowBill();
            }


        }
        /// <summary>
        /// 审核
        /// </summary>
        private void Sub_CheckBill()
        {
            // CheckBill acts on the bill in BillOld by its key. The checker label is set before
            // Sub_OperStatus, which decides buttons and stamp from the label text. A non-empty
            // checker with an empty closer disables 修改, 删除 and 审核, enables 反审 and shows the
            // Checked picture.
            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                BillChange = true;
                txtHChecker.Text = ClsPub.CurUserName;
                // The date shown is read from BillOld.omodel after CheckBill returns; the screen
                // is not reloaded.
                txtHCheckDate.Text = BillOld.omodel.HCheckDate;
                Sub_OperStatus();

            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");

            }
        }


        /// <summary>
        /// 反审核
        /// </summary>
        private void Sub_AbandonCheck()
        {
            // Clearing the checker labels first makes Sub_OperStatus treat the bill as unchecked
            // again, which enables edit, delete and check.
            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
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

        /// <summary>
        /// 关闭
        /// </summary>
        private void Sub_CloseBill()
        {
            // The closer label feeds Sub_OperStatus. A checked bill with a closer shows the Closed
            // picture and disables both check and uncheck. An unchecked bill stays in the first
            // branch there, so closing it changes only the labels.
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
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


        /// <summary>
        /// 反关闭
        /// </summary>
        private void Sub_Cancel()
        {
            // Clearing the closer labels returns a checked bill to the Checked state in
            // Sub_OperStatus, where 反审 is enabled again.
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
            {
                BillChange = true;
                txtHCloseMan.Text = ""; ;
                txtHCloseDate.Text = "";

                Sub_OperStatus();

            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");

            }
        }

        /// <summary>
        /// 作废
        /// </summary>
        private void Sub_Cancelltion()
        {
            // Sub_OperStatus tests a non-empty deleter label last in Browse. The Deleted picture
            // and the disabled edit, delete, check and uncheck therefore override whatever the
            // check and close state set.
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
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

        /// <summary>
        /// 反作废
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            // Clearing the deleter labels lets Sub_OperStatus fall back to the check and close
            // state alone.
            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == true)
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
        #endregion

        #region 工具栏事件
        /// <summary>
        /// The toolbar buttons map one to one onto the Sub_ methods. Sub_OperStatus keeps their
        /// Enabled state, which is what stops, for example, 保存 from running in Browse.
        /// </summary>
        private void xz_Click(object sender, System.EventArgs e)//增加
        {

            Sub_AddBill();
        }

        private void xg_Click(object sender, System.EventArgs e)//修改
        {
            Sub_EditBill();
        }

        private void sc_Click(object sender, System.EventArgs e)//删除
        {
            Sub_DeleteBill();
        }
     

        private void bc_Click(object sender, System.EventArgs e)//保存
        {
            Sub_SaveBill();
        }

        private void fq_Click(object sender, System.EventArgs e)//放弃
        {
            Sub_AbandonBill();
        }

        private void sh_Click(object sender, System.EventArgs e)//审核
        {
            Sub_CheckBill();
        }

        private void qsh_Click(object sender, System.EventArgs e)//反审核
        {
            Sub_AbandonCheck();
        }

        /// <summary>
        /// These four handlers call the same routines as the 关闭, 反关闭, 作废 and 撤销作废 items under the
        /// 其他 drop-down.
        /// </summary>
        private void gb_Click(object sender, System.EventArgs e)//关闭
        {
            Sub_CloseBill();
        }

        private void hf_Click(object sender, System.EventArgs e)//恢复
        {
            Sub_Cancel();
        }
        private void zf_Click(object sender, System.EventArgs e)//作废
        {
            Sub_Cancelltion();
        }
        private void zc_Click(object sender, System.EventArgs e)//撤销作废
        {
            Sub_AbandonCancelltion();
        }


        #region 控制控件是否可录入属性修改

        /// <summary>
        /// The navigation buttons are enabled only in Browse, so leaving an unsaved bill goes
        /// through 放弃 or 保存 first.
        /// </summary>
        private void sz_Click(object sender, System.EventArgs e)//首张
        {
            Sub_First();

        }

        private void syz_Click(object sender, System.EventArgs e)//上张
        {
            Sub_Prev();
        }

        private void xyz_Click(object sender, System.EventArgs e)//下张
        {
            Sub_Next();
        }

        private void mz_Click(object sender, System.EventArgs e)//末张
        {
            Sub_Last();
        }

        private void tc_Click(object sender, System.EventArgs e)//退出
        {
            // Closing raises FormClosing, which saves the column widths.
            this.Close();
        }

        private void Sc_ProcessPlan_Resize(object sender, EventArgs e)
        {
           
        }

        //录入控件是否允许录入状态设置
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Disabling gbUp disables every header control inside it at once. The grid itself is
            // not disabled; it only gets a different back color, and its editing is blocked
            // through grdStatus and AllowEdit.
            if (TextEnabled == true)
            {
                gbUp.Enabled = true;
                grdMain.BackColor = Pub_Class.ClsPub.EditColor;
            }
            else
            {
                gbUp.Enabled = false;
                grdMain.BackColor = Pub_Class.ClsPub.ViewColor;
            }
        }

        #endregion

        #region 复制对象
        private void Sub_CopyBill()
        {
            // Keeps the header and grid contents on screen and switches to Add, so saving sends
            // them through AddBill as a new bill. Only the bill number and the audit labels are
            // regenerated or cleared, and BillOld still holds the bill that was copied.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType,
                            ref ClsPub.sExeReturnInfo, true);

            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();


            txtHMaker.Text = ClsPub.CurUserName;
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

        #endregion
        private void fz_Click(object sender, System.EventArgs e)//复制
        {
              
            Sub_CopyBill();
        }
        #endregion

        #region 其它处理
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            // The timer is a one-shot startup hook. Its Interval is not set, so the Windows Forms
            // default of 100 ms applies, and it disables itself on the first tick. The code below
            // runs once, after the caller has had the chance to set BillStatus, BillOld and
            // HInnerBillNo.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // A caller that sets BillStatus to Browse before showing the form gets the bill held
            // in BillOld. Any other status opens a new bill.
            if (BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }

            // Runs after either path so the sum row matches the grid that was just filled or
            // cleared.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

        }

        private void Sc_ProcessPlan_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
         // The status is set to Add before the column widths are saved on close.
         BillStatus = ClsPub.Enum_BillStatus.Add;
         // Widths are saved on every close, including through 退出, under the form's Name.
         DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        #endregion

        //显示单据
        public void Sub_ShowBill()
        {
            // The lookup objects are created once here and reused for every detail row.
            DAL.ClsK3_Material_View imodel = new ClsK3_Material_View();//产品
            DAL.ClsK3_Unit_View umodel = new ClsK3_Unit_View();//单位
            DAL.ClsGy_Process_View omodel = new ClsGy_Process_View();//工序
            DAL.ClsGy_WorkCenter_View cmodel = new ClsGy_WorkCenter_View();//工作中心
            DAL.ClsK3_Department_View dmodel = new ClsK3_Department_View();//加工车间
            DAL.ClsGy_Group_View gmodel = new ClsGy_Group_View();//班组
            DAL.ClsK3_Employee_View emodel = new ClsK3_Employee_View();//操作工
            DAL.ClsGy_Source_View semodel = new ClsGy_Source_View();//生产资源

            // ShowBill reloads BillOld from the database by HInterID. On failure only the message
            // is shown, and the current display stays as it is.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing comes after a successful load, so a failed load never wipes the screen. It
            // also rebuilds the grid before the rows are filled.
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            // Product and unit fields are looked up from the stored IDs. If a lookup fails, those
            // fields stay blank. The Tag holds the ID as a string, which Sub_AllowSave and
            // Sub_SaveBill read back with ClsPub.isLong.
            if (imodel.GetInfoByID(BillOld.omodel.HMaterID))
            {
                txtHMaterID.Text = imodel.omodel.HName;
                txtHMaterID.Tag = imodel.omodel.HItemID.ToString();
                txtHMaterNumber.Text = imodel.omodel.HNumber;
                txtHMaterModel.Text = imodel.omodel.HModel;
            }
            if (umodel.GetInfoByID(BillOld.omodel.HUnitID))
            {
                txtHUnitID.Text = umodel.omodel.HName;
                txtHUnitID.Tag = umodel.omodel.HItemID.ToString();
                txtHUnitNumber.Text = umodel.omodel.HNumber;
            }
            txtHPlanQty.Text = BillOld.omodel.HPlanQty.ToString();
            dtpHPlanBeginDate.Value = BillOld.omodel.HPlanBeginDate;
            dtpHPlanEndDate.Value = BillOld.omodel.HPlanEndDate;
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
            foreach (ClsSc_ProcessPlanSub oSub in BillOld.DetailColl)
            {
                // A row is appended whenever i reaches the last existing row, so row i exists
                // before it is written. Example: a grid with 3 rows and 4 detail entries writes
                // rows 0 and 1 directly, then appends at i = 2 and at i = 3, ending with 5 rows
                // and row 4 blank.
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                // The "*" in the hidden tag column marks each loaded row as filled.
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HBillNoCol].Value = oSub.HBillNo;
                grdMain.Rows[i].Cells[HProcNoCol].Value = oSub.HProcNo;
                grdMain.Rows[i].Cells[HProcIDCol].Value = oSub.HProcID;
                grdMain.Rows[i].Cells[HProcNumberCol].Value = oSub.HProcNumber;
                // The process name is looked up while its number comes from the stored row. For
                // department, group and worker, the number is stored and only the name is looked
                // up. For work centers and resources, both number and name come from the lookup. A
                // failed lookup leaves that cell empty.
                if (omodel.GetInfoByID(oSub.HProcID))
                {
                    grdMain.Rows[i].Cells[HProcNameCol].Value = omodel.omodel.HName;
                }
                grdMain.Rows[i].Cells[HWorkRemarkCol].Value = oSub.HWorkRemark;
                grdMain.Rows[i].Cells[HCenterIDCol].Value = oSub.HCenterID;
                if (cmodel.GetInfoByID(oSub.HCenterID))
                {
                    grdMain.Rows[i].Cells[HCenterNumberCol].Value = cmodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HCenterNameCol].Value = cmodel.omodel.HName;
                }
                grdMain.Rows[i].Cells[HDeptIDCol].Value = oSub.HDeptID;
                grdMain.Rows[i].Cells[HDeptNumberCol].Value = oSub.HDeptNumber;
                if (dmodel.GetInfoByID(oSub.HDeptID))
                {
                    grdMain.Rows[i].Cells[HDeptNameCol].Value = dmodel.omodel.HName;
                }
                grdMain.Rows[i].Cells[HGroupIDCol].Value = oSub.HGroupID;
                grdMain.Rows[i].Cells[HGroupNumberCol].Value = oSub.HGroupNumber;
                if (gmodel.GetInfoByID(oSub.HGroupID))
                {
                    grdMain.Rows[i].Cells[HGroupNameCol].Value = gmodel.omodel.HName;
                }
                grdMain.Rows[i].Cells[HWorkerIDCol].Value = oSub.HWorkerID;
                grdMain.Rows[i].Cells[HWorkerNumberCol].Value = oSub.HWorkerNumber;
                if (emodel.GetInfoByID(oSub.HWorkerID))
                {
                    grdMain.Rows[i].Cells[HWorkerNameCol].Value = emodel.omodel.HName;
                }
                grdMain.Rows[i].Cells[HSourceIDCol].Value = oSub.HSourceID;
                if (semodel.GetInfoByID(oSub.HSourceID))
                {
                    grdMain.Rows[i].Cells[HSourceNumberCol].Value = semodel.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSourceNameCol].Value = semodel.omodel.HName;
                }
                grdMain.Rows[i].Cells[HQtyCol].Value = oSub.HQty;
                grdMain.Rows[i].Cells[HWorkingQtyCol].Value = oSub.HWorkingQty;
                grdMain.Rows[i].Cells[HTimeUnitCol].Value = oSub.HTimeUnit;
                grdMain.Rows[i].Cells[HPlanWorkTimesCol].Value = oSub.HPlanWorkTimes;
                // Plan dates are written as short date strings; Sub_SaveBill turns them back into
                // dates with ClsPub.isDate.
                grdMain.Rows[i].Cells[HPlanBeginDateCol].Value = oSub.HPlanBeginDate.ToShortDateString();
                grdMain.Rows[i].Cells[HPlanEndDateCol].Value = oSub.HPlanEndDate.ToShortDateString();
                grdMain.Rows[i].Cells[HICMOInterIDCol].Value = oSub.HICMOInterID;
                grdMain.Rows[i].Cells[HICMOBillNoCol].Value = oSub.HICMOBillNo;
                grdMain.Rows[i].Cells[HBeginDayQtyCol].Value = oSub.HBeginDayQty;
                grdMain.Rows[i].Cells[HBeginFixQtyCol].Value = oSub.HBeginFixQty;
                grdMain.Rows[i].Cells[HFixWorkDaysCol].Value = oSub.HFixWorkDays;
                grdMain.Rows[i].Cells[HTrunWorkDaysCol].Value = oSub.HTrunWorkDays;
                grdMain.Rows[i].Cells[HReadyTimesCol].Value = oSub.HReadyTimes;
                grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = oSub.HSeOrderInterID;
                grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = oSub.HSeOrderEntryID;
                grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = oSub.HSeOrderBillNo;
                grdMain.Rows[i].Cells[HCloseManCol].Value = oSub.HCloseMan;
                grdMain.Rows[i].Cells[HCloseTypeCol].Value = oSub.HCloseType;
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = oSub.HRelationQty;
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = oSub.HRelationMoney;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oSub.HSourceInterID;
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID;
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                grdMain.Rows[i].Cells[HRemarkCol].Value = oSub.HRemark;
                i++;
            }
            // Sub_OperStatus reads the labels filled above, so the Checked, Closed or Deleted
            // stamp matches the loaded bill.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        //新建单据，界面上的一些初始化
        private void Sub_AddBill() 
        {
            // Both bill objects are replaced, so a save in Add starts clean and BillOld no longer
            // points at a stored bill. A fresh number from CreateBillCode then goes into
            // txtHBillNo, which is enabled for typing.
            BillNew = new ClsSc_ProcessPlan();
            BillOld = new ClsSc_ProcessPlan();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType,
                            ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();

            // Every new bill gets the inner bill number the caller set, including one started
            // after 放弃 or from Sub_First on an empty table.
            txtHInnerBillNo.Text = this.HInnerBillNo;
        }


        #region 按钮控制
        /// <summary>
        /// 控制状态条所有按钮可用性
        /// 根据当前操作状态如（新建、浏览等）、当前单据的审核状态、最前一张、最后一张
        /// </summary>
        public void Sub_OperStatus()
        {

            #region  工具条
            // In Browse a base set of buttons is enabled, then three label tests narrow it.
            // Checker filled with closer empty shows Checked. Checker and closer filled shows
            // Closed. A filled deleter shows Deleted whatever the others hold.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Browse://浏览

                    yl.Enabled = true;
                    xz.Enabled = true;//先允许增加，因为当没有单据时，可以先增加，再返回来修改
                    xg.Enabled = true;//允许修改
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
                    // An empty checker alone decides this branch. The closer label is only looked
                    // at for checked bills.
                    if (txtHChecker.Text.Trim() == "")//单据没有审核
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        xg.Enabled = true;//允许修改
                        sc.Enabled = true;//允许删除

                        
                        this.pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else
                    {
                        // Inside this else the checker is already non-empty, so the test reduces
                        // to whether the closer label is empty.
                        if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")//已经审核且没有关闭
                        {
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            xg.Enabled = false;//禁止修改
                            sc.Enabled = false;//禁止删除
                            pic1.Visible = true;
                            // The stamp images are loaded from the Pic folder under ClsPub.AppPath
                            // on each refresh. A missing file makes Image.FromFile throw.
                            pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                        }
                        else//已经关闭
                        {
                            sh.Enabled = false;
                            qsh.Enabled = false;
                            xg.Enabled = false;//禁止修改
                            sc.Enabled = false;//禁止删除
                            pic1.Visible = true;
                            pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                        }
                    }
                   
                    // This runs after the check and close branches, so the deleted state wins over
                    // them.
                    if (txtHDeleteMan.Text.Trim() != "")//废弃
                    {
                        xg.Enabled = false;//禁止修改
                        sc.Enabled = false;//禁止删除
                        AddRow.Enabled = false;
                        DelRow.Enabled = false;
                        bc.Enabled = false;
                        fq.Enabled = false;
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // Browse ends with the header disabled and grdStatus false, so the grid
                    // handlers stop reacting until Add or Edit.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                   
                    break;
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
                    // Add and Edit enable the same controls. They differ only in what
                    // Sub_SaveBill does with the bill.
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    fz.Enabled = false;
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
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
            }
            #endregion
        }
        #endregion

        #region 单据保存
        /// <summary>
        /// 检查单据录入数据是否合法
        /// 1、产品、单位、任务单是否存在；2、单据编号是否重复；
        /// 3、表体是否存在数据
        /// </summary>
        /// <returns>检查成功返回TRUE,否则返回FALSE</returns>
        private bool Sub_AllowSave()
        {
            //检查单据是否录入完全
            if (ClsPub.isLong(this.txtHMaterID.Tag) == 0)//产品为空
            {
                // The product is judged by the ID in the Tag, not by the text. A Tag that
                // ClsPub.isLong turns into 0 fails even when a name is shown, and emptying the
                // name box resets the Tag to "0".
                MessageBox.Show("产品不存在！", "提示");
                return false;
            }
            if (ClsPub.isLong(this.txtHUnitID.Tag) == 0)//单位为空
            {
                // The unit uses the same Tag test, and txtHUnitID_TextChanged resets the unit Tag
                // the same way.
                MessageBox.Show("单位不存在！", "提示");
                return false;
            }
            if (ClsPub.isStrNull(this.txtHICMOBillNo.Text) == "")//任务单为空
            {
                // The task-bill number only has to be non-empty; it is not looked up.
                MessageBox.Show("任务单不存在！", "提示");
                return false;
            }

            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, //单据号重复
                this.txtHBillNo.Text.Trim(), this.BillStatus, BillOld.omodel.HInterID) == true)
            {
                // The number was trimmed for this test, the same trimming Sub_SaveBill applies
                // when storing it. The current BillStatus and BillOld's HInterID are passed along
                // with it.
                MessageBox.Show("单据号重复！", "提示");
                return false;
            }

            bool blnMain = false;
            //表体录入为空，检查
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (IsNullRow(i) == false)
                {
                    // One row with a process ID is enough, and the scan stops at the first.
                    // Example: with rows 0 and 1 empty and row 2 filled, it passes at i = 2.
                    blnMain = true;
                    break;
                }
            }
            if (blnMain == false)
            {
                MessageBox.Show("明细行不存在！", "提示");
                return false;
            }

            return true;
        }

        private bool Sub_SaveBill()
        {
            //新建一个明细行对象
            ClsSc_ProcessPlanSub temSub = new ClsSc_ProcessPlanSub();
            // BillNew is rebuilt on each attempt, so nothing from an earlier failed save remains
            // in it.
            BillNew = new ClsSc_ProcessPlan();



            // Validation runs before any field is copied. On failure, nothing is sent to the
            // database and the form stays in Add or Edit.
            if (Sub_AllowSave() == false)
            {
                // Returning here sends nothing to the database and leaves the form in Add or Edit.
                return false;
            }



            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                // In Edit the key of the displayed bill is carried over so ModifyBill updates that
                // record. In Add the key is left for AddBill.
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }

            #region 取得主录入字段值到对象
            // Year and period come from the bill date: a date in March gives HPeriod 3 and that
            // date's year as HYear.
            BillNew.omodel.HYear = this.dtpHDate.Value.Year; //会计年度
            BillNew.omodel.HPeriod = this.dtpHDate.Value.Month;//会计月份
            BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();//单行文本
            BillNew.omodel.HDate = this.dtpHDate.Value;//日期型

            BillNew.omodel.HICMOBillNo = this.txtHICMOBillNo.Text.Trim();//单行文本
            // The IDs come from the Tags set by the pickers or by a task-bill selection. The
            // numbers come from the read-only text boxes beside them.
            BillNew.omodel.HMaterID = Pub_Class.ClsPub.isLong(txtHMaterID.Tag);
            BillNew.omodel.HMaterNumber = txtHMaterNumber.Text.Trim();//单行文本
            BillNew.omodel.HUnitID = Pub_Class.ClsPub.isLong(txtHUnitID.Tag);
            BillNew.omodel.HUnitNumber = txtHUnitNumber.Text.Trim();//单行文本
            BillNew.omodel.HPlanQty = Pub_Class.ClsPub.isDoule(txtHPlanQty.Text);
            BillNew.omodel.HPlanBeginDate = this.dtpHPlanBeginDate.Value;//日期型
            BillNew.omodel.HPlanEndDate = this.dtpHPlanEndDate.Value;//日期型
            BillNew.omodel.HExplanation = this.txtHExplanation.Text.Trim();//单行文本

            BillNew.omodel.HInnerBillNo = this.txtHInnerBillNo.Text.Trim();//单行文本
            BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();//多行文本体
            #endregion


            #region 取得子录入字段值到对象

            BillNew.DetailColl = new List<ClsSc_ProcessPlanSub>();

            // Rows are kept by process ID, not by the "*" tag, so a tagged row with no process is
            // dropped.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (Pub_Class.ClsPub.isLong(this.grdMain.Rows[i].Cells[HProcIDCol].Value) != 0)//工序存在
                {
                    ClsSc_ProcessPlanSub omodel = new ClsSc_ProcessPlanSub();
                    // HEntryID is the grid row index, so entries keep gaps. Example: with rows 0
                    // and 2 filled and row 1 empty, the saved entries are 0 and 2.
                    omodel.HEntryID = i;//单行文本
                    omodel.HBillNo = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HBillNoCol].Value);//单行文本
                    omodel.HProcNo = ClsPub.isLong(grdMain.Rows[i].Cells[HProcNoCol].Value);//单行文本
                    omodel.HProcID = ClsPub.isLong(grdMain.Rows[i].Cells[HProcIDCol].Value);//单行文本
                    omodel.HProcNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HProcNumberCol].Value);//单行文本
                    // Name columns are not copied; Sub_ShowBill rebuilds them from the IDs.
                    omodel.HWorkRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HWorkRemarkCol].Value);
                    omodel.HCenterID = ClsPub.isLong(grdMain.Rows[i].Cells[HCenterIDCol].Value);//单行文本
                    omodel.HDeptID = ClsPub.isLong(grdMain.Rows[i].Cells[HDeptIDCol].Value);//单行文本
                    omodel.HDeptNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HDeptNumberCol].Value);
                    omodel.HGroupID = ClsPub.isLong(grdMain.Rows[i].Cells[HGroupIDCol].Value);//单行文本
                    omodel.HGroupNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HGroupNumberCol].Value);
                    omodel.HWorkerID = ClsPub.isLong(grdMain.Rows[i].Cells[HWorkerIDCol].Value);//单行文本
                    omodel.HWorkerNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HWorkerNumberCol].Value);
                    omodel.HSourceID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceIDCol].Value);//单行文本
                    omodel.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);//单行文本
                    omodel.HTimeUnit = ClsPub.isStrNull(grdMain.Rows[i].Cells[HTimeUnitCol].Value);//单行文本
                    omodel.HPlanWorkTimes = ClsPub.isSingle(grdMain.Rows[i].Cells[HPlanWorkTimesCol].Value);//单行文本
                    omodel.HPlanBeginDate = ClsPub.isDate(grdMain.Rows[i].Cells[HPlanBeginDateCol].Value);//日期型
                    omodel.HPlanEndDate = ClsPub.isDate(grdMain.Rows[i].Cells[HPlanEndDateCol].Value);//日期型
                    omodel.HICMOInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HICMOInterIDCol].Value);//单行文本
                    omodel.HICMOBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HICMOBillNoCol].Value);


                    omodel.HSeOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);//单行文本
                    omodel.HSeOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);//单行文本
                    omodel.HSeOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);


                    omodel.HWorkingQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HWorkingQtyCol].Value);//单行文本

                    omodel.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);//多行文本体
                    omodel.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    omodel.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    omodel.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    omodel.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);

                    omodel.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    omodel.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);

                    // Margin, wait and preparation values go through isSingle, quantities and
                    // amounts through isDoule, and IDs through isLong.
                    omodel.HBeginDayQty = ClsPub.isSingle(grdMain.Rows[i].Cells[HBeginDayQtyCol].Value);
                    omodel.HBeginFixQty = ClsPub.isSingle(grdMain.Rows[i].Cells[HBeginFixQtyCol].Value); ;
                    omodel.HFixWorkDays = ClsPub.isSingle(grdMain.Rows[i].Cells[HFixWorkDaysCol].Value); ;
                    omodel.HTrunWorkDays = ClsPub.isSingle(grdMain.Rows[i].Cells[HTrunWorkDaysCol].Value); ;
                    omodel.HReadyTimes = ClsPub.isSingle(grdMain.Rows[i].Cells[HReadyTimesCol].Value);

                    BillNew.DetailColl.Add(omodel);
                }
            }
            #endregion


            bool blnAllow;

            // Add or Edit decides only which call is made; both send the same BillNew.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                blnAllow = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
                
            }
            else//修改
            {
                blnAllow = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
              
            }

            if (blnAllow == true)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");

                //每个单据在保存后，要根据不同作，给变量BillStatus属性赋值（一般赋忙浏览）
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;

                    // After an add, the new key is read from BillNew once AddBill returns and
                    // copied into BillOld. Sub_ShowBill then reloads from the database, so the
                    // screen shows what was stored. An edit only switches to Browse and keeps the
                    // typed values on screen.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;//如果是新建时，保存后将变量BillNew(新对象).HInterID赋给BillOld(旧对象).HInterID
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                }
                // This locks the header and grid again and brings back navigation.
                Sub_OperStatus();

                return true;
            }
            // On failure the status is unchanged, so the bill stays editable and can be saved
            // again.
            MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            return false;
        }
        #endregion

        #region  表体操作
        /// <summary>
        /// 表体标头初始化
        /// </summary>
        private void initGrid()
        {

         
                // 48 columns cover constants 0 to 47. Titles set after initGridFst overwrite any
                // it gave the same columns.
                grdMain.ColumnCount = 48;//表体列数
                //初始化行标记、序号
                Xt_BaseBillFun.initGridFst(grdMain, this.Name);
                grdMain.Columns[HSnoCol].HeaderText = "序号";//输入列标题
                grdMain.Columns[HRemarkCol].HeaderText = "备注";//输入列标题

                //自定义列设置
                grdMain.Columns[HBillNoCol].HeaderText = "工序计划单号";
                grdMain.Columns[HProcNoCol].HeaderText = "工序号";
                grdMain.Columns[HProcNameCol].HeaderText = "工序";
                grdMain.Columns[HProcNumberCol].HeaderText = "工序代码";

                grdMain.Columns[HWorkRemarkCol].HeaderText = "加工说明";
                grdMain.Columns[HCenterNameCol].HeaderText = "工作中心";

                grdMain.Columns[HDeptNameCol].HeaderText = "加工车间";
                grdMain.Columns[HDeptNumberCol].HeaderText = "加工车间代码";

                grdMain.Columns[HGroupNameCol].HeaderText = "班组";
                grdMain.Columns[HGroupNumberCol].HeaderText = "班组代码";

                grdMain.Columns[HWorkerNameCol].HeaderText = "操作工";
                grdMain.Columns[HWorkerNumberCol].HeaderText = "操作工代码";

                grdMain.Columns[HSourceNameCol].HeaderText = "生产资源";

                grdMain.Columns[HQtyCol].HeaderText = "计划数量";

                grdMain.Columns[HWorkingQtyCol].HeaderText = "在制品数量";

                grdMain.Columns[HTimeUnitCol].HeaderText = "时间单位";

                grdMain.Columns[HPlanWorkTimesCol].HeaderText = "计划加工时间";

                grdMain.Columns[HPlanBeginDateCol].HeaderText = "计划开工日期";
                grdMain.Columns[HPlanEndDateCol].HeaderText = "计划完工日期";

                grdMain.Columns[HICMOInterIDCol].HeaderText = "任务单ID";
                grdMain.Columns[HICMOBillNoCol].HeaderText = "任务单号";

                grdMain.Columns[HBeginDayQtyCol].HeaderText = "开工余量（天数)";
                grdMain.Columns[HBeginFixQtyCol].HeaderText = "开工余量（固数）";

                grdMain.Columns[HFixWorkDaysCol].HeaderText = "上道固定天数";
                grdMain.Columns[HTrunWorkDaysCol].HeaderText = "上道循环周期";
                grdMain.Columns[HReadyTimesCol].HeaderText = "本道准备时间";

                grdMain.Columns[HSeOrderInterIDCol].HeaderText = "销售订单主ID";
                grdMain.Columns[HSeOrderEntryIDCol].HeaderText = "销售订单子ID";
                grdMain.Columns[HSeOrderBillNoCol].HeaderText = "销售订单号";

                grdMain.Columns[HCloseManCol].HeaderText = "行关闭";
                grdMain.Columns[HCloseTypeCol].HeaderText = "关闭类型";


                grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
                grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
                grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
                grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";

                grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
                grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
                
               
                // ID columns and the work-center and resource number columns are hidden but still
                // filled and read on save. The tag column is hidden too.
                grdMain.Columns[HProcIDCol].Visible = false;
                grdMain.Columns[HCenterIDCol].Visible = false;
                grdMain.Columns[HCenterNumberCol].Visible = false;
                grdMain.Columns[HDeptIDCol].Visible = false;
         
                grdMain.Columns[HGroupIDCol].Visible = false;

                grdMain.Columns[HWorkerIDCol].Visible = false;

                grdMain.Columns[HSourceIDCol].Visible = false;
                grdMain.Columns[HSourceNumberCol].Visible = false;
                grdMain.Columns[HTagCol].Visible = false;
                //统一收尾
            



                //自定义合计列
                string sHCol, sCCol;
                // sHCol is a comma-separated list of column indexes handed to initGridLast. With
                // the constants above it reads
                // "3,6,5,7,10,13,12,16,15,19,18,22,23,24,25,26,27,28,29,30,36,37,31,32,33,34,35,38",
                // in concatenation order rather than column order.
                sHCol = HProcNoCol.ToString() + ","
                      + HProcNameCol.ToString() + ","
                      + HProcNumberCol.ToString() + ","
                     + HWorkRemarkCol.ToString() + ","
                     + HCenterNameCol.ToString() + ","
                     + HDeptNameCol.ToString() + ","
                     + HDeptNumberCol.ToString() + ","

                      + HGroupNameCol.ToString() + ","
                       + HGroupNumberCol.ToString() + ","
                        + HWorkerNameCol.ToString() + ","
                         + HWorkerNumberCol.ToString() + ","
                     + HSourceNameCol.ToString() + ","
                     + HQtyCol.ToString() + ","
                     + HWorkingQtyCol.ToString() + ","
                     + HTimeUnitCol.ToString() + ","

                      + HPlanWorkTimesCol.ToString() + ","
                      + HPlanBeginDateCol.ToString() + ","
                      + HPlanEndDateCol.ToString() + ","
                       + HICMOInterIDCol.ToString() + ","
                        + HICMOBillNoCol.ToString() + ","
                      + HSeOrderInterIDCol.ToString() + ","
                      + HSeOrderEntryIDCol.ToString() + ","
                         + HBeginDayQtyCol.ToString() + ","
                     + HBeginFixQtyCol.ToString() + ","
                     + HFixWorkDaysCol.ToString() + ","
                     + HTrunWorkDaysCol.ToString() + ","
                     + HReadyTimesCol.ToString() + ","

                      + HSeOrderBillNoCol.ToString();
           

          

                string sQtyCol;


                // sQtyCol holds only "23", the plan quantity column. Both strings go to
                // initGridLast with oSumGrid.
                sQtyCol = HQtyCol.ToString();
      

                Xt_BaseBillFun.initGridLast(sHCol, sQtyCol, oSumGrid);

          
        }

        /// <summary>
        /// 记录行数
        /// </summary>
        /// <param name="sRow"></param>
        /// <param name="sTag"></param>
        private void RowCount(int sRow, int sTag)
        {
        }

        public bool CheckGridCell(Pub_Class.Cell oCell)//检查单元格数据
        {
            // Row and Col come from the Pub_Class.Cell passed in, and Row indexes grdMain
            // directly, so it must be an existing row.
            int Row = oCell.Row;
            int Col = oCell.Col;

            // A check on the process ID column returns false and does not mark the row.
            if (Col == HProcIDCol)//工序列
            {

                return false;
            }


            // HTagCol is hidden. The "*" marks the row as edited.
            grdMain.Rows[Row].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;//在Pub_GridView.dll中非引用型对象参数修改后，没有一次性传递给主窗体，作个补充。

            return true;

        
        }
        /// <summary>
        /// 检查表体某行是否为空行
        /// </summary>
        /// <param name="Row">行号</param>
        /// <returns></returns>
        private bool IsNullRow(int Row)
        {
            // A row counts as empty when it has no process ID.
            return Xt_BaseBillFun.IsNullRow(Row, HProcIDCol, this.grdMain);
        }

        /// <summary>
        /// 检查表体某行是否合法
        /// </summary>
        /// <param name="Row">行号</param>
        private bool CheckGridRow(int Row)
        {
            // Returns true for any Row. oCell ends holding the last column of that row.
            Cell oCell = new Cell();
            int j = 0;
            for (j = 0; j < grdMain.ColumnCount; j++)
            {
                oCell.Row = Row;
                oCell.Col = j;
            }
            return true;
        }

        /// <summary>
        /// 键盘按下时响应的效果
        /// </summary>
        /// <param name="sKeyCode">键值</param>
        /// <param name="sRow">光标当前行</param>
        /// <param name="sCol">当前列</param>
        /// <param name="oEdit">当前文本编辑框控件</param>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol,
                   DataGridViewTextBoxEditingControl oEdit)
        { 

         //存储基础档案的变量
            DAL.ClsGy_Process_View              omodel = new ClsGy_Process_View();//工序
            // One view object per picker is created on every key press, before the grdStatus test.
            // Only F7 acts, and only in six columns: process number, work-center name, department
            // number, group number, worker number and resource name.
            DAL.ClsGy_WorkCenter_View              cmodel = new ClsGy_WorkCenter_View();//工作中心
            DAL.ClsK3_Department_View              dmodel = new ClsK3_Department_View();//加工车间
            DAL.ClsGy_Group_View gmodel = new ClsGy_Group_View();//班组
            DAL.ClsK3_Employee_View                 emodel = new ClsK3_Employee_View();//操作工
            DAL.ClsGy_Source_View                  semodel = new ClsGy_Source_View();//生产资源

            if (grdStatus==false)
            {
                return;
            }

            // This is set for any key while editing is allowed, including keys with no action.
            oSumGrid.EditStatus = true;//在DLL中非引用型对象参数修改后，没有一次性传递给主窗体，作个补充。


            switch (sKeyCode)//根据键码的值进行处理
            {
              
                case (int)Keys.F7://F7选基础资料
                    #region//F7选基础资料
                    switch (sCol)
                    {                  
                        case HProcNumberCol://F7选工序

                            omodel.WherePart = "";
                            // The picker opens with no filter. A pick writes ID, number and name
                            // into the row and puts the number into the open editor, because the
                            // editor's text becomes the cell value when editing ends. Cancelling
                            // clears all three cells with ID 0, so Sub_SaveBill later drops the
                            // row.
                            if (omodel.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HProcIDCol].Value = omodel.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HProcNumberCol].Value = omodel.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HProcNameCol].Value = omodel.oModel.HName;

                                EditingControl.Text = omodel.oModel.HNumber;
                                
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HProcIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HProcNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HProcNameCol].Value = "";

                            }
                            break;
                        case HCenterNameCol://F7选工作中心

                            cmodel.WherePart = "";
                            // The work center follows the same pattern, reached from its visible
                            // name column. Its ID and number columns are hidden.
                            if (cmodel.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HCenterIDCol].Value = cmodel.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HCenterNumberCol].Value = cmodel.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HCenterNameCol].Value = cmodel.oModel.HName;

                                EditingControl.Text = cmodel.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HCenterIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HCenterNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HCenterNameCol].Value = "";

                            }

                            break;
                        case HDeptNumberCol://F7选加工车间

                            dmodel.WherePart = "";
                            // Department, group and worker follow the same pattern from their
                            // number columns. A cancel clears only that item's three cells and
                            // leaves the process untouched.
                            if (dmodel.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HDeptIDCol].Value = dmodel.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HDeptNumberCol].Value = dmodel.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HDeptNameCol].Value = dmodel.oModel.HName;

                                EditingControl.Text = dmodel.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HDeptIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HDeptNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HDeptNameCol].Value = "";

                            }
                            break;

                        case HGroupNumberCol://F7选班组

                            gmodel.WherePart = "";
                            if (gmodel.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HGroupIDCol].Value = gmodel.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = gmodel.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HGroupNameCol].Value = gmodel.oModel.HName;

                                EditingControl.Text = gmodel.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HGroupIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HGroupNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HGroupNameCol].Value = "";

                            }
                            break;

                        case HWorkerNumberCol://F7选操作工

                            emodel.WherePart = "";
                            if (emodel.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = emodel.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HWorkerNumberCol].Value = emodel.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = emodel.oModel.HName;

                                EditingControl.Text = emodel.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HWorkerIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HWorkerNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HWorkerNameCol].Value = "";

                            }

                            break;
                        case HSourceNameCol://F7选生产资源

                            semodel.WherePart = "";
                            // The resource is picked from its name column. Its ID and number
                            // columns are hidden, and a cancel resets all three.
                            if (semodel.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HSourceIDCol].Value = semodel.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = semodel.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HSourceNameCol].Value = semodel.oModel.HName;

                                EditingControl.Text = semodel.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HSourceIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSourceNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSourceNameCol].Value = "";

                            }

                            break;
                        default:

                            break;

                    }
                    break;
                    #endregion

             
            }
        }
        #endregion

        //单据来源按钮
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            
        }

        //将选中的数据列表放到互动单据界面中
        void FillSelectData(List<BillSelect> oList)
        {
            DataSet sItemDs;

            SQLHelper.ClsCN downComm = new SQLHelper.ClsCN();
            // Changelock keeps oSumGrid from recomputing sums while rows are added. It is released
            // and SetSumGrid runs once at the end.
            oSumGrid.Changelock = true;//锁定表体合计函数
            // Rebuilding the grid first means rows already on screen are replaced by the
            // selection.
            initGrid();

            // i starts at -1 and is increased for every selection before its type is tested. The
            // same i addresses the row written for that selection.
            int i = -1;
            foreach (BillSelect oSelect in oList)
            {
                i++;
  
                // Only selections whose BillType is "3710" produce a row. Each one appends a row
                // and queries h_v_K3_ICMOProcByMaterType by the selection's main and sub IDs, both
                // passed through ClsPub.isLong. The result then goes to Sub_WriteInForm.
                if (oSelect.BillType == "3710")//生产任务单
                {
          
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";

                    //获得物料信息
                    sItemDs = downComm.RunProcReturn("select * from h_v_K3_ICMOProcByMaterType where hmainid=" + ClsPub.isLong(oSelect.BillMainID) + " and hsubid=" + ClsPub.isLong(oSelect.BillSubID), "h_v_K3_ICMOProcByMaterType");

                    //将选中的生产任务写入单据
                    Sub_WriteInForm(sItemDs.Tables[0], i);
                }
            
            }
            oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);//先把行合计算进去，在另外处理单据行合计。这句写在表格单元编辑结束处
        }

        //写单据表头
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            // Only the first row of the result is read, and the header is overwritten for each
            // selection. After several selections it therefore shows the product, unit, plan dates
            // and task-bill number of the last one. An empty result makes Rows[0] throw.
            txtHMaterID.Tag = ClsPub.isInt(oTable.Rows[0]["HMaterID"].ToString());
            txtHMaterID.Text = oTable.Rows[0]["物料名称"].ToString();
            txtHMaterNumber.Text = oTable.Rows[0]["物料代码"].ToString();
            txtHMaterModel.Text = oTable.Rows[0]["规格型号"].ToString();

            // Here the Tags get ints, while the pickers store strings; ClsPub.isLong reads them on
            // save.
            txtHUnitID.Tag = ClsPub.isInt(oTable.Rows[0]["HUnitID"].ToString());
            txtHUnitID.Text = oTable.Rows[0]["计量单位"].ToString();
            txtHUnitNumber.Text = oTable.Rows[0]["计量单位代码"].ToString();

            // The header dates are parsed with ClsPub.isDate, while the same text goes unparsed
            // into the row's date cells below.
            this.dtpHPlanBeginDate.Value = ClsPub.isDate(oTable.Rows[0]["计划开工日期"].ToString());
            this.dtpHPlanEndDate.Value = ClsPub.isDate(oTable.Rows[0]["计划完工日期"].ToString());
            this.txtHICMOBillNo.Text = oTable.Rows[0]["单据号"].ToString();

            // A "*" in HTagCol marks the row as touched, the same marker CheckGridCell
            // sets.
            grdMain.Rows[i].Cells[HTagCol].Value="*";
            //工作中心
 
            grdMain.Rows[i].Cells[HCenterIDCol].Value = oTable.Rows[0]["Hcenterid"].ToString();
            grdMain.Rows[i].Cells[HCenterNumberCol].Value = oTable.Rows[0]["工作中心代码"].ToString();
            grdMain.Rows[i].Cells[HCenterNameCol].Value = oTable.Rows[0]["工作中心"].ToString();
            //部门id及代码

            grdMain.Rows[i].Cells[HDeptIDCol].Value = oTable.Rows[0]["HDeptID"].ToString();
            grdMain.Rows[i].Cells[HDeptNumberCol].Value = oTable.Rows[0]["部门代码"].ToString();
            grdMain.Rows[i].Cells[HDeptNameCol].Value = oTable.Rows[0]["部门"].ToString();

            //工序及代码

            grdMain.Rows[i].Cells[HProcNoCol].Value = oTable.Rows[0]["工序号"].ToString();
            grdMain.Rows[i].Cells[HProcIDCol].Value = oTable.Rows[0]["hprocid"].ToString();
            grdMain.Rows[i].Cells[HProcNumberCol].Value = oTable.Rows[0]["工序代码"].ToString();
            grdMain.Rows[i].Cells[HProcNameCol].Value = oTable.Rows[0]["工序名称"].ToString();

            //计划单号
            grdMain.Rows[i].Cells[HBillNoCol].Value = ClsPub.CreateBillCode(BillNew.BillType,
                            ref ClsPub.sExeReturnInfo, true);

            // Each row has just received its own number from CreateBillCode, which is called once
            // per selected row.
            grdMain.Rows[i].Cells[HPlanBeginDateCol].Value = oTable.Rows[0]["计划开工日期"].ToString();
            grdMain.Rows[i].Cells[HPlanEndDateCol].Value = oTable.Rows[0]["计划完工日期"].ToString();
            // The task quantity becomes the row's plan quantity, the column given to initGridLast
            // as sQtyCol.
            grdMain.Rows[i].Cells[HQtyCol].Value = oTable.Rows[0]["任务数量"].ToString();

            //任务单ID
            grdMain.Rows[i].Cells[HICMOInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HICMOBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();

            // The task bill is recorded twice from the same result row: as ICMO ID and number, and
            // as source main ID, entry ID, type and number.
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["hbilltype"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();


        }

        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Material_View                  imodel = new ClsK3_Material_View();
            DAL.ClsK3_Unit_View                    umodel = new ClsK3_Unit_View();
            // The picker returns the chosen item in imodel.omodel. Its ID goes into the Tag first,
            // then GetInfoByID refreshes number, name and model.
            if (imodel.RefreshView())
            {
                txtHMaterID.Tag = imodel.omodel.HItemID.ToString();
                if (imodel.GetInfoByID(imodel.omodel.HItemID))
                {
                    txtHMaterNumber.Text = imodel.omodel.HNumber;//代码号
                    this.txtHMaterID.Text = imodel.omodel.HName;//名称
                    this.txtHMaterModel.Text = imodel.omodel.HModel;//规格型号

                    // The unit comes from the material's own HUnitID, so choosing a product also
                    // sets its unit.
                    if (umodel.GetInfoByID (imodel.omodel.HUnitID))
                    {
                       txtHUnitID.Tag = umodel.omodel.HItemID.ToString();
                        this.txtHUnitID.Text = umodel.omodel.HName;
                        txtHUnitNumber.Text = umodel.omodel.HNumber;
                    }
                    else 
                    {
                        // Only the texts are cleared here. Clearing txtHUnitID fires
                        // txtHUnitID_TextChanged, which resets its Tag to "0" and empties the unit
                        // number when the text actually changed.
                        this.txtHUnitID.Text = "";
                        txtHUnitNumber.Text = "";
                    }

                }
                else
                {
                    this.txtHMaterID.Text = "";
                    txtHMaterNumber.Text = "";
                    this.txtHMaterModel.Text = "";
                    this.txtHUnitID.Text = "";
                    txtHUnitNumber.Text = "";

                }
            }
            else
            {
                // On cancel the product texts are cleared, and txtHMaterID_TextChanged turns the
                // Tag into "0". The unit fields keep their values.
                this.txtHMaterID.Text = "";
                txtHMaterNumber.Text = "";
                this.txtHMaterModel.Text = "";
            }

        }



        private void cmdHUnitID_Click(object sender, EventArgs e)
        {
            DAL.ClsK3_Unit_View 
                umodel = new ClsK3_Unit_View();
            // This picker reports through umodel.oModel. On cancel, txtHUnitID_TextChanged resets
            // the Tag once the text is cleared.
            if (umodel.RefreshView())
            {
                this.txtHUnitID.Text = umodel.oModel.HName;
                txtHUnitID.Tag = umodel.oModel.HItemID.ToString();
                txtHUnitNumber.Text = umodel.oModel.HNumber;
            }
            else
            {
                this.txtHUnitID.Text = "";
                txtHUnitNumber.Text = "";

            }

        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The column comes from CurrentCell rather than from e. AllowEdit returning true
            // cancels the edit, so true means the column is closed to editing in the current
            // state.
            int col = this.grdMain.CurrentCell.ColumnIndex;//获得当前列编码
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, col) == true)
            {
                e.Cancel = true;
            }

        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)//修改后重新进行合计
        {      
            // Sums are recomputed after each finished edit.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);//先把行合计算进去，在另外处理单据行合计。这句写在表格单元编辑结束处
          
             RowCount(e.RowIndex, 0); ;//记录单据体行数

             // The KeyDown handler attached in EditingControlShowing is detached here.
             // DataGridView reuses its text editing control across cells, so without this each
             // edit would add another handler and one F7 would open the picker several times.
             if (EditingControl != null)//当前控件被激活
             {
                 //以下两句为一次性用法，把记录当前编辑控件的变量去掉
                 EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                 EditingControl = null;
             }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)//单元格之间层的，用于控制编辑单元格
        { 
            // Does nothing outside Add and Edit. Otherwise sums refresh and CheckGridRow runs on
            // oSumGrid.OldCell.Row.
            if (grdStatus == false) { return; }

           DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (CheckGridRow(oSumGrid.OldCell.Row) == false)//检查失败
            {
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // SetSumGrid also runs on row-header width changes and on scrolling, so the sum grid
            // is refreshed whenever grdMain's layout moves.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        // 当单元格编辑控件显示出来时，触发此事件
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box editors are hooked, so other cell types get no F7 handling.
            if (this.grdMain.CurrentCell != null
                && e.Control is DataGridViewTextBoxEditingControl)
            {
                //EditingControl表示当前的编辑单元格编辑文本框
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                //用以实现Key_Down响应函数，按键时调出基础资料
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }
        //用以实现Key_Down响应函数，按键时调出基础资料
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // CurrentRow and CurrentCell give the position. EditingControl is still set here,
            // because this handler is only attached while that editor is live.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index,
                grdMain.CurrentCell.ColumnIndex,
                EditingControl);
        }


        private void grdMain_RowHeadersWidthChanged(object sender, System.EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // After scrolling, oSumGrid.DisplayCurRow is also called.
            oSumGrid.DisplayCurRow();
        }


        #region 打印
        #region 打印
        //预览报表
        private void yl_Click(object sender, EventArgs e)
        {
            // Preview runs only when the template dialog returns OK. The chosen template name goes
            // to Sub_SetReport, and PrintPreview(true) then shows the report; cancelling does
            // nothing.
            BLL.Gy_OpenTmp oFrm = new BLL.Gy_OpenTmp ();
            oFrm.sBillName = this.ModName;
            oFrm.sBillModel = this.ModCaption;
            oFrm.ShowDialog();
            if (oFrm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                // 设置报表类属性
                Sub_SetReport(oFrm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        // 报表打印前事件过程
        private void ReportBeforePostRecord()
        {
            // Header fields are copied from the controls as they are now, so an unsaved edit
            // prints as typed. The field named 业务员 receives the product name.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("业务员").AsString = txtHMaterID.Text;
            Report.FieldByName("内部单据号").AsString = txtHInnerBillNo.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }
        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is made on each preview, so the event handlers are attached to a
            // fresh object each time. The template is read from the PrintTmp folder under
            // ClsPub.AppPath with a .grf extension.
            Report = new grproLib.GridppReport();
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        //在数据记录中获取字段数据后、显示报表前触发此事件。
        private void ReportFetchRecordByDataTable()
        {
        }


        #region 文本框数据变化控制
        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            // Emptying the product name, whether by typing or from code, resets the Tag to "0" and
            // clears the number, so Sub_AllowSave then rejects the missing product.
            // Whitespace-only text counts as empty after Trim.
            if (txtHMaterID.Text.Trim() == "")
            {
                txtHMaterID.Tag = "0";
                txtHMaterNumber.Text = "";
            }
        }

        private void txtHUnitID_TextChanged(object sender, EventArgs e)
        {
            // The unit works the same way: an empty name sets the Tag to "0" and clears the unit
            // number.
            if (txtHUnitID.Text.Trim() == "")
            {
                txtHUnitID.Tag = "0";
                txtHUnitNumber.Text = "";
            }
        }

        //招单据
        private void cmdHICMO_Click(object sender, EventArgs e)
        {
            // The selection list is refreshed with a blank filter. Only a true result passes its
            // selections to FillSelectData, which replaces the grid.
            string sWhere =  " ";
            DAL.Cls_S_K3_ICMOProc oResource = new Cls_S_K3_ICMOProc();

            if (oResource.Refresh(sWhere))//刷新
            {
                FillSelectData(oResource.oBillSelectColl);
            }
        }

        #endregion
        #endregion
        #endregion

        #region 工具条按钮点击事件
        private void 关闭ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The 其他 menu items call the same routines as the toolbar buttons. Sub_OperStatus
            // never disables them, unlike 审核 and 反审 on the toolbar.
            Sub_CloseBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Sub_Cancel();
        }

        private void 审核ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Sub_CheckBill();
        }

        private void 反审核ToolStripMenuItem_Click(object sender, System.EventArgs e)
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
            // The dialog gets grdMain and the form Name as its key. After it closes,
            // ClsPub.HideGridView reapplies the hidden-column settings for that key to grdMain.
            BLL.Gy_GridView_Hide oFrm = new BLL.Gy_GridView_Hide();
            oFrm.KeyItem = this.Name;
            oFrm.oGrd = grdMain;
            oFrm.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }


        #endregion




    }
}
