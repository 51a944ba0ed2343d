/*
 * Runs the card form of a process exchange bill: starting a blank card, switching control states,
 * loading a stored card into the controls, and checking and writing the controls back. BillStatus
 * is the shared state. Sub_AddBill and a successful save set it, Sub_OperStatus reads it to enable
 * or lock controls, and Sub_SaveBill branches on it to choose row numbering and insert or update.
 * BillOld holds the card as stored, keyed by its HInterID, while BillNew is rebuilt from the
 * controls on every save. Sub_SaveBill calls Sub_AllowSave first and, after a successful write,
 * reloads through Sub_ShowBill, which ends by calling Sub_OperStatus.
 */
using System;
using Pub_Class;
using DBUtility;
using DAL;
using Model;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Pub_Control;

namespace WorkM
{
    public partial class Sc_ProcessExchangeBill : System.Windows.Forms.Form
    {
        /// <summary>
        /// Both bill objects are replaced so the new card shares no header, detail or internal ID
        /// with the card shown before.
        /// </summary>
        private void Sub_AddBill()
        {
            // BillNew is what the save path fills and BillOld is what Sub_ShowBill loads.
            // Resetting BillOld here also means the HInterID later passed to the duplicate-number
            // check belongs to a fresh model, not to the card shown before.
            BillNew = new ClsSc_ProcessExchangeBill();
            BillOld = new ClsSc_ProcessExchangeBill();
            // Must be set before Sub_OperStatus, which picks its control states from BillStatus.
            BillStatus = ClsPub.Enum_BillStatus.Add;

            this.Sub_OperStatus();
            // Runs after Sub_OperStatus has set the Add state, so the clear works on a form that
            // is already open for input.
            Sub_ClearBill();

            // The number is generated after Sub_ClearBill so the clear cannot blank it. The box
            // stays enabled, so the user may overwrite it; the duplicate check on save covers
            // that.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);//系统自动生成单据号
            txtHBillNo.Enabled = true;
            // Focus goes to the number box so the generated number is the first thing the user can
            // confirm or replace.
            txtHBillNo.Focus();
        }
        
