using System;
using System.Windows.Forms;
using Pub_Class;

namespace WorkM
{
    public partial class Sc_MouldDesignPlanBill
    {
        public void Sub_ShowBill()
        {
            DAL.ClsGy_Employee_View list1 = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Department_View list2 = new DAL.ClsGy_Department_View();
            DAL.ClsGy_Project_View list3 = new DAL.ClsGy_Project_View();
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            Sub_ClearBill();
            if (list2.GetInfoByID(BillOld.omodel.HDeptID))
            {
                txtHDeptID.Text = list2.omodel.HName;
                txtHDeptID.Tag = list2.omodel.HItemID.ToString();
            }
            if (list1.GetInfoByID(BillOld.omodel.HEmpID))
            {
                txtHEmpID.Text = list1.omodel.HName;
                txtHEmpID.Tag = list1.omodel.HItemID.ToString();
            }
            if (list1.GetInfoByID(BillOld.omodel.HManagerID))
            {
                txtHManagerID.Text = list1.omodel.HName;
                txtHManagerID.Tag = list1.omodel.HItemID.ToString();
            }
            if (list1.GetInfoByID(BillOld.omodel.HArtManagerID))
            {
                txtHArtManagerID.Text = list1.omodel.HName;
                txtHArtManagerID.Tag = list1.omodel.HItemID.ToString();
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

            int n = 0;
            foreach (Model.ClsSc_MouldDesignPlanBillSub omodel in BillOld.DetailColl)
            {
                if (n >= grdMain.RowCount - 1)
                {
                    grdMain.Rows.Add();
                }
                DataGridViewRow oRow = grdMain.Rows[n];
                oRow.Cells[HTagCol].Value = "*";
                oRow.Cells[HProjectStepIDCol].Value = omodel.HProjectStepID.ToString();
                if (list3.GetInfoByID(omodel.HProjectStepID))
                {
                    oRow.Cells[HProjectStepNumberCol].Value = list3.omodel.HNumber;
                    oRow.Cells[HProjectStepNameCol].Value = list3.omodel.HName;
                }
                oRow.Cells[HEmpIDCol].Value = omodel.HEmpID.ToString();
                if (list1.GetInfoByID(omodel.HEmpID))
                {
                    oRow.Cells[HEmpNumberCol].Value = list1.omodel.HNumber;
                    oRow.Cells[HEmpNameCol].Value = list1.omodel.HName;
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
                oRow.Cells[HEntryCloseDateCol].Value = omodel.HCloseMan == "" ? "" : omodel.HEntryCloseDate.ToShortDateString();
                oRow.Cells[HCloseTypeCol].Value = omodel.HCloseType;
                n++;
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }
    }
}
