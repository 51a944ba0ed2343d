/*
 * Two filter dialogs that never close themselves: each sets a public IsOk code (1 for OK, 2 for
 * Cancel) and then hides, so the caller reads the public text boxes afterwards. The first collects
 * ranges for department, task order number, sales order and material. It saves groupBox2's values
 * under the form's Name on OK and loads them back on the first timer tick. The second requires a
 * routing picked through a selection call. It keeps the routing's main ID in the text box Tag and
 * its name in Text, and it refuses OK while that Tag reads as zero.
 */
namespace WorkM
{
    using BLL;
    using DAL;
    using DBUtility;
    using Pub_Class;
    using Pub_Control;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class Sc_WorkBillReportDlg : Form
    {
        private Button cmdCancel;
        private Button cmdHBDeptID;
        private Button cmdHBMaterID;
        private Button cmdHEDeptID;
        private Button cmdHEMaterID;
        private Button cmdOK;
        public ComboBox cmbHSumType;
        private IContainer components = null;
        public CheckBox chkHSumFlag;
        public GroupBox groupBox2;
        private GroupBox groupBox3;
        /// <summary>
        /// 0 while the dialog is active, 1 after OK, 2 after Cancel; the Activated handler resets
        /// it each time the form is activated.
        /// </summary>
        public int IsOk = 0;
        private Label label1;
        private Label label10;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label lblHSumType;
        private Timer timer1;
        public TextBox txtHBDeptID;
        public TextBox txtHBMaterID;
        public TextBox txtHBSeOrder;
        public TextBox txtHEDeptID;
        public TextBox txtHEICMOBillNo;
        public TextBox txtHEMaterID;
        public TextBox txtHESeOrder;
        public TextBox txtHICMOBillNo;

        public Sc_WorkBillReportDlg()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// groupBox3 and both summary controls start hidden, so this toggle has a visible effect
        /// only if groupBox3 is shown elsewhere.
        /// </summary>
        private void chkHSumFlag_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkHSumFlag.Checked)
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

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.IsOk = 2;
            this.Visible = false;
        }

        private void cmdHBDeptID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByDept_K3(this.txtHBDeptID, true);
        }

        /// <summary>
        /// Copying the picked start material into the end box turns a single pick into a
        /// one-material range; if the picker leaves the box empty, the end box keeps its old value.
        /// </summary>
        private void cmdHBMaterID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByMater_K3(this.txtHBMaterID);
            if (this.txtHBMaterID.Text.Trim() != "")
            {
                this.txtHEMaterID.Text = this.txtHBMaterID.Text.Trim();
            }
        }

        private void cmdHEDeptID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByDept_K3(this.txtHEDeptID, true);
        }

        private void cmdHEMaterID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_K3.SetTextByMater_K3(this.txtHEMaterID);
        }

        /// <summary>
        /// Saving under this.Name pairs with GetControlInfo in timer1_Tick, which reads back with
        /// the same key, so the filter values come back the next time the form runs.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            DBUtility.Gy_BaseFun.SaveControlInfo(this.groupBox2, this.Name);
            this.IsOk = 1;
            this.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_WorkBillReportDlg));
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmdHBDeptID = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHEICMOBillNo = new System.Windows.Forms.TextBox();
            this.cmdHEDeptID = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHEDeptID = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtHICMOBillNo = new System.Windows.Forms.TextBox();
            this.txtHBDeptID = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmdHEMaterID = new System.Windows.Forms.Button();
            this.cmdHBMaterID = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtHEMaterID = new System.Windows.Forms.TextBox();
            this.txtHBMaterID = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblHSumType = new System.Windows.Forms.Label();
            this.cmbHSumType = new System.Windows.Forms.ComboBox();
            this.chkHSumFlag = new System.Windows.Forms.CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.txtHESeOrder = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtHBSeOrder = new System.Windows.Forms.TextBox();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            base.SuspendLayout();
            this.cmdOK.Location = new System.Drawing.Point(0x111, 200);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(0x44, 0x17);
            this.cmdOK.TabIndex = 0x16;
            this.cmdOK.Text = "确 定";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            this.cmdCancel.Location = new System.Drawing.Point(0x170, 200);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(0x49, 0x17);
            this.cmdCancel.TabIndex = 0x17;
            this.cmdCancel.Text = "取 消";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtHESeOrder);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtHBSeOrder);
            this.groupBox2.Controls.Add(this.cmdHBDeptID);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtHEICMOBillNo);
            this.groupBox2.Controls.Add(this.cmdHEDeptID);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtHEDeptID);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txtHICMOBillNo);
            this.groupBox2.Controls.Add(this.txtHBDeptID);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.cmdHEMaterID);
            this.groupBox2.Controls.Add(this.cmdHBMaterID);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.txtHEMaterID);
            this.groupBox2.Controls.Add(this.txtHBMaterID);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Location = new System.Drawing.Point(12, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(0x1ad, 0xbb);
            this.groupBox2.TabIndex = 0x1a;
            this.groupBox2.TabStop = false;
            this.cmdHBDeptID.Image = (Image) resources.GetObject("cmdHBDeptID.Image");
            this.cmdHBDeptID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHBDeptID.Location = new System.Drawing.Point(0xcc, 20);
            this.cmdHBDeptID.Name = "cmdHBDeptID";
            this.cmdHBDeptID.Size = new System.Drawing.Size(0x16, 0x16);
            this.cmdHBDeptID.TabIndex = 0x31;
            this.cmdHBDeptID.UseVisualStyleBackColor = true;
            this.cmdHBDeptID.Click += new System.EventHandler(this.cmdHBDeptID_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0xee, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x11, 12);
            this.label2.TabIndex = 0x30;
            this.label2.Text = "至";
            this.txtHEICMOBillNo.Location = new System.Drawing.Point(0x105, 0x37);
            this.txtHEICMOBillNo.Name = "txtHEICMOBillNo";
            this.txtHEICMOBillNo.Size = new System.Drawing.Size(0x9d, 0x15);
            this.txtHEICMOBillNo.TabIndex = 0x2f;
            this.cmdHEDeptID.Image = (Image) resources.GetObject("cmdHEDeptID.Image");
            this.cmdHEDeptID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHEDeptID.Location = new System.Drawing.Point(0x18c, 0x15);
            this.cmdHEDeptID.Name = "cmdHEDeptID";
            this.cmdHEDeptID.Size = new System.Drawing.Size(0x16, 0x16);
            this.cmdHEDeptID.TabIndex = 0x2e;
            this.cmdHEDeptID.UseVisualStyleBackColor = true;
            this.cmdHEDeptID.Click += new System.EventHandler(this.cmdHEDeptID_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0xee, 0x1a);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x11, 12);
            this.label1.TabIndex = 0x2d;
            this.label1.Text = "至";
            this.txtHEDeptID.Location = new System.Drawing.Point(0x105, 0x15);
            this.txtHEDeptID.Name = "txtHEDeptID";
            this.txtHEDeptID.Size = new System.Drawing.Size(0x88, 0x15);
            this.txtHEDeptID.TabIndex = 0x2c;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 0x3a);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(0x35, 12);
            this.label9.TabIndex = 0x2b;
            this.label9.Text = "任务单号";
            this.txtHICMOBillNo.Location = new System.Drawing.Point(0x4d, 0x37);
            this.txtHICMOBillNo.Name = "txtHICMOBillNo";
            this.txtHICMOBillNo.Size = new System.Drawing.Size(0x95, 0x15);
            this.txtHICMOBillNo.TabIndex = 0x2a;
            this.txtHBDeptID.Location = new System.Drawing.Point(0x4d, 0x13);
            this.txtHBDeptID.Name = "txtHBDeptID";
            this.txtHBDeptID.Size = new System.Drawing.Size(0x80, 0x15);
            this.txtHBDeptID.TabIndex = 0x29;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 0x18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(0x35, 12);
            this.label10.TabIndex = 40;
            this.label10.Text = "部    门";
            this.cmdHEMaterID.Image = (Image) resources.GetObject("cmdHEMaterID.Image");
            this.cmdHEMaterID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHEMaterID.Location = new System.Drawing.Point(0x18c, 0x81);
            this.cmdHEMaterID.Name = "cmdHEMaterID";
            this.cmdHEMaterID.Size = new System.Drawing.Size(0x16, 0x16);
            this.cmdHEMaterID.TabIndex = 0x27;
            this.cmdHEMaterID.UseVisualStyleBackColor = true;
            this.cmdHEMaterID.Click += new System.EventHandler(this.cmdHEMaterID_Click);
            this.cmdHBMaterID.Image = (Image) resources.GetObject("cmdHBMaterID.Image");
            this.cmdHBMaterID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHBMaterID.Location = new System.Drawing.Point(0xcc, 0x83);
            this.cmdHBMaterID.Name = "cmdHBMaterID";
            this.cmdHBMaterID.Size = new System.Drawing.Size(0x16, 0x16);
            this.cmdHBMaterID.TabIndex = 0x26;
            this.cmdHBMaterID.UseVisualStyleBackColor = true;
            this.cmdHBMaterID.Click += new System.EventHandler(this.cmdHBMaterID_Click);
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(0xee, 0x86);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0x11, 12);
            this.label7.TabIndex = 0x25;
            this.label7.Text = "至";
            this.txtHEMaterID.Location = new System.Drawing.Point(0x105, 0x81);
            this.txtHEMaterID.Name = "txtHEMaterID";
            this.txtHEMaterID.Size = new System.Drawing.Size(0x88, 0x15);
            this.txtHEMaterID.TabIndex = 0x24;
            this.txtHBMaterID.Location = new System.Drawing.Point(0x4d, 0x83);
            this.txtHBMaterID.Name = "txtHBMaterID";
            this.txtHBMaterID.Size = new System.Drawing.Size(0x80, 0x15);
            this.txtHBMaterID.TabIndex = 0x23;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 0x86);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(0x35, 12);
            this.label8.TabIndex = 0x22;
            this.label8.Text = "物    料";
            this.groupBox3.Controls.Add(this.lblHSumType);
            this.groupBox3.Controls.Add(this.cmbHSumType);
            this.groupBox3.Controls.Add(this.chkHSumFlag);
            this.groupBox3.Location = new System.Drawing.Point(20, 0xf8);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(0x1ac, 0x30);
            this.groupBox3.TabIndex = 0x30;
            this.groupBox3.TabStop = false;
            this.groupBox3.Visible = false;
            this.lblHSumType.AutoSize = true;
            this.lblHSumType.Location = new System.Drawing.Point(0x90, 0x15);
            this.lblHSumType.Name = "lblHSumType";
            this.lblHSumType.Size = new System.Drawing.Size(0x35, 12);
            this.lblHSumType.TabIndex = 2;
            this.lblHSumType.Text = "汇总依据";
            this.lblHSumType.Visible = false;
            this.cmbHSumType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbHSumType.FormattingEnabled = true;
            this.cmbHSumType.Items.AddRange(new object[] { "客户+业务员" });
            this.cmbHSumType.Location = new System.Drawing.Point(0xd3, 0x12);
            this.cmbHSumType.Name = "cmbHSumType";
            this.cmbHSumType.Size = new System.Drawing.Size(0xb9, 20);
            this.cmbHSumType.TabIndex = 1;
            this.cmbHSumType.Visible = false;
            this.chkHSumFlag.AutoSize = true;
            this.chkHSumFlag.Location = new System.Drawing.Point(0x10, 20);
            this.chkHSumFlag.Name = "chkHSumFlag";
            this.chkHSumFlag.Size = new System.Drawing.Size(0x48, 0x10);
            this.chkHSumFlag.TabIndex = 0;
            this.chkHSumFlag.Text = "分类汇总";
            this.chkHSumFlag.UseVisualStyleBackColor = true;
            this.chkHSumFlag.Visible = false;
            this.chkHSumFlag.CheckedChanged += new System.EventHandler(this.chkHSumFlag_CheckedChanged);
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(240, 0x60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x11, 12);
            this.label3.TabIndex = 0x35;
            this.label3.Text = "至";
            this.txtHESeOrder.Location = new System.Drawing.Point(0x107, 0x5b);
            this.txtHESeOrder.Name = "txtHESeOrder";
            this.txtHESeOrder.Size = new System.Drawing.Size(0x9d, 0x15);
            this.txtHESeOrder.TabIndex = 0x34;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 0x5e);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x35, 12);
            this.label4.TabIndex = 0x33;
            this.label4.Text = "销售订单";
            this.txtHBSeOrder.Location = new System.Drawing.Point(0x4f, 0x5b);
            this.txtHBSeOrder.Name = "txtHBSeOrder";
            this.txtHBSeOrder.Size = new System.Drawing.Size(0x95, 0x15);
            this.txtHBSeOrder.TabIndex = 50;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x1c5, 0xeb);
            base.Controls.Add(this.groupBox3);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.cmdCancel);
            base.Controls.Add(this.cmdOK);
            base.Name = "Sc_WorkBillReportDlg";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "过滤条件";
            base.Activated += new System.EventHandler(this.Xs_SellOutDayReportDlg_Activated);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// timer1 is enabled in InitializeComponent and disabled here on the first tick, so saved
        /// values load only once, after the form's message loop has started.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            DBUtility.Gy_BaseFun.GetControlInfo(this.groupBox2, this.Name);
        }

        /// <summary>
        /// Wired to this form's Activated event in InitializeComponent; it clears any earlier
        /// result each time the dialog is activated.
        /// </summary>
        private void Xs_SellOutDayReportDlg_Activated(object sender, EventArgs e)
        {
            this.IsOk = 0;
        }
    }

    public class Sc_ICMOBillList_K3Dlg : Form
    {
        public int IsOk;
        private IContainer components;
        private Timer timer1;
        private Button cmdHRoutingID;
        public TextBox txtHRoutingID;
        private Label label3;
        public GroupBox groupBox2;
        private Button cmdOK;
        private Button cmdCancel;
        /// <summary>
        /// Passed unchanged to the routing selection's Refresh, so the caller can narrow which
        /// routings the picker offers.
        /// </summary>
        public string sWhere = "";

        public Sc_ICMOBillList_K3Dlg()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The Tag holds the routing main ID, or "0" once the text is cleared; any Tag that isLong
        /// reports as 0 blocks OK and leaves IsOk unchanged.
        /// </summary>
        private bool AllowOK()
        {
            if (Pub_Class.ClsPub.isLong(this.txtHRoutingID.Tag) == 0L)
            {
                MessageBox.Show("工艺路线不能为空！");
                return false;
            }
            return true;
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.IsOk = 2;
            this.Visible = false;
        }

        /// <summary>
        /// Wired to cmdHRoutingID despite its name; when Refresh returns true, the chosen rows go
        /// to FillSelectData.
        /// </summary>
        private void cmdHBDeptID_Click(object sender, EventArgs e)
        {
            Cls_S_Gy_RoutingBill bill = new Cls_S_Gy_RoutingBill();
            if (bill.Refresh(this.sWhere))
            {
                this.FillSelectData(bill.oBillSelectColl);
            }
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (this.AllowOK())
            {
                this.IsOk = 1;
                this.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// index counts every selection, including skipped ones. Only BillType "3301" entries are
        /// looked up by main and sub ID, and each lookup overwrites the same text box, so the last
        /// matching selection is the one kept.
        /// </summary>
        private void FillSelectData(List<BillSelect> oList)
        {
            SQLHelper.ClsCN ocn = new SQLHelper.ClsCN();
            int index = -1;
            foreach (BillSelect select in oList)
            {
                index++;
                if (select.BillType == "3301")
                {
                    object[] textArray1 = new object[] { "select * from h_v_Gy_RoutingBillList  where hmainid=", Pub_Class.ClsPub.isLong(select.BillMainID), " and hsubid=", Pub_Class.ClsPub.isLong(select.BillSubID) };
                    DataSet set = ocn.RunProcReturn(string.Concat(textArray1), "h_v_Gy_RoutingBillList");
                    this.Sub_WriteInForm(set.Tables[0], index);
                }
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Sc_ICMOBillList_K3Dlg));
            this.timer1 = new Timer(this.components);
            this.cmdHRoutingID = new Button();
            this.txtHRoutingID = new TextBox();
            this.label3 = new Label();
            this.groupBox2 = new GroupBox();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.groupBox2.SuspendLayout();
            base.SuspendLayout();
            this.timer1.Enabled = true;
            this.cmdHRoutingID.Image = (Image) resources.GetObject("cmdHRoutingID.Image");
            this.cmdHRoutingID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHRoutingID.Location = new Point(0xdd, 0x12);
            this.cmdHRoutingID.Name = "cmdHRoutingID";
            this.cmdHRoutingID.Size = new Size(0x16, 0x16);
            this.cmdHRoutingID.TabIndex = 0x3a;
            this.cmdHRoutingID.UseVisualStyleBackColor = true;
            this.cmdHRoutingID.Click += new EventHandler(this.cmdHBDeptID_Click);
            this.txtHRoutingID.ImeMode = ImeMode.NoControl;
            this.txtHRoutingID.Location = new Point(0x4a, 20);
            this.txtHRoutingID.Name = "txtHRoutingID";
            this.txtHRoutingID.Size = new Size(150, 0x15);
            this.txtHRoutingID.TabIndex = 0x37;
            this.txtHRoutingID.TextChanged += new EventHandler(this.txtHBDeptID_TextChanged);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(15, 0x16);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x35, 12);
            this.label3.TabIndex = 0x36;
            this.label3.Text = "工艺路线";
            this.groupBox2.Controls.Add(this.cmdHRoutingID);
            this.groupBox2.Controls.Add(this.txtHRoutingID);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new Point(12, 8);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(260, 0x38);
            this.groupBox2.TabIndex = 0x39;
            this.groupBox2.TabStop = false;
            this.cmdOK.Location = new Point(0x86, 70);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(0x42, 0x17);
            this.cmdOK.TabIndex = 0x37;
            this.cmdOK.Text = "确定";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.cmdCancel.Location = new Point(0xce, 70);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(0x42, 0x17);
            this.cmdCancel.TabIndex = 0x38;
            this.cmdCancel.Text = "取消";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Visible = false;
            this.cmdCancel.Click += new EventHandler(this.cmdCancel_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x123, 0x66);
            base.ControlBox = false;
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.cmdOK);
            base.Controls.Add(this.cmdCancel);
            base.ImeMode = ImeMode.On;
            base.Name = "Sc_ICMOBillList_K3Dlg";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "过滤条件";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            base.ResumeLayout(false);
        }

        private void Sc_ICMOBillList_K3Dlg_Activated(object sender, EventArgs e)
        {
            this.IsOk = 0;
        }

        /// <summary>
        /// Only the first row is read, and i is not used; HMainID goes to Tag and the name column
        /// to Text.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            this.txtHRoutingID.Tag = oTable.Rows[0]["HMainID"].ToString();
            this.txtHRoutingID.Text = oTable.Rows[0]["工艺名称"].ToString();
        }

        /// <summary>
        /// Clearing the box resets Tag to "0" so AllowOK rejects it. When Sub_WriteInForm writes a
        /// non-empty name, this handler leaves the new Tag in place.
        /// </summary>
        private void txtHBDeptID_TextChanged(object sender, EventArgs e)
        {
            if (this.txtHRoutingID.Text.Trim() == "")
            {
                this.txtHRoutingID.Tag = "0";
            }
        }
    }
}