        /// <summary>
        /// Sets control states from BillStatus. Any status other than Browse, Add or Edit leaves
        /// the controls as they were.
        /// </summary>
        public void Sub_OperStatus()
        {
            // The Browse branch reads the checker, close-man and delete-man text boxes, so those
            // boxes must already hold the current card's values. Sub_ShowBill fills them before it
            // calls this method.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Browse:
                    // Browse first sets a base state in which the toolbar is on and AddRow,
                    // DelRow, bc and fq are off. The audit checks below then narrow it down for
                    // checked, closed or deleted cards.
                    yl.Enabled = true;
                    dy.Enabled = true;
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

                    // The first branch wins whenever the checker is blank, even if a close man is
                    // filled. The else branch is reached only when both the checker and the close
                    // man are filled.
                    if (txtHChecker.Text.Trim() == "")//未审核
                    {
                        // Setting Image to null matters when stepping from a stamped card to an
                        // unchecked one. Without it, the previous card's stamp would stay in pic1
                        // even though it is hidden.
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else if ((txtHCloseMan.Text.Trim() == "") && (txtHChecker.Text.Trim() != ""))//已审核
                    {
                        // A checked card swaps the audit pair: sh goes off and qsh comes on. xg
                        // and sc are locked while the check stands.
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        // Image.FromFile throws if the stamp file is missing under
                        // ClsPub.AppPath/Pic.
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else//已结案
                    {
                        // With both sh and qsh off, a closed card offers neither audit control
                        // from this form.
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // This runs after the checked/closed stamp is chosen, so a deleted card always
                    // shows the deleted stamp and has these controls disabled, whatever its audit
                    // state.
                    if (txtHDeleteMan.Text.Trim() != "")//已删除
                    {
                        // These assignments repeat, for a deleted card, the locks already set in
                        // the base Browse state and the audit branches. Whichever audit branch
                        // ran, every control listed here ends disabled.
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
                    // Browse always locks the header fields and the grid, whatever stamp was
                    // chosen.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;

                // Add and Edit set identical states. Editing of the header fields and grid is
                // switched on through Sub_LrtextStatus and grdStatus.
                case ClsPub.Enum_BillStatus.Add:
                    // Add turns off every control that acts on a stored card, because a card in
                    // Add has no stored HInterID yet.
                    yl.Enabled = false;
                    dy.Enabled = false;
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
                    // The header fields and the grid are opened for input. They stay open until
                    // Sub_OperStatus runs again with BillStatus set to Browse, which a successful
                    // Add or Edit save does.
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    // A new card has no audit history, so any stamp left from the previously shown
                    // card is removed.
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;

                case ClsPub.Enum_BillStatus.Edit:
                    // This case is written separately from Add but sets exactly the same states. A
                    // change to one must be repeated in the other if Add and Edit are to stay
                    // alike.
                    yl.Enabled = false;
                    dy.Enabled = false;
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
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
            }

        }

        /// <summary>
        /// 显示单据: reloads BillOld by its HInterID and writes header, audit labels and rows into
        /// the form, the inverse of Sub_SaveBill; names are looked up from the stored IDs.
        /// </summary>
        public void Sub_ShowBill()
        {
            // Each lookup object is created once and reused for the header and for every grid row.
            // Each GetInfoByID call replaces its omodel, so a value is read right after the call
            // that loaded it.
            ClsIF_Material_View oMater = new ClsIF_Material_View();
            ClsIF_Unit_View oUnit = new ClsIF_Unit_View();
            ClsIF_Department_View oDept = new ClsIF_Department_View();
            ClsIF_Supplier_View oSup = new ClsIF_Supplier_View();
            ClsGy_EquipMent_View oEquip = new ClsGy_EquipMent_View();
            ClsGy_Process_View oProc = new ClsGy_Process_View();
            ClsGy_WorkCenter_View oCenter = new ClsGy_WorkCenter_View();
            ClsGy_Group_View oGroup = new ClsGy_Group_View();
            ClsGy_Employee_View oEmp = new ClsGy_Employee_View();
            ClsGy_Source_View oSource = new ClsGy_Source_View();
            // The load happens before Sub_ClearBill. If it fails, the message is shown and the
            // method returns with the previous card still on screen and unchanged.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing happens only after a successful load, so the loaded values are written into
            // an empty form and grid.
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            // Numeric header fields are written as text with ToString. Sub_SaveBill parses them
            // back with ClsPub.isLong or isDoule, so a stored 0 shows as "0" and saves as 0.
            txtHWWOrderInterID.Text = BillOld.omodel.HWWOrderInterID.ToString();
            txtHWWOrderEntryID.Text = BillOld.omodel.HWWOrderEntryID.ToString();
            txtHWWOrderBillNo.Text = BillOld.omodel.HWWOrderBillNo;
            // The production-order internal ID is kept in the Tag of the bill-number box rather
            // than in a text box of its own. Sub_SaveBill reads it back from that same Tag.
            txtHICMOBillNo.Tag = BillOld.omodel.HICMOInterID.ToString();
            txtHICMOEntryID.Text = BillOld.omodel.HICMOEntryID.ToString();
            txtHICMOBillNo.Text = BillOld.omodel.HICMOBillNo;
            // If the material lookup fails, the name and model boxes keep what Sub_ClearBill left.
            // The Tag below still takes the stored ID, so a later save writes the same ID back.
            if (oMater.GetInfoByID(BillOld.omodel.HMaterID))
            {
                txtHMaterID.Text = oMater.omodel.HName;
                txtHModel.Text = oMater.omodel.HModel;
            }
            txtHMaterID.Tag = BillOld.omodel.HMaterID.ToString();
            txtHMaterNumber.Text = BillOld.omodel.HMaterNumber;
            // For the second material the number box is filled from the material record, not from
            // a stored number. The first material's number comes straight from the header.
            if (oMater.GetInfoByID(BillOld.omodel.HMaterID2))
            {
                txtHMaterID2.Text = oMater.omodel.HName;
                txtHMaterNumber2.Text = oMater.omodel.HNumber;
                txtHModel2.Text = oMater.omodel.HModel;
            }
            txtHMaterID2.Tag = BillOld.omodel.HMaterID2.ToString();
            txtHBatchNo.Text = BillOld.omodel.HBatchNo;
            // The unit follows the same pattern as the first material. The name comes from the
            // lookup, while the Tag and the number come from the stored header.
            if (oUnit.GetInfoByID(BillOld.omodel.HUnitID))
            {
                txtHUnitID.Text = oUnit.omodel.HName;
            }
            txtHUnitID.Tag = BillOld.omodel.HUnitID.ToString();
            txtHUnitNumber.Text = BillOld.omodel.HUnitNumber;
            txtHPlanQty.Text = BillOld.omodel.HPlanQty.ToString();
            // Set while the grid is still empty, so txtHQty_TextChanged leaves the stored rows alone.
            txtHQty.Text = BillOld.omodel.HQty.ToString();
            dtpHPlanBeginDate.Value = BillOld.omodel.HPlanBeginDate;
            dtpHPlanEndDate.Value = BillOld.omodel.HPlanEndDate;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            // Unlike material and unit, the workshop Tag is set only when the lookup succeeds. For
            // an ID the lookup cannot find, the Tag keeps what Sub_ClearBill left, and that value
            // is what the next save reads.
            if (oDept.GetInfoByID(BillOld.omodel.HWorkShopID))
            {
                txtHWorkShopID.Text = oDept.omodel.HName;
                txtHWorkShopID.Tag = oDept.omodel.HItemID.ToString();
            }
            // The supplier and equipment boxes below follow the same rule: name and Tag are
            // written only on a successful lookup.
            if (oSup.GetInfoByID(BillOld.omodel.HSupID))
            {
                txtHSupID.Text = oSup.omodel.HName;
                txtHSupID.Tag = oSup.omodel.HItemID.ToString();
            }
            chkHBLFlag.Checked = BillOld.omodel.HBLFlag;
            txtHMainMaterID.Text = BillOld.omodel.HMainMaterID.ToString();
            txtHKeyMaterID.Text = BillOld.omodel.HKeyMaterID.ToString();
            txtHOrderProcNO.Text = BillOld.omodel.HOrderProcNO;
            if (oEquip.GetInfoByID(BillOld.omodel.HEquipMentID))
            {
                txtHEquipMentID.Text = oEquip.omodel.HName;
                txtHEquipMentID.Tag = oEquip.omodel.HItemID.ToString();
            }
            txtHMateOutBatchNo.Text = BillOld.omodel.HMateOutBatchNo;
            txtHProjectNum.Text = BillOld.omodel.HProjectNum;
            txtHProdMaterCode.Text = BillOld.omodel.HProdMaterCode;
            txtHSeOrderBillNo.Text = BillOld.omodel.HSeOrderBillNo;
            txtHCusShortName.Text = BillOld.omodel.HCusShortName;
            txtHCusNeedMaterial.Text = BillOld.omodel.HCusNeedMaterial;
            txtHPlanSendGoodsDate.Text = BillOld.omodel.HPlanSendGoodsDate;
            txtHProdMaterName.Text = BillOld.omodel.HProdMaterName;
            txtHCusName.Text = BillOld.omodel.HCusName;
            txtHWorkRemark.Text = BillOld.omodel.HWorkRemark;
            txtHImportNote.Text = BillOld.omodel.HImportNote;
            txtHMaterNumber_A.Text = BillOld.omodel.HMaterNumber_A;
            txtHMaterNumber_B.Text = BillOld.omodel.HMaterNumber_B;
            txtHMaterNumber_C.Text = BillOld.omodel.HMaterNumber_C;
            txtHMaterNumber_D.Text = BillOld.omodel.HMaterNumber_D;
            txtHProdType.Text = BillOld.omodel.HProdType;
            txtHMaterShortName.Text = BillOld.omodel.HMaterShortName;
            txtHMaterIDA.Text = BillOld.omodel.HMaterIDA;
            txtHMaterIDB.Text = BillOld.omodel.HMaterIDB;
            txtHMaterIDC.Text = BillOld.omodel.HMaterIDC;
            txtHMaterIDD.Text = BillOld.omodel.HMaterIDD;
            // The audit and update fields are loaded as plain text. Sub_OperStatus, called at the
            // end, picks the stamp and the control locks from the checker, close-man and
            // delete-man values written here.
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
            foreach (ClsSc_ProcessExchangeBillSub oSub in BillOld.DetailColl)
            {
                // One unfilled row is always left at the end. Worked example: with RowCount 1 and
                // two details, at i=0 the test 0 >= 0 adds a row (RowCount 2) and row 0 is filled.
                // At i=1 the test 1 >= 1 adds another (RowCount 3) and row 1 is filled, leaving
                // row 2 empty.
                if (i >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[i];
                oRow.Cells[HTagCol].Value = "*";
                // Row values are stored in the cells as strings. Sub_SaveBill parses them back
                // with ClsPub.isLong, isDoule, isSingle, isBool and isDate, so the two methods
                // must keep the same column-to-field pairing.
                oRow.Cells[HProcNoCol].Value = oSub.HProcNo.ToString();
                oRow.Cells[HProcIDCol].Value = oSub.HProcID.ToString();
                oRow.Cells[HProcNumberCol].Value = oSub.HProcNumber;
                // As in the header, the name columns are filled only on a successful lookup, while
                // the ID and number columns always take the stored values.
                if (oProc.GetInfoByID(oSub.HProcID))
                {
                    oRow.Cells[HProcNameCol].Value = oProc.omodel.HName;
                }
                oRow.Cells[HWorkRemarkCol].Value = oSub.HWorkRemark;
                oRow.Cells[HCenterIDCol].Value = oSub.HCenterID.ToString();
                if (oCenter.GetInfoByID(oSub.HCenterID))
                {
                    oRow.Cells[HCenterNumberCol].Value = oCenter.omodel.HNumber;
                    oRow.Cells[HCenterNameCol].Value = oCenter.omodel.HName;
                }
                if (oSup.GetInfoByID(oSub.HSupID))
                {
                    oRow.Cells[HSupNumberCol].Value = oSup.omodel.HNumber;
                    oRow.Cells[HSupNameCol].Value = oSup.omodel.HName;
                }
                oRow.Cells[HSupFlagCol].Value = oSub.HSupFlag;
                oRow.Cells[HDeptIDCol].Value = oSub.HDeptID.ToString();
                oRow.Cells[HDeptNumberCol].Value = oSub.HDeptNumber;
                if (oDept.GetInfoByID(oSub.HDeptID))
                {
                    oRow.Cells[HDeptNameCol].Value = oDept.omodel.HName;
                }
                oRow.Cells[HWorkerIDCol].Value = oSub.HWorkerID.ToString();
                oRow.Cells[HWorkerNumberCol].Value = oSub.HWorkerNumber;
                if (oEmp.GetInfoByID(oSub.HWorkerID))
                {
                    oRow.Cells[HWorkerNameCol].Value = oEmp.omodel.HName;
                }
                oRow.Cells[HSourceIDCol].Value = oSub.HSourceID.ToString();
                if (oSource.GetInfoByID(oSub.HSourceID))
                {
                    oRow.Cells[HSourceNumberCol].Value = oSource.omodel.HNumber;
                    oRow.Cells[HSourceNameCol].Value = oSource.omodel.HName;
                }
                oRow.Cells[HQtyCol].Value = oSub.HQty.ToString();
                oRow.Cells[HTimeUnitCol].Value = oSub.HTimeUnit;
                oRow.Cells[HPlanWorkTimesCol].Value = oSub.HPlanWorkTimes.ToString();
                // Dates are shown in the short-date form, so any time-of-day part is not shown.
                // Sub_SaveBill rebuilds each date from this text with ClsPub.isDate.
                oRow.Cells[HPlanBeginDateCol].Value = oSub.HPlanBeginDate.ToShortDateString();
                oRow.Cells[HPlanEndDateCol].Value = oSub.HPlanEndDate.ToShortDateString();
                oRow.Cells[HRelBeginDateCol].Value = oSub.HRelBeginDate.ToShortDateString();
                oRow.Cells[HRelEndDateCol].Value = oSub.HRelEndDate.ToShortDateString();
                // Ready, queue and move times are shown as stored, but Sub_SaveBill ignores these
                // three columns. A value edited here does not reach the saved row.
                oRow.Cells[HReadyTimeCol].Value = oSub.HReadyTime.ToString();
                oRow.Cells[HQueueTimeCol].Value = oSub.HQueueTime.ToString();
                oRow.Cells[HMoveTimeCol].Value = oSub.HMoveTime.ToString();
                oRow.Cells[HBeginDayQtyCol].Value = oSub.HBeginDayQty.ToString();
                oRow.Cells[HBeginFixQtyCol].Value = oSub.HBeginFixQty.ToString();
                oRow.Cells[HFixWorkDaysCol].Value = oSub.HFixWorkDays.ToString();
                oRow.Cells[HTrunWorkDaysCol].Value = oSub.HTrunWorkDays.ToString();
                oRow.Cells[HReadyTimesCol].Value = oSub.HReadyTimes.ToString();
                oRow.Cells[HMyWorkDaysCol].Value = oSub.HMyWorkDays.ToString();
                oRow.Cells[HOutPriceCol].Value = oSub.HOutPrice.ToString();
                oRow.Cells[HOutMoneyCol].Value = oSub.HOutMoney.ToString();
                // The first and last process flags are shown as stored, but a save replaces both
                // with a fixed value, whatever the cell holds.
                oRow.Cells[HLastProcCol].Value = oSub.HLastProc;
                oRow.Cells[HFstProcCol].Value = oSub.HFstProc;
                oRow.Cells[HRemarkCol].Value = oSub.HRemark;
                oRow.Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                oRow.Cells[HICMOInterIDCol].Value = oSub.HICMOInterID.ToString();
                oRow.Cells[HICMOBillNoCol].Value = oSub.HICMOBillNo;
                oRow.Cells[HSeOrderInterIDCol].Value = oSub.HSeOrderInterID.ToString();
                oRow.Cells[HSeOrderEntryIDCol].Value = oSub.HSeOrderEntryID.ToString();
                oRow.Cells[HSeOrderBillNoCol].Value = oSub.HSeOrderBillNo;
                oRow.Cells[HRelationQtyCol].Value = oSub.HRelationQty.ToString();
                oRow.Cells[HRelationMoneyCol].Value = oSub.HRelationMoney.ToString();
                oRow.Cells[HCloseManCol].Value = oSub.HCloseMan;
                oRow.Cells[HEntryCloseDateCol].Value = oSub.HEntryCloseDate.ToShortDateString();
                oRow.Cells[HCloseTypeCol].Value = oSub.HCloseType;
                // HEntryIDCol keeps each row's stored number. In Edit and Copy, Sub_SaveBill keeps
                // these numbers and uses the largest one as the base for rows that have none.
                oRow.Cells[HEntryIDCol].Value = oSub.HEntryID.ToString();
                oRow.Cells[HWWOrderInterIDCol].Value = oSub.HWWOrderInterID.ToString();
                oRow.Cells[HWWOrderEntryIDCol].Value = oSub.HWWOrderEntryID.ToString();
                oRow.Cells[HWWOrderBillNoCol].Value = oSub.HWWOrderBillNo;
                oRow.Cells[HKeyProcCol].Value = oSub.HKeyProc;
                // The supplier ID lives in its own column, while the supplier number and name
                // columns were filled from the lookup earlier in this row. Only the ID column is
                // read back on save.
                oRow.Cells[HSupIDCol].Value = oSub.HSupID.ToString();
                oRow.Cells[HGroupIDCol].Value = oSub.HGroupID.ToString();
                oRow.Cells[HGroupNumberCol].Value = oSub.HGroupNumber;
                if (oGroup.GetInfoByID(oSub.HGroupID))
                {
                    oRow.Cells[HGroupNameCol].Value = oGroup.omodel.HName;
                }
                oRow.Cells[HRelationQty_InCol].Value = oSub.HRelationQty_In.ToString();
                oRow.Cells[HRelationQty_OutCol].Value = oSub.HRelationQty_Out.ToString();
                oRow.Cells[HRelationQty_WWOrderCol].Value = oSub.HRelationQty_WWOrder.ToString();
                oRow.Cells[HRelationQty_BadCol].Value = oSub.HRelationQty_Bad.ToString();
                oRow.Cells[HBackProcCol].Value = oSub.HBackProc;
                oRow.Cells[HOverRateCol].Value = oSub.HOverRate.ToString();
                oRow.Cells[HMaxQtyCol].Value = oSub.HMaxQty.ToString();
                oRow.Cells[HEditCol].Value = oSub.HEdit;
                oRow.Cells[HPassRateCol].Value = oSub.HPassRate.ToString();
                oRow.Cells[HSumPassRateCol].Value = oSub.HSumPassRate.ToString();
                oRow.Cells[HTechnologyParameterCol].Value = oSub.HTechnologyParameter;
                oRow.Cells[HPicNumCol].Value = oSub.HPicNum;
                oRow.Cells[HProcCheckNoteCol].Value = oSub.HProcCheckNote;
                i++;
            }
            // Called once every row is written, so oSumGrid is built from the whole detail set.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Must stay last, because it reads the audit text boxes written above to choose the
            // stamp and the locks.
            Sub_OperStatus();
        }

        /// <summary>
        /// 允许保存
        /// </summary>
        /// <returns></returns>
        private bool Sub_AllowSave()
        {
            // Checks run in a fixed order, and the first one that fails shows its message and
            // stops the save. A Tag that ClsPub.isLong reads as 0 counts as not chosen.
            if (ClsPub.isLong(txtHMaterID2.Tag) == 0)
            {
                MessageBox.Show("产品没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHUnitID.Tag) == 0)
            {
                MessageBox.Show("单位没有选择！", "提示");
                return false;
            }
            // The header quantity is tested through isLong here, while Sub_SaveBill stores it
            // through isDoule.
            if (ClsPub.isLong(txtHQty.Text) == 0)
            {
                MessageBox.Show("流转卡数量不能为0！", "提示");
                return false;
            }
            
            // The system parameters are loaded on every save attempt, so a changed setting takes
            // effect without reopening the form.
            ClsXt_SystemParameter m = new ClsXt_SystemParameter();
            // If the parameter load fails, no message box appears here. The reason is left in
            // ClsPub.sExeReturnInfo and the save stops.
            if (!m.ShowBill(ref ClsPub.sExeReturnInfo))
            {
                ClsPub.sExeReturnInfo = "保存失败，获取系统参数失败！ " + ClsPub.sExeReturnInfo;
                return false;
            }
            
            
            // These two extra required fields apply only when the configured WMS_CampanyName,
            // upper-cased, equals this one value.
            if (m.omodel.WMS_CampanyName.ToUpper() == "杭州斯莫尔")
            {
                if (ClsPub.isStrNull(txtHProjectNum.Text) == "")
                {
                    MessageBox.Show("项目编号不能为空！", "提示");
                    return false;
                }
                if (ClsPub.isStrNull(txtHMateOutBatchNo.Text) == "")
                {
                    MessageBox.Show("原料批次不能为空！", "提示");
                    return false;
                }
            }
            

            // Placed after the header checks and the parameter load, so the number lookup runs
            // only when those pass.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))//判断单据号是否已经存在
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            bool flag = false;
            // At least one non-empty grid row is required. The loop stops at the first one found.
            for (int i = 0; i < grdMain.RowCount; i++)//判断行是否存在
            {
                if (!IsNullRow(i))
                {
                    flag = true;
                    break;
                }
            }
            if (!flag)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 存盘
        /// </summary>
        /// <returns></returns>
        private bool Sub_SaveBill()
        {
            ClsSc_ProcessExchangeBillSub omodel_sub=new ClsSc_ProcessExchangeBillSub();
            // A fresh BillNew on every attempt, so rows from an earlier failed save never carry
            // over into DetailColl.
            BillNew = new ClsSc_ProcessExchangeBill();
            // Moving focus off the grid and text boxes ends any pending edit, so the values read
            // below include the last typed entry.
            lblCaption.Focus();
            // All header and row-presence checks finish before BillNew's header is filled, so a
            // failed check never leaves a half-copied model.
            if (!Sub_AllowSave())//保存许可判断
            {
                return false;
            }
            // Edit and Copy carry BillOld's internal ID into the new model. Add leaves it at the
            // model's default.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)//修改
            {
                // ModifyBill is later called with BillNew.omodel.HInterID, so this copy decides
                // which stored card an Edit overwrites.
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.Copy)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            //非基本表字段赋值
            String errMsg = "";
            // Both values start at 0 and are filled only by Fun_AllowYearPeriod. On failure the
            // save stops before they are used.
            int HYear=0,HPeriod=0;
            // The card date must fall in an allowed year and period. Both values come back through
            // the ref arguments.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref HYear, ref HPeriod, ref errMsg))
            {
                MessageBox.Show(errMsg, "提示");
                return false;
            }
            
            //表头赋值
            BillNew.omodel.HYear = HYear;
            BillNew.omodel.HPeriod = HPeriod;
            // The bill number is saved trimmed, which is the same form used by the duplicate check
            // in Sub_AllowSave.
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            // HMaker is set to the current user on every save, Edit included.
            BillNew.omodel.HMaker = ClsPub.CurUserName;
            

            BillNew.omodel.HWWOrderInterID = ClsPub.isLong(txtHWWOrderInterID.Text);
            BillNew.omodel.HWWOrderEntryID = ClsPub.isLong(txtHWWOrderEntryID.Text);
            BillNew.omodel.HWWOrderBillNo = ClsPub.isStrNull(txtHWWOrderBillNo.Text);
            // The production-order ID is read from the bill-number box's Tag, where Sub_ShowBill
            // put it, rather than from a text box.
            BillNew.omodel.HICMOInterID = ClsPub.isLong(txtHICMOBillNo.Tag);
            BillNew.omodel.HICMOEntryID = ClsPub.isLong(txtHICMOEntryID.Text);
            BillNew.omodel.HICMOBillNo = ClsPub.isStrNull(txtHICMOBillNo.Text);
            BillNew.omodel.HMaterID2 = ClsPub.isLong(txtHMaterID2.Tag);
            // These Tags hold the IDs that Sub_ShowBill wrote as strings, and they are parsed back
            // through ClsPub.isLong.
            BillNew.omodel.HMaterID = ClsPub.isLong(txtHMaterID.Tag.ToString());
            BillNew.omodel.HMaterNumber = ClsPub.isStrNull(txtHMaterNumber.Text);
            BillNew.omodel.HBatchNo = ClsPub.isStrNull(txtHBatchNo.Text);

            BillNew.omodel.HUnitID = ClsPub.isLong(txtHUnitID.Tag.ToString());
            BillNew.omodel.HUnitNumber = ClsPub.isStrNull(txtHUnitNumber.Text);
            BillNew.omodel.HPlanQty = ClsPub.isDoule(txtHPlanQty.Text);
            // Unlike the isLong check in Sub_AllowSave, the quantity is stored as a double through
            // isDoule.
            BillNew.omodel.HQty = ClsPub.isDoule(txtHQty.Text);
            BillNew.omodel.HPlanBeginDate = ClsPub.isDate(dtpHPlanBeginDate.Value);
            BillNew.omodel.HPlanEndDate = ClsPub.isDate(dtpHPlanEndDate.Value);

            BillNew.omodel.HExplanation = ClsPub.isStrNull(txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);
            // The workshop, supplier and equipment IDs come from Tags that Sub_ShowBill sets only
            // when its lookup succeeds.
            BillNew.omodel.HWorkShopID = ClsPub.isLong(txtHWorkShopID.Tag.ToString());
            BillNew.omodel.HSupID = ClsPub.isLong(txtHSupID.Tag.ToString());
            BillNew.omodel.HBLFlag = chkHBLFlag.Checked;
            BillNew.omodel.HMainMaterID = ClsPub.isLong(txtHMainMaterID.Text);
            BillNew.omodel.HKeyMaterID = ClsPub.isLong(txtHKeyMaterID.Text);
            BillNew.omodel.HOrderProcNO = ClsPub.isStrNull(txtHOrderProcNO.Text);
            BillNew.omodel.HEquipMentID = ClsPub.isLong(txtHEquipMentID.Tag.ToString());
            BillNew.omodel.HMateOutBatchNo = ClsPub.isStrNull(txtHMateOutBatchNo.Text);
            BillNew.omodel.HProjectNum = ClsPub.isStrNull(txtHProjectNum.Text);
            BillNew.omodel.HProdMaterCode = ClsPub.isStrNull(txtHProdMaterCode.Text);
            BillNew.omodel.HSeOrderBillNo = ClsPub.isStrNull(txtHSeOrderBillNo.Text);
            BillNew.omodel.HCusShortName = ClsPub.isStrNull(txtHCusShortName.Text);
            BillNew.omodel.HCusNeedMaterial = ClsPub.isStrNull(txtHCusNeedMaterial.Text);
            BillNew.omodel.HPlanSendGoodsDate = ClsPub.isStrNull(txtHPlanSendGoodsDate.Text);
            BillNew.omodel.HProdMaterName = ClsPub.isStrNull(txtHProdMaterName.Text);
            BillNew.omodel.HCusName = ClsPub.isStrNull(txtHCusName.Text);
            BillNew.omodel.HWorkRemark = ClsPub.isStrNull(txtHWorkRemark.Text);
            BillNew.omodel.HImportNote = ClsPub.isStrNull(txtHImportNote.Text);
            BillNew.omodel.HMaterNumber_A = ClsPub.isStrNull(txtHMaterNumber_A.Text);
            BillNew.omodel.HMaterNumber_B = ClsPub.isStrNull(txtHMaterNumber_B.Text);
            BillNew.omodel.HMaterNumber_C = ClsPub.isStrNull(txtHMaterNumber_C.Text);
            BillNew.omodel.HMaterNumber_D = ClsPub.isStrNull(txtHMaterNumber_D.Text);
            BillNew.omodel.HProdType = ClsPub.isStrNull(txtHProdType.Text);
            BillNew.omodel.HMaterShortName = ClsPub.isStrNull(txtHMaterShortName.Text);
            BillNew.omodel.HMaterIDA = ClsPub.isStrNull(txtHMaterIDA.Text);
            BillNew.omodel.HMaterIDB = ClsPub.isStrNull(txtHMaterIDB.Text);
            BillNew.omodel.HMaterIDC = ClsPub.isStrNull(txtHMaterIDC.Text);
            BillNew.omodel.HMaterIDD = ClsPub.isStrNull(txtHMaterIDD.Text);


            // Finds the largest row number already stored in HEntryIDCol. In Edit and Copy it is
            // the base for rows that have no number yet.
            int no = 0;
            for (int i = 0; i < grdMain.Rows.Count; i++)//取第几个行为新做的工序行
            {
                if (ClsPub.isInt(grdMain.Rows[i].Cells[HEntryIDCol].Value) > no)//取最大单据体行号
                {
                    no = ClsPub.isInt(grdMain.Rows[i].Cells[HEntryIDCol].Value);
                }
            }


            //单据体赋值
            BillNew.DetailColl = new List<ClsSc_ProcessExchangeBillSub>();
            // The detail list is built from scratch from the grid. Rows removed from the grid are
            // therefore simply absent from DetailColl.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                // Rows with no process ID are skipped without a message. The row
                // checks below apply only to rows that have a process.
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HProcIDCol].Value) != 0)//检查工序内码是否为空
                {
                    ClsSc_ProcessExchangeBillSub omodel = new ClsSc_ProcessExchangeBillSub();

                    if (BillStatus == ClsPub.Enum_BillStatus.Edit)//修改
                    {
                        if (ClsPub.isInt(grdMain.Rows[i].Cells[HEntryIDCol].Value) == 0)
                        {
                            // Worked example: if the highest stored row number is 5 and an
                            // unnumbered row sits at grid index 6, it gets 5 + 6 = 11. The number
                            // is written back to HEntryIDCol, so a second save keeps 11.
                            omodel.HEntryID = no + i; //取新生成记录最大行号
                            grdMain.Rows[i].Cells[HEntryIDCol].Value = omodel.HEntryID;//赋值表格行号
                        }
                        else { omodel.HEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HEntryIDCol].Value); }
                    }
                    else if (BillStatus == ClsPub.Enum_BillStatus.Add)//新增状态
                    {
                        // In Add, rows are numbered by grid position, so skipped rows leave gaps.
                        // If only grid rows 0 and 2 have a process, they get 1 and 3.
                        omodel.HEntryID = i+ 1;//赋予单据体行号
                    }
                    else//复制状态
                    {
                        // Copy numbers rows exactly like Edit. Stored numbers are kept, and rows
                        // without one are numbered from the largest number plus the grid index,
                        // with the result written back into the grid.
                        if (ClsPub.isInt(grdMain.Rows[i].Cells[HEntryIDCol].Value) == 0)
                        {
                            omodel.HEntryID = no + i;
                            grdMain.Rows[i].Cells[HEntryIDCol].Value = omodel.HEntryID;
                        }
                        else { omodel.HEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HEntryIDCol].Value); }
                    }
                    // Source-bill links, relation quantities and the row close fields are read
                    // back from the columns Sub_ShowBill filled, so they survive an edit unchanged
                    // unless the grid values were altered.
                    omodel.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    omodel.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    omodel.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    omodel.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    omodel.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    omodel.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);

                    omodel.HRelationQty_In = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQty_InCol].Value);
                    omodel.HRelationQty_Out = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQty_OutCol].Value);
                    omodel.HRelationQty_WWOrder = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQty_WWOrderCol].Value);
                    omodel.HRelationQty_Bad = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQty_BadCol].Value);

                    omodel.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    omodel.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    omodel.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    omodel.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);
                    // The quantity check comes before HProcNo is read, so a row with both a bad
                    // quantity and a bad sequence number reports only the quantity.
                    omodel.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    // Any failing row aborts the whole save before AddBill or ModifyBill runs. The
                    // row shown to the user is the grid position plus one.
                    if (omodel.HQty <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，流转卡数量不能为0或者小于0");
                        return false;
                    }
                    // The row's own sequence value must be positive. Its message also gives the
                    // grid position plus one.
                    omodel.HProcNo = ClsPub.isLong(grdMain.Rows[i].Cells[HProcNoCol].Value);
                    if (omodel.HProcNo <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，流水号不能为0或者小于0");
                        return false;
                    }
                    omodel.HProcID = ClsPub.isLong(grdMain.Rows[i].Cells[HProcIDCol].Value);
                    omodel.HProcNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HProcNumberCol].Value);
                    omodel.HWorkRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HWorkRemarkCol].Value);
                    // HCenterID is read here but checked only further down, once HSupFlag has been
                    // read, because the rule needs both.
                    omodel.HCenterID = ClsPub.isLong(grdMain.Rows[i].Cells[HCenterIDCol].Value);
                    omodel.HDeptID = ClsPub.isLong(grdMain.Rows[i].Cells[HDeptIDCol].Value);
                    omodel.HDeptNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HDeptNumberCol].Value);
                    omodel.HGroupNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HGroupNumberCol].Value);
                    omodel.HWorkerID = ClsPub.isLong(grdMain.Rows[i].Cells[HWorkerIDCol].Value);
                    omodel.HWorkerNumber = ClsPub.isStrNull(grdMain.Rows[i].Cells[HWorkerNumberCol].Value);
                    omodel.HSourceID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceIDCol].Value);
                    omodel.HTimeUnit = ClsPub.isStrNull(grdMain.Rows[i].Cells[HTimeUnitCol].Value);
                    // Planned work time and the day and quantity values below pass through
                    // isSingle, so they are saved in single precision.
                    omodel.HPlanWorkTimes = ClsPub.isSingle(grdMain.Rows[i].Cells[HPlanWorkTimesCol].Value);
                    omodel.HPlanBeginDate = ClsPub.isDate(grdMain.Rows[i].Cells[HPlanBeginDateCol].Value);
                    omodel.HPlanEndDate = ClsPub.isDate(grdMain.Rows[i].Cells[HPlanEndDateCol].Value);
                    omodel.HRelBeginDate = ClsPub.isDate(grdMain.Rows[i].Cells[HRelBeginDateCol].Value);
                    omodel.HRelEndDate = ClsPub.isDate(grdMain.Rows[i].Cells[HRelEndDateCol].Value);
                    // Ready, queue and move times are always saved as 0, and the first/last
                    // process flags always as "否", whatever the grid holds.
                    omodel.HReadyTime = 0;
                    omodel.HQueueTime = 0;
                    omodel.HMoveTime = 0;
                    omodel.HBeginDayQty = ClsPub.isSingle(grdMain.Rows[i].Cells[HBeginDayQtyCol].Value);
                    omodel.HBeginFixQty = ClsPub.isSingle(grdMain.Rows[i].Cells[HBeginFixQtyCol].Value);
                    omodel.HFixWorkDays = ClsPub.isSingle(grdMain.Rows[i].Cells[HFixWorkDaysCol].Value);
                    omodel.HTrunWorkDays = ClsPub.isSingle(grdMain.Rows[i].Cells[HTrunWorkDaysCol].Value);
                    omodel.HReadyTimes = ClsPub.isSingle(grdMain.Rows[i].Cells[HReadyTimesCol].Value);
                    omodel.HMyWorkDays = ClsPub.isSingle(grdMain.Rows[i].Cells[HMyWorkDaysCol].Value);
                    omodel.HOutPrice = ClsPub.isSingle(grdMain.Rows[i].Cells[HOutPriceCol].Value);
                    omodel.HOutMoney = ClsPub.isSingle(grdMain.Rows[i].Cells[HOutMoneyCol].Value);
                    omodel.HLastProc = "否";
                    omodel.HFstProc = "否";
                    omodel.HKeyProc = ClsPub.isStrNull(grdMain.Rows[i].Cells[HKeyProcCol].Value);
                    // The supplier ID comes from the raw ID column, not from the number or name
                    // columns the lookup filled.
                    omodel.HSupID = ClsPub.isLong(grdMain.Rows[i].Cells[HSupIDCol].Value);
                    omodel.HSupFlag = ClsPub.isBool(grdMain.Rows[i].Cells[HSupFlagCol].Value);
                    omodel.HBackProc = ClsPub.isBool(grdMain.Rows[i].Cells[HBackProcCol].Value);
                    omodel.HEdit = ClsPub.isBool(grdMain.Rows[i].Cells[HEditCol].Value);
                    // A row must have either a work center or the outsourcing flag.
                    if ((omodel.HCenterID == 0) && (omodel.HSupFlag == false))
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，工作中心或委外标记不能同时为空");
                        return false;
                    }
                    omodel.HICMOBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HICMOBillNoCol].Value);
                    omodel.HICMOInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HICMOInterIDCol].Value);
                    omodel.HSeOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);
                    omodel.HSeOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                    omodel.HSeOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);
                    omodel.HWWOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HWWOrderInterIDCol].Value);
                    omodel.HWWOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HWWOrderEntryIDCol].Value);
                    omodel.HWWOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HWWOrderBillNoCol].Value);
                    // Pass rates are read through isSingle, while the over-rate and maximum
                    // quantity below use isDoule.
                    omodel.HSumPassRate = ClsPub.isSingle(grdMain.Rows[i].Cells[HSumPassRateCol].Value);
                    omodel.HPassRate = ClsPub.isSingle(grdMain.Rows[i].Cells[HPassRateCol].Value);
                    omodel.HOverRate = ClsPub.isDoule(grdMain.Rows[i].Cells[HOverRateCol].Value);
                    omodel.HMaxQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HMaxQtyCol].Value);
                    omodel.HTechnologyParameter = ClsPub.isStrNull(grdMain.Rows[i].Cells[HTechnologyParameterCol].Value);
                    omodel.HPicNum = ClsPub.isStrNull(grdMain.Rows[i].Cells[HPicNumCol].Value);
                    omodel.HProcCheckNote = ClsPub.isStrNull(grdMain.Rows[i].Cells[HProcCheckNoteCol].Value);
                    // A row is added only after every check on it has passed. If a later row
                    // fails, this partly built list is dropped, because the next attempt creates a
                    // new BillNew.
                    BillNew.DetailColl.Add(omodel);
                }
            }
            
            bool result;
            // Only Add inserts. Every other status, Copy included, goes through ModifyBill with
            // the header's HInterID.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                result = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else { result = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo); }
            if (result)
            {
                // BillChange is set only when the write succeeds.
                BillChange = true;
                // The number shown is read from the text box again, trimmed, which is the same
                // value stored in HBillNo.
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                
                //修改状态
                if (BillStatus == ClsPub.Enum_BillStatus.Add)//新增状态保存
                {
                    // BillOld takes the saved card's internal ID before reload. Later edits and
                    // the duplicate-number check read BillOld's ID.
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Edit)//修改状态保存
                {
                    // Edit reloads from the store so the form shows the card as saved, including
                    // fields the save itself does not read back.
                    BillStatus = ClsPub.Enum_BillStatus.Browse;
                    Sub_ShowBill();
                }
                // Runs after Sub_ShowBill so the stamps reflect the reloaded checker, close and
                // delete fields. A Copy save leaves BillStatus unchanged.
                this.Sub_OperStatus();
                return true;
            }
            else
            {
                // On failure BillStatus is kept, so the user can correct the card and save again.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }
    }
}
