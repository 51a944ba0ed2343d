/*
 * Loads the mould design plan bill identified by BillOld.omodel.HInterID and copies it onto the
 * form: header fields first, then one grid row per detail line. Department and employee references
 * are looked up by id so that each textbox shows the name while its Tag keeps the id as a string.
 * The final steps run only after every grid row is written.
 */
using System;
using System.Windows.Forms;
using Pub_Class;

namespace WorkM
{
    public partial class Sc_MouldDesignPlanBill
    {
        public void Sub_ShowBill()
        {
            DAL.ClsGy_Employee_View oEmpView = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Department_View oDeptView = new DAL.ClsGy_Department_View();
            DAL.ClsGy_Project_View oProjectView = new DAL.ClsGy_Project_View();
            // The bill is reloaded by its own id. If that fails, the message is shown and the
            // method returns before anything is cleared, so the form keeps whatever it showed
            // before.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing happens only after a successful load, so a failed reload never leaves a
            // blank form.
            Sub_ClearBill();
            if (oDeptView.GetInfoByID(BillOld.omodel.HDeptID))
            {
                txtHDeptID.Text = oDeptView.omodel.HName;
                txtHDeptID.Tag = oDeptView.omodel.HItemID.ToString();
            }
            // oEmpView is reused for the employee, manager and art manager lookups. Each lookup
            // overwrites its omodel, so each textbox must be filled inside its own if. When a
            // lookup fails, that textbox and its Tag are not written.
            if (oEmpView.GetInfoByID(BillOld.omodel.HEmpID))
            {
                txtHEmpID.Text = oEmpView.omodel.HName;
                txtHEmpID.Tag = oEmpView.omodel.HItemID.ToString();
            }
            if (oEmpView.GetInfoByID(BillOld.omodel.HManagerID))
            {
                txtHManagerID.Text = oEmpView.omodel.HName;
                txtHManagerID.Tag = oEmpView.omodel.HItemID.ToString();
            }
            if (oEmpView.GetInfoByID(BillOld.omodel.HArtManagerID))
            {
                txtHArtManagerID.Text = oEmpView.omodel.HName;
                txtHArtManagerID.Tag = oEmpView.omodel.HItemID.ToString();
            }
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHFileQty.Text = BillOld.omodel.HFileQty.ToString();
            txtHProjectMoney.Text = BillOld.omodel.HProjectMoney.ToString();
            dtpHPlanBeginDate.Value = BillOld.omodel.HPlanBeginDate;
            dtpHPlanEndDate.Value = BillOld.omodel.HPlanEndDate;
            txtHProjectNo.Text = BillOld.omodel.HProjectNo;
            txtHProjectName.Text = BillOld.omodel.HProjectName;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHAnalyse.Text = BillOld.omodel.HAnalyse;
            txtHKeyAolve.Text = BillOld.omodel.HKeyAolve;
            txtHPlanResult.Text = BillOld.omodel.HPlanResult;
            txtHAdvice.Text = BillOld.omodel.HAdvice;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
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

            // n is both the detail counter and the grid row index, so detail line k is written to
            // row k.
            int n = 0;
            foreach (Model.ClsSc_MouldDesignPlanBillSub omodel in BillOld.DetailColl)
            {
                // Existing rows are reused first. A row is added only when n reaches the last row
                // index, so the bottom row is never filled. Example: with RowCount 3, details 0
                // and 1 go into rows 0 and 1; at n = 2 a row is added, row 2 is filled and row 3
                // stays empty.
                if (n >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[n];
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HProjectStepIDCol].Value = omodel.HProjectStepID.ToString();
                // When the step or employee lookup fails, the id cell is still written but the
                // number and name cells are left as they were.
                if (oProjectView.GetInfoByID(omodel.HProjectStepID))
                {
                    oRow.Cells[HProjectStepNumberCol].Value = oProjectView.omodel.HNumber;
                    oRow.Cells[HProjectStepNameCol].Value = oProjectView.omodel.HName;
                }
                oRow.Cells[HEmpIDCol].Value = omodel.HEmpID.ToString();
                if (oEmpView.GetInfoByID(omodel.HEmpID))
                {
                    oRow.Cells[HEmpNumberCol].Value = oEmpView.omodel.HNumber;
                    oRow.Cells[HEmpNameCol].Value = oEmpView.omodel.HName;
                }
                oRow.Cells[HPlanBeginDateCol].Value = omodel.HPlanBeginDate.ToShortDateString();
                oRow.Cells[HPlanEndDateCol].Value = omodel.HPlanEndDate.ToShortDateString();
                oRow.Cells[HPlanTimesCol].Value = omodel.HPlanTimes.ToString();
                oRow.Cells[HPlanMoneyCol].Value = omodel.HPlanMoney.ToString();
                oRow.Cells[HBeginDateCol].Value = omodel.HBeginDate.ToShortDateString();
                oRow.Cells[HEndDateCol].Value = omodel.HEndDate.ToShortDateString();
                oRow.Cells[HSumTimesCol].Value = omodel.HSumTimes.ToString();
                oRow.Cells[HMoneyCol].Value = omodel.HMoney.ToString();
                oRow.Cells[HEntryIDCol].Value = omodel.HEntryID.ToString();
                oRow.Cells[HRemarkCol].Value = omodel.HRemark;
                oRow.Cells[HSourceInterIDCol].Value = omodel.HSourceInterID.ToString();
                oRow.Cells[HSourceEntryIDCol].Value = omodel.HSourceEntryID.ToString();
                oRow.Cells[HSourceBillNoCol].Value = omodel.HSourceBillNo;
                oRow.Cells[HSourceBillTypeCol].Value = omodel.HSourceBillType;
                oRow.Cells[HRelationQtyCol].Value = omodel.HRelationQty.ToString();
                oRow.Cells[HRelationMoneyCol].Value = omodel.HRelationMoney.ToString();
                oRow.Cells[HCloseManCol].Value = omodel.HCloseMan;
                // The entry close date is shown only when HCloseMan is non-empty. For a row that
                // has not been closed the cell is blank rather than showing a default date.
                oRow.Cells[HEntryCloseDateCol].Value = omodel.HCloseMan == "" ? "" : omodel.HEntryCloseDate.ToShortDateString();
                oRow.Cells[HCloseTypeCol].Value = omodel.HCloseType;
                n++;
            }
            // Runs after the loop so it sees every filled row. Sub_OperStatus comes last so the
            // button states match the freshly loaded bill.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }
    }
}
