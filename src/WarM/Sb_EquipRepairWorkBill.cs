/*
 * Runs the editing window for one repair work order. The window has a header of equipment, repair
 * item, people, department, dates and hours; a detail grid of employee and repair-item rows; and a
 * footer of audit names and dates. The order on screen lives in BillOld. Navigation and status
 * actions that succeed end in Sub_ShowBill, which reloads BillOld by HInterID, fills every control
 * and calls Sub_OperStatus to set buttons and input from BillStatus and, while browsing, from the
 * footer label texts. Saving builds BillNew from the controls, checks it in Sub_AllowSave and
 * hands it to AddBill or ModifyBill. Lookups put a picked name in a box's Text and its ID in the
 * box's Tag, and the save path reads only the Tag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using DAL;
using DBUtility;
using Model;
using grproLib;
using BLL;


namespace WarM
{
    public partial class Sb_EquipRepairWorkBill : Form
    {
        /// <summary>
        /// BillOld is the order currently shown, as filled by ShowBill or the navigation calls, and
        /// most actions read its omodel.HInterID; BillNew is replaced at the start of every save
        /// and filled from the controls, so values from an earlier save are not reused.
        /// </summary>
        public ClsSb_EquipRepairWorkBill BillNew=new ClsSb_EquipRepairWorkBill();
        public ClsSb_EquipRepairWorkBill BillOld=new ClsSb_EquipRepairWorkBill();
        /// <summary>
        /// Public flag set to true after delete, save, check, uncheck, close, restore, void and
        /// unvoid calls; nothing in this class sets it back to false.
        /// </summary>
        public bool BillChange;
        /// <summary>
        /// Drives Sub_OperStatus and Sub_SaveBill. Browse shows a stored order read-only. Add and
        /// Edit open the header and grid for input. Sub_SaveBill chooses between AddBill and
        /// ModifyBill from this value.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        /// <summary>
        /// Binds grdMain to the one-row grdSum once Load has wired it; almost every grid event
        /// handler calls Xt_BaseBillFun.SetSumGrid on it so grdSum is redrawn after scrolling,
        /// resizing or editing.
        /// </summary>
        private ClsGridViewSum oSumGrid=new ClsGridViewSum();
        public long KeyID;
        /// <summary>
        /// True only in Add and Edit, as set by Sub_OperStatus; Sub_GridKey, grdMain_CellLeave and
        /// the AllowEdit test read it, so F7 lookups do nothing while browsing.
        /// </summary>
        public bool grdStatus;
        private GridppReport Report;
        /// <summary>
        /// Column indexes of grdMain, not declared in index order: 0 to 4 hold the tag, row number
        /// and employee; 5 to 8 the repair item; 9 and 10 time columns; 11 to 21 remark, source,
        /// close and entry data; 22 to 25 further time and rest columns. initGrid sets ColumnCount
        /// to 26, which must stay above the largest index here, 25.
        /// </summary>
        public const short HTagCol = 0;
        public const short HSnoCol = 1;
        public const short HEmpIDCol = 2;
        public const short HEmpNumberCol = 3;
        public const short HEmpNameCol = 4;
        public const short HBTimesCol = 22;
        public const short HETimesCol = 23;
        public const short HRestFlagCol = 24;
        public const short HRestTimesCol = 25;

        /// <summary>
        /// Hidden by initGrid and listed in the sNoCol string it passes to initGridLast.
        /// </summary>
        public const short HTimesCol = 9;
        public const short HRelTimesCol = 10;

        public const short HRemarkCol = 11;
        public const short HSourceInterIDCol = 12;
        public const short HSourceEntryIDCol = 13;
        public const short HSourceBillNoCol = 14;
        public const short HSourceBillTypeCol = 15;
        public const short HRelationQtyCol = 16;
        public const short HRelationMoneyCol = 17;
        public const short HCloseManCol = 18;
        public const short HEntryCloseDateCol = 19;
        public const short HCloseTypeCol = 20;
        public const short HEntryIDCol = 21;
        public const short HRepairIDCol = 5;
        public const short HRepairNumberCol = 6;
        public const short HRepairNameCol = 7;
        public const short HRepairExplanation = 8;
        /// <summary>
        /// ModName and ModCaption go to Gy_OpenTmp as the bill name and model when a print template
        /// is picked; ModCaption also becomes the window title and caption label on Load.
        /// </summary>
        public const string ModName = "3793";
        public const string ModCaption = "模具维修单";
        public const string ModRightName = "Sb_EquipRepairWorkBill";
        /// <summary>
        /// Right names passed to ClsPub.Security_Log: Edit guards modify, Delete guards delete,
        /// void and unvoid, Check guards check and uncheck, and Close guards close and restore.
        /// </summary>
        public const string ModRightNameEdit = "Sb_EquipRepairWorkBill_Edit";
        public const string ModRightNameCheck = "Sb_EquipRepairWorkBill_Check";
        public const string ModRightNameClose = "Sb_EquipRepairWorkBill_Close";
        public const string ModRightNameDelete = "Sb_EquipRepairWorkBill_Delete";
        public const string ModRightNameMoney = "Sb_EquipRepairWorkBill_Money";
        public const string ModRightNameQty = "Sb_EquipRepairWorkBill_Qty";
        private FrmMonthCalendar oSelectDate = new FrmMonthCalendar();

        /// <summary>
        /// Only builds the controls; no order is loaded here, because InitializeComponent leaves
        /// timer1 enabled and its first tick does the loading.
        /// </summary>
        public Sb_EquipRepairWorkBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 清空单据上各控件的内容
        /// </summary>
        public void Sub_ClearBill()
        {
            // The shared helper clears the controls inside gbUp; the audit labels sit in panel2,
            // outside gbUp, so they are reset one by one below.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);

            // The maker label shows the current user at once, before the order has been saved.
            this.txtHMaker.Text = ClsPub.CurUserName;
            this.txtHMakeDate.Text = "";
            this.txtHChecker.Text = "";
            this.txtHCheckDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
            // Rebuilds grdMain's columns, headers and hidden columns through initGrid, which also
            // reapplies the saved layout for this form's Name.
            this.initGrid();
        }
        /// <summary>
        /// 修改单据
        /// </summary>
        private void Sub_EditBill()
        {
            // Stops without further notice here when Security_Log returns false for the edit
            // right.
            if (!ClsPub.Security_Log(ModRightNameEdit, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sErr="";
            // Reloads BillOld from storage by its HInterID so the tests below see the stored
            // checker and status rather than what the form last displayed.
            if(!this.BillOld.ShowBill(this.BillOld.omodel.HInterID,ref sErr))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // A non-empty HChecker means the order is checked; it must be unchecked before it can
            // be edited.
            if(BillOld.omodel.HChecker!="")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            // HBillStatus values 0 and 1 pass; anything above 1 blocks editing.
            if(BillOld.omodel.HBillStatus>1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }
            // The shared rule in Fun_AllowEditBill has the last word; its reason text is shown
            // with the suffix appended.
            if(!Xt_BaseBillFun.Fun_AllowEditBill(this.BillOld,ref sErr))
            {
                MessageBox.Show(sErr + "，不允许修改", "提示");
                return;
            }
            // Edit state opens gbUp and the grid, turns off navigation, copy and status buttons,
            // and the updater label shows the current user right away.
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            this.Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number is locked during an edit; Sub_AllowSave still tests it for
            // duplicates together with BillOld's HInterID.
            this.txtHBillNo.Enabled = false;
       

        }

        /// <summary>
        /// 删除单据
        /// </summary>
        private void Sub_DeleteBill()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            // The same reload and the same checker and HBillStatus tests as Sub_EditBill guard
            // deletion, followed by Fun_AllowDeleteBill.
            string sErr="";
            if(!this.BillOld.ShowBill(this.BillOld.omodel.HInterID,ref sErr))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if(BillOld.omodel.HChecker!="")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                return;
            }
            if(BillOld.omodel.HBillStatus>1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(this.BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许删除", "提示");
                return;
            }
            // The user is asked only after every check has passed; Cancel leaves the order and the
            // form untouched.
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel,
              MessageBoxIcon.Question ) == DialogResult.OK)
            {
                // ClsPub.sExeReturnInfo is a shared static string passed by ref; DeleteBill fills
                // it with the reason that is shown on failure.
                if (!BillOld.DeleteBill(this.BillOld.omodel.HInterID,ref  ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
					MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                BillChange = true;
                MessageBox.Show("删除成功", "提示");

                // BillOld is now a fresh object with HInterID 0, but txtHBillNo still holds the
                // deleted order's number, so Sub_Next looks for the order after it. If HInterID is
                // still 0, Sub_Prev tries the one before. If both leave it at 0, the form is
                // cleared. Deleting the last order in the list therefore shows the one before it.
                this.BillOld = new ClsSb_EquipRepairWorkBill();
                this.Sub_Next();
                if (this.BillOld.omodel.HInterID == 0)
                {
                    this.Sub_Prev();
                }
                if (this.BillOld.omodel.HInterID == 0)
                {
                    this.Sub_ClearBill();
                }
                // Browse is set again and Sub_OperStatus reruns, so the buttons match whatever is
                // now on screen, including the cleared form.
                this.BillStatus = ClsPub.Enum_BillStatus.Browse;

                this.Sub_OperStatus();
            }

        }

        /// <summary>
        /// Stores grdMain's current column widths under this form's Name; FormClosing makes the
        /// same call on every close.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name); 
        }

        /// <summary>
        /// Row insertion and removal go through oSumGrid, which Load bound to grdMain and grdSum.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.AddRow(this.oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(this.oSumGrid);
        }

        /// <summary>
        /// Puts grdMain back to its default column layout for this form's Name.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name); 
        }
        /// <summary>
        /// 放弃单据
        /// </summary>
        private void Sub_AbandonBill()
        {
            // Does nothing while browsing. In Add or Edit, OK discards the typed values without
            // saving and Sub_First reloads from storage; when no order exists there, Sub_First
            // opens a new blank order instead.
            if (this.BillStatus == ClsPub.Enum_BillStatus.Add || this.BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel,
                 MessageBoxIcon.Question) == DialogResult.OK)
                {
                    this.Sub_First();
                }
            }
        }

        private void Sb_EquipRepairWorkBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel gray underline beneath each audit label in panel2 on every form
            // Paint. Each line runs from (Left, Top+Height) to (Left+Width, Top+Height) of its
            // label. For txtHMaker at Left 71, Top 13, Width 98, Height 15, that is (71, 28) to
            // (169, 28).
            Graphics g = this.panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1;
            g.DrawLine(p, new Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height),
                new Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));

            g.DrawLine(p, new Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height),
              new Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));

            g.DrawLine(p, new Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height),
              new Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));

            g.DrawLine(p, new Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height),
              new Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));

            g.DrawLine(p, new Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height),
            new Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));

            g.DrawLine(p, new Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height),
            new Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));

            g.DrawLine(p, new Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height),
             new Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));

            g.DrawLine(p, new Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height),
               new Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));

            g.DrawLine(p, new Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height),
              new Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));

            g.DrawLine(p, new Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height),
              new Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));
        }


        private void Sub_ControlLocation()
        {
        }
        /// <summary>
        /// 界面装载时执行的动作
        /// </summary>
        private void Sb_EquipRepairWorkBill_Load(object sender, EventArgs e)
        {
            // Binds oSumGrid to grdMain and grdSum, with the row-number column as NoCol; initGrid,
            // SetSumGrid, AddRow and DelRow all work through this binding, and timer1_Tick uses
            // them on its first run.
            this.oSumGrid.NoCol = HSnoCol;
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// 显示首张单据
        /// </summary>
        private void Sub_First()
        {
            // BillStatus is set to Browse before loading because Sub_ShowBill ends in
            // Sub_OperStatus, which reads it.
            this.BillStatus = ClsPub.Enum_BillStatus.Browse;
            this.BillOld = new ClsSb_EquipRepairWorkBill();
            // GetFirstBill returning false sends the form into Add, so an empty store opens
            // straight onto a new blank order.
            if (this.BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                this.Sub_ShowBill();
            }
            else
            {
                this.Sub_AddBill();
            }
        }
        /// <summary>
        /// 显示上张单据
        /// </summary>
        private void Sub_Prev()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Browse;
            // BillOld is kept and the number in txtHBillNo is the reference point; when
            // GetPrevousBill fails, the screen stays as it was, though BillStatus is already
            // Browse.
            if (this.BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text ))
            {
                this.Sub_ShowBill();
            }
        }
        /// <summary>
        /// 显示下张单据
        /// </summary>
        private void Sub_Next()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Same pattern as Sub_Prev, moving forward from the number in txtHBillNo.
            if (this.BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                this.Sub_ShowBill();
            }
        }
        /// <summary>
        /// 显示末张单据
        /// </summary>
        private void Sub_Last()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Browse;
            // Unlike Sub_First, a failed GetLastBill leaves the controls as they were instead of
            // opening a new order.
            this.BillOld=new ClsSb_EquipRepairWorkBill  ();
            if (this.BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                this.Sub_ShowBill();
            }

        }
        /// <summary>
        /// 审核单据
        /// </summary>
        private void Sub_CheckBill()
        {
            // Pattern shared by all status actions below: test the right, then the shared
            // Fun_Allow rule, then the call. On success, Sub_ShowBill reloads the order so the
            // audit labels change, and Sub_OperStatus moves the buttons to the next allowed step.
            if (!ClsPub.Security_Log(ModRightNameCheck,1,true,ClsPub.CurUserName))
            {
                return;
            }
            string sErr = "";
            // Unlike edit and delete, no reload happens first; Fun_AllowCheckBill sees BillOld as
            // it was last loaded.
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(this.BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许审核", "提示");
                return;
            }
            if (this.BillOld.CheckBill(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo ))
            {
                BillChange = true;
                this.Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo , "提示");
            }
        }

        /// <summary>
        /// 反审核单据
        /// </summary>
        private void Sub_AbandonCheck()
        {
            // Unchecking is guarded by the same check right as checking.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true,ClsPub.CurUserName))
            {
                return;
            }
            string sErr = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(this.BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许反审核", "提示");
                return;
            }
            if (this.BillOld.AbandonCheck(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                this.Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo , "提示");
            }
        }
        /// <summary>
        /// 关闭单据
        /// </summary>
        private void Sub_CloseBill()
        {
            // Closing uses the close right; after reload, a checked and closed order offers only
            // the restore button.
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true,ClsPub.CurUserName))
            {
                return;
            }
            string sErr = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(this.BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许关闭", "提示");
                return;
            }
            if (this.BillOld.CloseBill(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo ))
            {
                BillChange = true;
                this.Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo , "提示");
            }

        }
        /// <summary>
        /// 恢复单据
        /// </summary>
        private void Sub_Cancel()
        {
            // Restoring a closed order uses the close right and calls CancelClose.
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sErr = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(this.BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许恢复", "提示");
                return;
            }
            if (this.BillOld.CancelClose(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo ))
            {
                BillChange = true;

                this.Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo , "提示");
            }
        }
        /// <summary>
        /// 单据作废
        /// </summary>
        private void Sub_Cancelltion()
        {
            // Voiding uses the delete right; once the void label is filled, Sub_OperStatus leaves
            // only the unvoid button among the status buttons.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true,ClsPub.CurUserName ))
            {
                return;
            }
            string sErr = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(this.BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许作废", "提示");
                return;
            }
            if (this.BillOld.Cancelltion(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo ))
            {
                BillChange = true;

                this.Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo , "提示");
            }

        }
        /// <summary>
        /// 单据作废恢复正常
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            // Unvoiding uses the delete right and calls AbandonCancelltion.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true,ClsPub.CurUserName ))
            {
                return;
            }
            string sErr = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(this.BillOld, ref sErr))
            {
                MessageBox.Show(sErr + "，不允许恢复正常", "提示");
                return;
            }
            if (this.BillOld.AbandonCancelltion(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo ))
            {
                BillChange = true;

                this.Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo , "提示");
            }

        }
        /// <summary>
        /// Each toolbar click handler below hands off to one Sub_ method; which buttons can be
        /// clicked at all is decided by Sub_OperStatus for the current state.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            this.Sub_AddBill();
        }

        private void xg_Click(object sender, EventArgs e)
        {
            this.Sub_EditBill();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            
            this.Sub_DeleteBill();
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
            this.Sub_CheckBill();
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCheck();
        }

        private void gb_Click(object sender, EventArgs e)
        {
            this.Sub_CloseBill();
        }

        private void hf_Click(object sender, EventArgs e)
        {
            this.Sub_Cancel();
        }

        private void zf_Click(object sender, EventArgs e)
        {
            this.Sub_Cancelltion();
        }

        private void zc_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCancelltion();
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
            Close();
        }
        /// <summary>
        /// True opens gbUp for input and paints grdMain with ClsPub.EditColor; false disables gbUp
        /// and uses ViewColor. Whether grid cells accept edits is decided by grdStatus and
        /// AllowEdit, not here.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled)
            {
                this.gbUp.Enabled = true;
                this.grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                this.gbUp.Enabled = false ;
                this.grdMain.BackColor = ClsPub.ViewColor;
            }
        }
        /// <summary>
        /// 复制单据
        /// </summary>
        private void Sub_CopyBill()
        {
            // Copy keeps BillOld, BillNew and every header and grid value and only switches to Add
            // with a fresh bill number. Saving therefore inserts a new order through AddBill
            // instead of changing the one that was shown.
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();
            // Only BillType is read from BillNew here; the new number is written into the unlocked
            // bill number box, where the user may change it.
            this.txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);

            this.txtHBillNo.Enabled = true;
            txtHBillNo.Focus();

            // The copy takes the current user as maker; the other audit labels are cleared.
            this.txtHMaker.Text = ClsPub.CurUserName;
            this.txtHMakeDate.Text = "";
            this.txtHChecker.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
        }

        private void fz_Click(object sender, EventArgs e)
        {
            this.Sub_CopyBill();
        }

        /// <summary>
        /// The designer starts timer1 enabled. The first tick turns it off, so this runs exactly
        /// once, after the form is up. If BillStatus was left at Browse by the caller, an order is
        /// shown; in any other state, a new blank order is opened.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            this.Sub_ControlLocation();
            if (this.BillStatus == ClsPub.Enum_BillStatus.Browse)
            {
                this.Sub_ShowBill();
            }
            else
            {
                this.Sub_AddBill();
                // Only the Add path needs this call; Sub_ShowBill already refreshes grdSum itself.
                Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            }
        }

        private void Sb_EquipRepairWorkBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Grid column widths are saved on every close, however the form is closed.
            BillStatus = ClsPub.Enum_BillStatus.Add;
             DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain ,this.Name );
        }
        /// <summary>
        /// 增加单据
        /// </summary>
        private void Sub_AddBill()
        {

           
            // Both objects are replaced so no HInterID from an earlier order reaches the save path
            // or the duplicate-number check.
            BillNew = new ClsSb_EquipRepairWorkBill();
            BillOld = new ClsSb_EquipRepairWorkBill();

            BillStatus = ClsPub.Enum_BillStatus.Add;
            // The Add branch of Sub_OperStatus does not read the audit labels, so it can run
            // before Sub_ClearBill resets them.
            this.Sub_OperStatus();
            this.Sub_ClearBill();
            // The number is created after Sub_ClearBill, because txtHBillNo sits inside gbUp and
            // would otherwise be emptied again.
            this.txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
        }
        /// <summary>
        /// 使用不同的权限执行不同操作时，控制界面的状态
        /// </summary>
        public void Sub_OperStatus()
        {
            // Browse sets buttons from the audit label texts. With no checker, the order can be
            // checked, edited and deleted. Once checked but not closed, it can be unchecked or
            // closed. Once checked and closed, it can only be restored. A void label then
            // overrides all of these. Add and Edit ignore the labels.
            switch ((int )BillStatus )
            {
                case (int)ClsPub.Enum_BillStatus.Browse:
                    this.yl.Enabled = true;
                    this.xz.Enabled = true;
                    this.xg.Enabled = true;
                    this.sc.Enabled = true;
                    this.AddRow.Enabled = false;
                    this.DelRow.Enabled = false;


                    this.bc.Enabled = false;
                    this.fq.Enabled = false;

                    this.sz.Enabled =true;
                    this.syz.Enabled = true;
                    this.xyz.Enabled = true;
                    this.mz.Enabled = true;
                    this.tc.Enabled = true;
                    this.fz.Enabled = true;

                    // These tests read the footer labels, so they must be filled in before this
                    // method runs in Browse state.
                    if (this.txtHChecker.Text.Trim()	=="")
				    {
				        this.sh.Enabled = true;
				        this.qsh.Enabled = false;
				        this.gb.Enabled = false;
				        this.hf.Enabled = false;

				        this.xg.Enabled = true;
				        this.sc.Enabled = true;
				        
				        this.pic1.Visible=false;
				        this.pic1.Image=null ;
				    }
				    else if (this.txtHCloseMan .Text.Trim()=="" && this.txtHChecker.Text.Trim()	!="")
				    {
				        this.sh.Enabled = false;
				        this.qsh.Enabled = true;
				        this.gb.Enabled = true;
				        this.hf.Enabled = false;

				        this.xg.Enabled = false;
				        this.sc.Enabled = false;


				        this.pic1.Visible =true ;
				        // Image.FromFile throws when the file is missing, so Checked.jpg,
				        // Closed.jpg and Deleted.jpg must exist under AppPath/Pic for browsing to
				        // work.
				        this.pic1.Image = Image.FromFile (ClsPub.AppPath + "/Pic/Checked.jpg");
				    }
				    else
				    {
				        this.sh.Enabled = false;
				        this.qsh.Enabled = false;
				        this.gb.Enabled = false;
				        this.hf.Enabled = true;

				        this.xg.Enabled = false;
				        this.sc.Enabled = false;


				        this.pic1.Visible =true ;
				        this.pic1.Image = Image.FromFile (ClsPub.AppPath + "/Pic/Closed.jpg");
				    }
				    // The void test runs after the checked and closed test and overrides it: a
				    // voided order allows only unvoiding, whatever its check state.
				    if (this.txtHDeleteMan.Text.Trim()=="")
				    {
				        this.zf.Enabled = true;
				        this.zc.Enabled = false;

				    }
				    else
				    {
				        this.zf.Enabled = false;
				        this.zc.Enabled = true;

				        this.xg.Enabled = false;
				        this.sc.Enabled = false;
				        this.AddRow.Enabled = false;
				        this.DelRow.Enabled = false;

				        this.bc.Enabled = false;
				        this.fq.Enabled = false;
				        this.sh.Enabled = false;
				        this.qsh.Enabled = false;
				        this.gb.Enabled = false;
				        this.hf.Enabled = false;


				        this.pic1.Visible =true  ;
				        this.pic1.Image = Image.FromFile (ClsPub.AppPath + "/Pic/Deleted.jpg");
				    }
				    

				    // Browse always locks the header and sets grdStatus to false, whatever the
				    // labels say.
				    this.Sub_LrtextStatus(false);

				    this.grdStatus=false;

                    break;

                // Add and Edit turn on the same set of buttons: rows, save and abandon are
                // enabled, and navigation, status actions and copy are turned off.
                case (int)ClsPub.Enum_BillStatus.Add:
                    this.yl.Enabled = false;
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;
                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;


                    this.bc.Enabled = true;
                    this.fq.Enabled = true;
                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    this.gb.Enabled = false;
                    this.hf.Enabled = false;

                    this.zf.Enabled = false;
                    this.zc.Enabled = false;


                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;

                    this.Sub_LrtextStatus(true);
                    this.grdStatus = true;
                    this.fz.Enabled = false;

                    this.pic1.Visible = false;
                    this.pic1.Image =null ;
                    break;
                case (int)ClsPub.Enum_BillStatus.Edit:
                    this.yl.Enabled = false;
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;
                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;


                    this.bc.Enabled = true;
                    this.fq.Enabled = true;
                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    this.gb.Enabled = false;
                    this.hf.Enabled = false;

                    this.zf.Enabled = false;
                    this.zc.Enabled = false;


                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;

                    this.Sub_LrtextStatus(true);
                    this.grdStatus = true;
                    this.fz.Enabled = false;

                    this.pic1.Visible = false;
                    this.pic1.Image =null ;

                    break;
                // Any other value, including the Copy state Sub_SaveBill tests for, leaves every
                // button as it was.
                default:
                    break;
            }
        }

        /// <summary>
        /// 显示单据
        /// </summary>
        public void Sub_ShowBill()
        {
            // The four lookup objects are reused for the header and for every detail row.
            ClsK3_Employee_View oEmp = new ClsK3_Employee_View();
            ClsK3_Department_View oDept = new ClsK3_Department_View();
            ClsGy_EquipMent_View oEqu = new ClsGy_EquipMent_View();
            ClsGy_Repair_View oRepair = new ClsGy_Repair_View();
            // Reloads BillOld by its own HInterID; on failure the reason is shown and the controls
            // keep their previous content.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing first means a lookup that fails below leaves its box blank instead of
            // showing the previous order's name.
            this.Sub_ClearBill();
            // Each lookup puts the name in Text and the ID in Tag; Sub_AllowSave and Sub_SaveBill
            // read only the Tag.
            if (oEqu.GetInfoByID(BillOld.omodel.HEquipID))
            {
                this.txtHEquipID.Text = oEqu.oModel.HName;
                this.txtHEquipID.Tag = oEqu.oModel.HItemID.ToString();
            }
            if (oRepair.GetInfoByID(BillOld.omodel.HRepairID))
            {
                this.txtHRepairID.Text = oRepair.oModel.HName;
                this.txtHRepairID.Tag = oRepair.oModel.HItemID.ToString();
            }
            if (oEmp.GetInfoByID(BillOld.omodel.HEmpID))
            {
                this.txtHEmpID.Text = oEmp.oModel.HName;
                this.txtHEmpID.Tag = oEmp.oModel.HItemID.ToString();
            }
            // The manager is resolved through the same employee lookup used for HEmpID.
            if (oEmp.GetInfoByID(BillOld.omodel.HManagerID))
            {
                this.txtHManagerID.Text = oEmp.oModel.HName;
                this.txtHManagerID.Tag = oEmp.oModel.HItemID.ToString();
            }
            if (oDept.GetInfoByID(BillOld.omodel.HDeptID))
            {
                this.txtHDeptID.Text = oDept.oModel.HName;
                this.txtHDeptID.Tag = oDept.oModel.HItemID.ToString();
            }
            this.txtHBillNo.Text = BillOld.omodel.HBillNo;
            this.dtpHDate.Value = BillOld.omodel.HDate;
            this.txtHRemark.Text = BillOld.omodel.HRemark;
            this.dtpHRepairBeginDate.Value = BillOld.omodel.HRepairBeginDate;
            this.dtpHRepairEndDate.Value = BillOld.omodel.HRepairEndDate;
            this.txtHRepairContent.Text = BillOld.omodel.HRepairContent;
            this.txtHPlanTimes.Text = BillOld.omodel.HPlanTimes.ToString();
            this.txtHTimes.Text = BillOld.omodel.HTimes.ToString();
            this.cmbHCycleUnit.Text = BillOld.omodel.HCycleUnit;
            this.txtHExplanation.Text = BillOld.omodel.HExplanation;
            this.txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            this.txtHMaker.Text = BillOld.omodel.HMaker;
            this.txtHMakeDate.Text = BillOld.omodel.HMakeDate;
            this.txtHChecker.Text = BillOld.omodel.HChecker;
            this.txtHCheckDate.Text = BillOld.omodel.HCheckDate;
            this.txtHCloseMan.Text = BillOld.omodel.HCloseMan;
            this.txtHCloseDate.Text = BillOld.omodel.HCloseDate;
            this.txtHDeleteMan.Text = BillOld.omodel.HDeleteMan;
            this.txtHDeleteDate.Text = BillOld.omodel.HDeleteDate;
            this.txtHUpDater.Text = BillOld.omodel.HUpDater;
            this.txtHUpDateDate.Text = BillOld.omodel.HUpDateDate;

            // A row is added whenever the index reaches the grid's last row, which keeps a spare
            // row after the filled ones. Starting with 3 rows, i = 0 and 1 fill rows 0 and 1; at i
            // = 2, 2 >= 2 adds a row, row 2 is filled and row 3 stays empty.
            int i = 0;
            foreach (ClsSb_EquipRepairWorkBillSub oMainSub in BillOld.DetailColl)
            {
                if (i >= this.grdMain.RowCount - 1)
                {
                    this.grdMain.Rows.Add();
                }
                DataGridViewRow oRow = this.grdMain.Rows[i];
                // A "*" in HTagCol marks the row as loaded from a stored order.
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HEmpIDCol].Value = oMainSub.HEmpID.ToString();
                if (oEmp.GetInfoByID(oMainSub.HEmpID))
                {
                    oRow.Cells[HEmpNumberCol].Value = oEmp.oModel.HNumber;
                    oRow.Cells[HEmpNameCol].Value = oEmp.oModel.HName;
                }
                oRow.Cells[HRepairIDCol].Value = oMainSub.HRepairID.ToString();
                if (oRepair.GetInfoByID(oMainSub.HRepairID))
                {
                    oRow.Cells[HRepairNumberCol].Value = oRepair.oModel.HNumber;
                    oRow.Cells[HRepairNameCol].Value = oRepair.oModel.HName;
                }
                oRow.Cells[HRepairExplanation].Value = oMainSub.HRepairExplanation;
                oRow.Cells[HRemarkCol].Value = oMainSub.HRemark;
                oRow.Cells[HSourceInterIDCol].Value = oMainSub.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = oMainSub.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = oMainSub.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oMainSub.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = oMainSub.HRelationQty.ToString();
                oRow.Cells[HRelationMoneyCol].Value = oMainSub.HRelationMoney.ToString();
                oRow.Cells[HCloseManCol].Value = oMainSub.HCloseMan;
                // The close date is shown only when the row has a close man; otherwise the cell
                // stays empty.
                oRow.Cells[HEntryCloseDateCol].Value = oMainSub.HCloseMan == "" ? "" : oMainSub.HEntryCloseDate.ToShortDateString();
                oRow.Cells[HCloseTypeCol].Value = oMainSub.HCloseType;
                oRow.Cells[HEntryIDCol].Value = oMainSub.HEntryID.ToString();
                i++;
            }
            // grdSum is refreshed, then the buttons are set from the audit labels that were just
            // filled.
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            this.Sub_OperStatus();
        }

        private bool Sub_AllowSave()
        {
            // A Tag that parses to 0 means nothing was picked; the TextChanged handlers put "0"
            // there when a box is emptied. The repair item, the department and the employee are
            // tested in that order. Equipment and manager are not required.
            if (ClsPub.isLong(this.txtHRepairID.Tag)==0)
            {
                MessageBox.Show("维修项目没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(this.txtHDeptID.Tag)==0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(this.txtHEmpID.Tag)==0)
            {
                MessageBox.Show("申请人没有选择！", "提示");
                return false;
            }
            // The duplicate test receives the trimmed number, the current state and BillOld's
            // HInterID.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), this.BillStatus ,BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
         
            // At least one grid row must count as non-empty according to IsNullRow, which looks at
            // HEmpIDCol.
            bool bHaveRow=false ;
            for (int i=0 ;i<grdMain.RowCount ;i++)
            {
                if (!this.IsNullRow(i))
                {
                    bHaveRow=true ;
                    break;
                }
            }
            if (!bHaveRow)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false ;
            }            
            return true ;
        }

        private bool Sub_SaveBill()
        {
            ClsSb_EquipRepairWorkBillSub oMainSub = new ClsSb_EquipRepairWorkBillSub();
            BillNew = new ClsSb_EquipRepairWorkBill();
            // Moves focus to the caption label so that a box or cell still being edited gives up
            // focus before its value is read.
            this.lblCaption.Focus();
            if (!Sub_AllowSave())
            {
                return false;
            }
            // Edit and Copy carry BillOld's HInterID into BillNew, and ModifyBill is later called
            // with it; Add leaves the ID as a new object holds it.
            if ( this.BillStatus == ClsPub.Enum_BillStatus.Edit)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (this.BillStatus == ClsPub.Enum_BillStatus.Copy)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            int iYear = 0;
            int iPeriod = 0;
            string sErr="";
            // Year and period come from the order date; the save stops with the helper's message
            // if that date is not allowed.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(this.dtpHDate .Value , ref iYear, ref iPeriod,ref sErr  ))
            {
                MessageBox.Show(sErr , "提示");
                return false;
            }
            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;

            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = this.dtpHDate.Value;
            BillNew.omodel.HRemark= txtHRemark.Text .Trim  ();
            // IDs are read from the Tags; a box left empty has Tag "0" and stores 0.
            BillNew.omodel.HEquipID= ClsPub.isLong(this.txtHEquipID.Tag);
            BillNew.omodel.HRepairID= ClsPub.isLong(this.txtHRepairID.Tag);
            BillNew.omodel.HRepairBeginDate= this.dtpHRepairBeginDate.Value ;
            BillNew.omodel.HRepairEndDate= this.dtpHRepairEndDate.Value ;
            BillNew.omodel.HRepairContent= ClsPub.isStrNull(this.txtHRepairContent .Text);
            // Planned and actual hours are parsed with ClsPub.isSingle.
            BillNew.omodel.HPlanTimes=ClsPub.isSingle(this.txtHPlanTimes .Text);
            BillNew.omodel.HTimes=ClsPub.isSingle (this.txtHTimes.Text);
            BillNew.omodel.HEmpID=ClsPub.isLong (this.txtHEmpID .Tag );
            BillNew.omodel.HManagerID=ClsPub.isLong (this.txtHManagerID .Tag );
            BillNew.omodel.HDeptID=ClsPub.isLong (this.txtHDeptID .Tag );
            BillNew.omodel.HCycleUnit=ClsPub.isStrNull (this.cmbHCycleUnit  .Text );
            BillNew.omodel.HExplanation=ClsPub.isStrNull (this.txtHExplanation  .Text );
            BillNew.omodel.HInnerBillNo=ClsPub.isStrNull (this.txtHInnerBillNo.Text);
            BillNew.DetailColl = new List<ClsSb_EquipRepairWorkBillSub>();
            for (int i = 0; i <= this.grdMain.RowCount-1; i++)
            {
                // Rows with no employee ID are skipped without notice.
                if (ClsPub.isLong(this.grdMain.Rows[i].Cells[HEmpIDCol].Value) != 0)
                {
                    oMainSub = new ClsSb_EquipRepairWorkBillSub();
                    // The entry ID is the grid row index plus one, so skipped rows leave gaps:
                    // with rows 0 and 2 filled and row 1 empty, the IDs are 1 and 3.
                    oMainSub.HEntryID = i + 1;
                    oMainSub.HRemark = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HRemarkCol].Value);

                    oMainSub.HSourceInterID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    oMainSub.HSourceEntryID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    oMainSub.HSourceBillType = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    oMainSub.HSourceBillNo = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    oMainSub.HRelationQty = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    oMainSub.HRelationMoney = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    oMainSub.HCloseMan = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HCloseManCol].Value);
                    oMainSub.HEntryCloseDate = ClsPub.isDate(this.grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    oMainSub.HCloseType = ClsPub.isBool(this.grdMain.Rows[i].Cells[HCloseTypeCol].Value);

                    oMainSub.HEmpID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HEmpIDCol].Value);
                    oMainSub.HRepairID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HRepairIDCol].Value);
                    oMainSub.HRepairExplanation = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HRepairExplanation].Value );
                    BillNew.DetailColl.Add(oMainSub);
                }
            }
            bool bResult;

            // Only Add inserts; every other state, Edit and Copy included, goes to ModifyBill.
            if (this.BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                bResult = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                bResult = BillNew.ModifyBill(BillNew .omodel.HInterID , ref ClsPub.sExeReturnInfo);
            }
            if (bResult)
            {
                BillChange = true;

                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                if (this.BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Browse;

                    // The HInterID is read from BillNew after AddBill and copied to BillOld, so
                    // Sub_ShowBill reloads the order just stored.
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    this.Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    // After an edit the form switches to Browse without reloading, so it keeps the
                    // values as typed; Sub_OperStatus then locks them.
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                }
                this.Sub_OperStatus();
                return true;

            }
            //  保存不成功
            else
            {
                // The form stays in Add or Edit, so the user can correct the values and save
                // again.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
            return false;
        }

        private void initGrid()
        {
            // Columns 0 to 25 are created before the helper applies the stored layout and the
            // headers below are set.
            this.grdMain.ColumnCount = 26;
            DBUtility.Xt_BaseBillFun.initGridFst(this.grdMain, this.Name);  
            grdMain.Columns[HEmpIDCol].HeaderText = "负责人ID";
            grdMain.Columns[HEmpNumberCol].HeaderText = "负责人代码";
            grdMain.Columns[HEmpNameCol].HeaderText = "负责人";
            grdMain.Columns[HRepairIDCol].HeaderText = "维修项目ID";
            grdMain.Columns[HRepairNumberCol].HeaderText = "维修项目代码";
            grdMain.Columns[HRepairNameCol].HeaderText = "维修项目";
            grdMain.Columns[HRepairExplanation].HeaderText = "维修要求";


            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单主内码";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子内码";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            grdMain.Columns[HCloseManCol].HeaderText = "行关闭人";
            grdMain.Columns[HEntryCloseDateCol].HeaderText = "关闭时间";
            grdMain.Columns[HCloseTypeCol].HeaderText = "手工关闭";


            // Tag, entry ID, the two ID columns, and the time and rest columns are hidden; the
            // rest flag and rest times are set hidden twice.
            this.grdMain.Columns[HTagCol].Visible = false;
            this.grdMain.Columns[HEntryIDCol].Visible = false;
            this.grdMain.Columns[HEmpIDCol].Visible = false;
            this.grdMain.Columns[HRepairIDCol].Visible = false;
            this.grdMain.Columns[HRestFlagCol].Visible = false;
            this.grdMain.Columns[HRestTimesCol].Visible = false;

            this.grdMain.Columns[HBTimesCol].Visible = false;
            this.grdMain.Columns[HETimesCol].Visible = false;
            this.grdMain.Columns[HRestFlagCol].Visible = false;
            this.grdMain.Columns[HRestTimesCol].Visible = false;

            this.grdMain.Columns[HTimesCol].Visible = false;
            this.grdMain.Columns[HRelTimesCol].Visible = false;
            string sSumCol;
            string sNoCol;
			// Built from the constants, sSumCol is "3,6,8" and sNoCol is "25,9,10"; both are
			// handed to initGridLast along with oSumGrid.
			sSumCol=HEmpNumberCol.ToString() + "," + HRepairNumberCol.ToString() + "," + HRepairExplanation.ToString();
			sNoCol=HRestTimesCol.ToString() + "," + HTimesCol.ToString() + "," + HRelTimesCol.ToString();
            Xt_BaseBillFun.initGridLast(sSumCol, sNoCol, this.oSumGrid);
            // Only rows present at this point get a two-state check box in HRestFlagCol; rows
            // added later get the column's default text cell.
            for (int i = 0; i < this.grdMain.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell oCol = new DataGridViewCheckBoxCell();
                oCol.ThreeState = false;
                oCol.Value = 0;
                oCol.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.grdMain.Rows[i].Cells[HRestFlagCol] = oCol;
            }

        }

        //设置行数
        private void RowCount(int sRow,int sTag)
        {
        }

        /// <summary>
        /// Always returns true; its only effect is to set oSumGrid.EditStatus to false.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int iCol = oCell.Col;
            int iCol1 = oCell.Row;
            oSumGrid.EditStatus = false;
            return true;
        }

        // 检查正文的行
        private bool CheckGridRow(int Row)
        {
            Cell oCell = default(Cell);
            oCell = new Cell();
            return true;
        }

        // grdGridKeyDown
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsK3_Employee_View oEmp=new ClsK3_Employee_View ();
            ClsGy_Repair_View oRepair=new ClsGy_Repair_View ();

            // Keys are ignored while browsing; otherwise oSumGrid is marked as being edited before
            // the key is handled.
            if (!this.grdStatus)
            {
                return ; 
            }
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
	        {
                // F7 is the only key handled, and only in the employee number or repair item
                // number column.
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        case HEmpNumberCol:
                            oEmp.WherePart = "";
                            // When RefreshView returns true, the HItemID of its oModel is looked
                            // up again with GetInfoByID, and the ID, number and name cells are
                            // filled from the result.
                            if (oEmp.RefreshView())
                            {
                                if (oEmp.GetInfoByID(oEmp.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HEmpIDCol].Value = oEmp.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HEmpNumberCol].Value = oEmp.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HEmpNameCol].Value = oEmp.omodel.HName;


                                    // The editing box still holds the typed text and writes it
                                    // back to the cell when editing ends, so the picked number is
                                    // put there too.
                                    oEdit.Text = oEmp.omodel.HNumber;

                                }
                                else
                                {
                                    // A failed pick or lookup resets the row's ID to 0, so the row
                                    // is skipped on save and counts as empty in Sub_AllowSave.
                                    grdMain.Rows[sRow].Cells[HEmpIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HEmpNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HEmpNameCol].Value = "";

                                }
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HEmpIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HEmpNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HEmpNameCol].Value = "";
                            }

                            break;
                        // Same flow as the employee lookup, filling the repair item ID, number and
                        // name cells.
                        case HRepairNumberCol:
                            oRepair.WherePart = "";
                            if (oRepair.RefreshView())
                            {
                                if (oRepair.GetInfoByID(oRepair.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HRepairIDCol].Value = oRepair.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HRepairNumberCol].Value = oRepair.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HRepairNameCol].Value = oRepair.omodel.HName;


                                    oEdit.Text = oRepair.omodel.HNumber;

                                }
                                else
                                {
                                    grdMain.Rows[sRow].Cells[HRepairIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[HRepairNumberCol].Value = "";
                                    grdMain.Rows[sRow].Cells[HRepairNameCol].Value = "";

                                }
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HRepairIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HRepairNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HRepairNameCol].Value = "";
                            }

                            break;
                    }
                    break;
	        }

        }


        /// <summary>
        /// Emptiness is judged by the helper on HEmpIDCol alone.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return  Xt_BaseBillFun.IsNullRow(Row, HEmpIDCol, this.grdMain);
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int i = this.grdMain.CurrentCell.ColumnIndex;
            // The edit is cancelled whenever AllowEdit returns true for the current column, given
            // grdStatus and oSumGrid.
            if (Xt_BaseBillFun.AllowEdit(this.grdStatus, this.oSumGrid, i))
            {
                e.Cancel = true;
            }
            
            

        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Redraws grdSum and shows the current row after the grid scrolls.
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            this.oSumGrid.DisplayCurRow();
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            RowCount(e.RowIndex, 0);
            // The DataGridView reuses its editing box, so the KeyDown handler is detached here to
            // stop it being attached again on every edit.
            if(this.EditingControl != null)
            {
                this.EditingControl.KeyDown-=M_EditingControl_KeyDown;
                this.EditingControl = null;
            }
        }

       
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!this.grdStatus)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
             
            }
           
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        /// <summary>
        /// Holds the text box currently editing a grid cell, between EditingControlShowing and
        /// CellEndEdit; it is null at other times.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (this.grdMain.CurrentCell != null)
            {
                // Only text box editors get the KeyDown hook; the check box cells in HRestFlagCol
                // do not.
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown+=new KeyEventHandler(M_EditingControl_KeyDown);
                }
            }
        }


        private void M_EditingControl_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyValue is compared with (int)Keys.F7 in Sub_GridKey; the row and column are taken
            // from the grid's current cell.
            Sub_GridKey(e.KeyValue, this.grdMain.CurrentRow.Index, this.grdMain.CurrentCell.ColumnIndex, EditingControl);
        
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }


        private void yl_Click(object sender, EventArgs e)
        {
            // Preview and print share one flow: the user picks a template in Gy_OpenTmp, and only
            // when it returns OK is the report built and shown or sent.
            Gy_OpenTmp opentmp = new Gy_OpenTmp();
            opentmp.sBillName = ModName;
            opentmp.sBillModel = ModCaption;
            opentmp.ShowDialog();

            if (opentmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(opentmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        private void ReportBeforePostRecord()
        {
            // Field names must match those defined in the loaded .grf template.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            // DateTime.ToString gives date and time in the current culture's format.
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();

            // The department and employee names are taken from the box text, not from their IDs.
            Report.FieldByName("部门").AsString = this.txtHDeptID.Text;
            Report.FieldByName("职员").AsString = this.txtHEmpID .Text;

            Report.FieldByName("表头备注").AsString = txtHRemark.Text;

        }

        /// <summary>
        /// 设置报表: 载入选定的打印模板, 挂上填表头和取明细的方法
        /// </summary>
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is made on every call, so the two handlers are attached only to
            // that fresh instance.
            Report = new GridppReport();
            // The template file is AppPath + "/PrintTmp/" + the chosen name + ".grf".
            Report.LoadFromFile(ClsPub.AppPath + "/PrintTmp/" + sOpenTmp + ".grf");
            Report.BeforePostRecord += new gregn6Lib.BeforePostRecordEventHandler(ReportBeforePostRecord);
            Report.FetchRecord += new gregn6Lib.FetchRecordEventHandler(ReportFetchRecordByDataTable);
        }

        private void ReportFetchRecordByDataTable()
        {
            // Detail rows come from grdMain by way of the hidden grdPrint, passing HEmpIDCol, the
            // same column IsNullRow tests.
            Utility.FillRecordToReport(Report, this.grdMain, this.grdPrint, HEmpIDCol);
        }

        private void set_Click(object sender, EventArgs e)
        {
            // Only opens the template dialog; no report is loaded or printed.
            Gy_OpenTmp frm = new Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp opentmp = new Gy_OpenTmp();
            opentmp.sBillName = ModName ;
            opentmp.sBillModel = ModCaption;
            opentmp.ShowDialog();

            if (opentmp.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(opentmp.sOpenTmp);
                Report.Print(true);
            }
        }

        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet ds = new DataSet();
            SQLHelper.ClsCN oCN = new SQLHelper.ClsCN();

            // Changelock is held true while rows are written and released before grdSum is
            // refreshed.
            this.oSumGrid.Changelock = true;

            //  清空表体
            this.initGrid();
            int iRow = -1;
            // Only items whose BillType is "3708" are used; iRow counts only those, so the added
            // rows follow one another without gaps.
            foreach (BillSelect item in oList)
            {
                if (item.BillType == "3708")
                {
                    iRow++;

                    grdMain.Rows.Add();
                    // DoEvents lets the window handle pending messages between rows.
                    System.Windows.Forms.Application.DoEvents();
                    // The main and sub IDs pass through ClsPub.isLong before being joined into the
                    // query text, so only numbers reach it.
                    ds = oCN.RunProcReturn("select * from h_v_Sc_ICMOSortBillList_Source where hmainid="
                        + ClsPub.isLong(item.BillMainID) + " and hsubid=" + ClsPub.isLong(item.BillSubID), "h_v_Sc_ICMOSortBillList_Source");
                    Sub_WriteInForm(ds.Tables[0], iRow);
                    System.Windows.Forms.Application.DoEvents();
                }
            }

            this.oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            // The header department is overwritten from every selected row, so the last used item
            // decides it.
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["部门名称"].ToString();

            // A "*" in HTagCol marks the row as filled from a source bill.
            this.grdMain.Rows[i].Cells[HTagCol].Value = "*";
            // Only the first row of each result is read, and only the employee cells of the grid
            // row are filled.
            this.grdMain.Rows[i].Cells[HEmpIDCol].Value = oTable.Rows[0]["HEmpID"].ToString();
            this.grdMain.Rows[i].Cells[HEmpNumberCol].Value = oTable.Rows[0]["职员代码"].ToString();
            this.grdMain.Rows[i].Cells[HEmpNameCol].Value = oTable.Rows[0]["职员名称"].ToString();


        }



        /// <summary>
        /// Lookup buttons share one pattern: a pick puts the name in Text and the ID in Tag.
        /// Without a pick, Text is emptied, and the matching TextChanged handler then resets Tag to
        /// "0".
        /// </summary>
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            ClsK3_Department_View oDept = new ClsK3_Department_View();
            if (oDept.RefreshView())
            {
                this.txtHDeptID.Text = oDept.omodel.HName;
                this.txtHDeptID.Tag = oDept.omodel.HItemID.ToString();
            }
            else
            {
                this.txtHDeptID.Text = "";
            }

        }
        /// <summary>
        /// An emptied box resets its Tag to "0", so typing away a name also clears the stored ID;
        /// the TextChanged handlers below all follow this rule.
        /// </summary>
        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHDeptID.Text.Trim() == "")
            {
                this.txtHDeptID.Tag = "0";
            }
        }


        /// <summary>
        /// Same pattern for the employee, whose Tag Sub_AllowSave requires to be non-zero.
        /// </summary>
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            ClsK3_Employee_View oEmp = new ClsK3_Employee_View();
            if (oEmp.RefreshView())
            {
                this.txtHEmpID.Text = oEmp.omodel.HName;
                this.txtHEmpID.Tag = oEmp.omodel.HItemID.ToString();
            }
            else
            {
                this.txtHEmpID.Text = "";
            }

        }
        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHEmpID.Text.Trim() == "")
            {
                this.txtHEmpID.Tag = "0";
            }
        }




        /// <summary>
        /// Same pattern for the manager, whose TextChanged handler is hooked up at the end of
        /// InitializeComponent.
        /// </summary>
        private void cmdHManagerID_Click(object sender, EventArgs e)
        {
            ClsK3_Employee_View oEmp = new ClsK3_Employee_View();
            if (oEmp.RefreshView())
            {
                this.txtHManagerID.Text = oEmp.omodel.HName;
                this.txtHManagerID.Tag = oEmp.omodel.HItemID.ToString();
            }
            else
            {
                this.txtHManagerID.Text = "";
            }

        }
        private void txtHManagerID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHManagerID.Text.Trim() == "")
            {
                this.txtHManagerID.Tag = "0";
            }
        }



        /// <summary>
        /// Same pattern for the equipment, which Sub_AllowSave does not require.
        /// </summary>
        private void cmdHEquipID_Click(object sender, EventArgs e)
        {
            ClsGy_EquipMent_View oEqu = new ClsGy_EquipMent_View();
            if (oEqu.RefreshView())
            {
                this.txtHEquipID.Text = oEqu.omodel.HName;
                this.txtHEquipID.Tag = oEqu.omodel.HItemID.ToString();
            }
            else
            {
                this.txtHEquipID.Text = "";
            }

        }

        private void txtHEquipID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHEquipID.Text.Trim() == "")
            {
                this.txtHEquipID.Tag = "0";
            }
        }

        /// <summary>
        /// Same pattern for the repair item, the first ID Sub_AllowSave requires.
        /// </summary>
        private void cmdHRepairID_Click(object sender, EventArgs e)
        {
            ClsGy_Repair_View oRepair = new ClsGy_Repair_View();
            if (oRepair.RefreshView())
            {
                this.txtHRepairID.Text = oRepair.omodel.HName;
                this.txtHRepairID.Tag = oRepair.omodel.HItemID.ToString();
            }
            else
            {
                this.txtHRepairID.Text = "";
            }

        }

        private void txtHRepairID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHRepairID.Text.Trim() == "")
            {
                this.txtHRepairID.Tag = "0";
            }
        }
    }
}
