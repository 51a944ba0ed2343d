/*
 * Collects filter ranges for dates, departments, materials and processes, and reports the user's
 * choice through IsOk: 0 while the form is active, 1 after OK, 2 after Cancel. Both buttons hide
 * the form rather than close it, so the caller reads IsOk and the public controls afterwards. OK
 * saves the values in groupBox2 under the form name, and the first timer tick loads them back.
 */
using System;
using System.Windows.Forms;
using DBUtility;
using BLL;

namespace WorkM
{
    public partial class Sc_WorkDayReportDlg : Form
    {
        /// <summary>
        /// 标识
        /// </summary>
        public int IsOk = 0;
        public Sc_WorkDayReportDlg()
        {
            InitializeComponent();

        }

        private void cmdHBMaterID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByMater_K3(txtHBMaterID);
            // When a begin material was picked, it is copied to the end field, so picking one
            // material sets a one-item range.
            if (txtHBMaterID.Text.Trim() != "")
            {
                txtHEMaterID.Text = txtHBMaterID.Text.Trim();
            }
        }

        private void cmdHEMaterID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByMater_K3(txtHEMaterID);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            IsOk = 2;
            // Hiding keeps the form and its field values alive for the caller to read.
            this.Visible = false;
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.SaveControlInfo(groupBox2, this.Name);
            IsOk = 1;
            this.Visible = false;

        }

        private void Xs_SellOutDayReportDlg_Activated(object sender, EventArgs e)
        {
            // Reset on each activation so a 1 or 2 left from an earlier showing is not read again.
            IsOk = 0;
        }

        private void chkHSumFlag_CheckedChanged(object sender, EventArgs e)
        {
            if (chkHSumFlag.Checked)
            {
                this.lblHSumType.Visible = true;
                this.cmbHSumType.Visible = true;
            }
            else
            {
                this.lblHSumType.Visible = false;
                this.cmbHSumType.Visible = false;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is turned off first so the saved values are loaded only once, after the
            // form is built.
            this.timer1.Enabled = false;
            DBUtility.Gy_BaseFun.GetControlInfo(groupBox2, this.Name);
        }

        private void cmdHBDeptID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByDept_K3(txtHBDeptID, true);
        }

        private void cmdHEDeptID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByDept_K3(txtHEDeptID, true);
        }

        private void cmdHEProcID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByProcess(txtHEProcID);
        }

        private void cmdHBProcID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByProcess(txtHBProcID);
        }
    }
}
