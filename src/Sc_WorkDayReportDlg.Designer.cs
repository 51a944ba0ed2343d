namespace WorkM
{
    partial class Sc_WorkDayReportDlg
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_WorkDayReportDlg));
            this.cmdOK = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmdHEProcID = new System.Windows.Forms.Button();
            this.cmdHBProcID = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHEProcID = new System.Windows.Forms.TextBox();
            this.txtHBProcID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpHEDate = new System.Windows.Forms.DateTimePicker();
            this.lblHBDate = new System.Windows.Forms.Label();
            this.dtpHBDate = new System.Windows.Forms.DateTimePicker();
            this.cmdHBDeptID = new System.Windows.Forms.Button();
            this.cmdHEDeptID = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHEDeptID = new System.Windows.Forms.TextBox();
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
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(273, 200);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(68, 23);
            this.cmdOK.TabIndex = 22;
            this.cmdOK.Text = "确 定";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(368, 200);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(73, 23);
            this.cmdCancel.TabIndex = 23;
            this.cmdCancel.Text = "取 消";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmdHEProcID);
            this.groupBox2.Controls.Add(this.cmdHBProcID);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtHEProcID);
            this.groupBox2.Controls.Add(this.txtHBProcID);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.dtpHEDate);
            this.groupBox2.Controls.Add(this.lblHBDate);
            this.groupBox2.Controls.Add(this.dtpHBDate);
            this.groupBox2.Controls.Add(this.cmdHBDeptID);
            this.groupBox2.Controls.Add(this.cmdHEDeptID);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtHEDeptID);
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
            this.groupBox2.Size = new System.Drawing.Size(429, 187);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            // 
            // cmdHEProcID
            // 
            this.cmdHEProcID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEProcID.Image")));
            this.cmdHEProcID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHEProcID.Location = new System.Drawing.Point(396, 146);
            this.cmdHEProcID.Name = "cmdHEProcID";
            this.cmdHEProcID.Size = new System.Drawing.Size(22, 22);
            this.cmdHEProcID.TabIndex = 77;
            this.cmdHEProcID.UseVisualStyleBackColor = true;
            this.cmdHEProcID.Click += new System.EventHandler(this.cmdHEProcID_Click);
            // 
            // cmdHBProcID
            // 
            this.cmdHBProcID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHBProcID.Image")));
            this.cmdHBProcID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHBProcID.Location = new System.Drawing.Point(204, 148);
            this.cmdHBProcID.Name = "cmdHBProcID";
            this.cmdHBProcID.Size = new System.Drawing.Size(22, 22);
            this.cmdHBProcID.TabIndex = 76;
            this.cmdHBProcID.UseVisualStyleBackColor = true;
            this.cmdHBProcID.Click += new System.EventHandler(this.cmdHBProcID_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(238, 151);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 75;
            this.label3.Text = "至";
            // 
            // txtHEProcID
            // 
            this.txtHEProcID.Location = new System.Drawing.Point(261, 146);
            this.txtHEProcID.Name = "txtHEProcID";
            this.txtHEProcID.Size = new System.Drawing.Size(136, 21);
            this.txtHEProcID.TabIndex = 74;
            // 
            // txtHBProcID
            // 
            this.txtHBProcID.Location = new System.Drawing.Point(77, 148);
            this.txtHBProcID.Name = "txtHBProcID";
            this.txtHBProcID.Size = new System.Drawing.Size(128, 21);
            this.txtHBProcID.TabIndex = 73;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 151);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 72;
            this.label4.Text = "工    序";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(238, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 70;
            this.label2.Text = "至";
            // 
            // dtpHEDate
            // 
            this.dtpHEDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHEDate.Location = new System.Drawing.Point(261, 26);
            this.dtpHEDate.Name = "dtpHEDate";
            this.dtpHEDate.Size = new System.Drawing.Size(157, 21);
            this.dtpHEDate.TabIndex = 71;
            // 
            // lblHBDate
            // 
            this.lblHBDate.AutoSize = true;
            this.lblHBDate.Location = new System.Drawing.Point(6, 26);
            this.lblHBDate.Name = "lblHBDate";
            this.lblHBDate.Size = new System.Drawing.Size(53, 12);
            this.lblHBDate.TabIndex = 68;
            this.lblHBDate.Text = "日    期";
            // 
            // dtpHBDate
            // 
            this.dtpHBDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpHBDate.Location = new System.Drawing.Point(77, 26);
            this.dtpHBDate.Name = "dtpHBDate";
            this.dtpHBDate.Size = new System.Drawing.Size(149, 21);
            this.dtpHBDate.TabIndex = 69;
            // 
            // cmdHBDeptID
            // 
            this.cmdHBDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHBDeptID.Image")));
            this.cmdHBDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHBDeptID.Location = new System.Drawing.Point(204, 64);
            this.cmdHBDeptID.Name = "cmdHBDeptID";
            this.cmdHBDeptID.Size = new System.Drawing.Size(22, 22);
            this.cmdHBDeptID.TabIndex = 49;
            this.cmdHBDeptID.UseVisualStyleBackColor = true;
            this.cmdHBDeptID.Click += new System.EventHandler(this.cmdHBDeptID_Click);
            // 
            // cmdHEDeptID
            // 
            this.cmdHEDeptID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEDeptID.Image")));
            this.cmdHEDeptID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHEDeptID.Location = new System.Drawing.Point(396, 65);
            this.cmdHEDeptID.Name = "cmdHEDeptID";
            this.cmdHEDeptID.Size = new System.Drawing.Size(22, 22);
            this.cmdHEDeptID.TabIndex = 46;
            this.cmdHEDeptID.UseVisualStyleBackColor = true;
            this.cmdHEDeptID.Click += new System.EventHandler(this.cmdHEDeptID_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(238, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 45;
            this.label1.Text = "至";
            // 
            // txtHEDeptID
            // 
            this.txtHEDeptID.Location = new System.Drawing.Point(261, 65);
            this.txtHEDeptID.Name = "txtHEDeptID";
            this.txtHEDeptID.Size = new System.Drawing.Size(136, 21);
            this.txtHEDeptID.TabIndex = 44;
            // 
            // txtHBDeptID
            // 
            this.txtHBDeptID.Location = new System.Drawing.Point(77, 63);
            this.txtHBDeptID.Name = "txtHBDeptID";
            this.txtHBDeptID.Size = new System.Drawing.Size(128, 21);
            this.txtHBDeptID.TabIndex = 41;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 66);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 40;
            this.label10.Text = "部    门";
            // 
            // cmdHEMaterID
            // 
            this.cmdHEMaterID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHEMaterID.Image")));
            this.cmdHEMaterID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHEMaterID.Location = new System.Drawing.Point(396, 102);
            this.cmdHEMaterID.Name = "cmdHEMaterID";
            this.cmdHEMaterID.Size = new System.Drawing.Size(22, 22);
            this.cmdHEMaterID.TabIndex = 39;
            this.cmdHEMaterID.UseVisualStyleBackColor = true;
            this.cmdHEMaterID.Click += new System.EventHandler(this.cmdHEMaterID_Click);
            // 
            // cmdHBMaterID
            // 
            this.cmdHBMaterID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHBMaterID.Image")));
            this.cmdHBMaterID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHBMaterID.Location = new System.Drawing.Point(204, 104);
            this.cmdHBMaterID.Name = "cmdHBMaterID";
            this.cmdHBMaterID.Size = new System.Drawing.Size(22, 22);
            this.cmdHBMaterID.TabIndex = 38;
            this.cmdHBMaterID.UseVisualStyleBackColor = true;
            this.cmdHBMaterID.Click += new System.EventHandler(this.cmdHBMaterID_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(238, 107);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 37;
            this.label7.Text = "至";
            // 
            // txtHEMaterID
            // 
            this.txtHEMaterID.Location = new System.Drawing.Point(261, 102);
            this.txtHEMaterID.Name = "txtHEMaterID";
            this.txtHEMaterID.Size = new System.Drawing.Size(136, 21);
            this.txtHEMaterID.TabIndex = 36;
            // 
            // txtHBMaterID
            // 
            this.txtHBMaterID.Location = new System.Drawing.Point(77, 104);
            this.txtHBMaterID.Name = "txtHBMaterID";
            this.txtHBMaterID.Size = new System.Drawing.Size(128, 21);
            this.txtHBMaterID.TabIndex = 35;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 107);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 34;
            this.label8.Text = "物    料";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblHSumType);
            this.groupBox3.Controls.Add(this.cmbHSumType);
            this.groupBox3.Controls.Add(this.chkHSumFlag);
            this.groupBox3.Location = new System.Drawing.Point(20, 248);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(428, 48);
            this.groupBox3.TabIndex = 48;
            this.groupBox3.TabStop = false;
            this.groupBox3.Visible = false;
            // 
            // lblHSumType
            // 
            this.lblHSumType.AutoSize = true;
            this.lblHSumType.Location = new System.Drawing.Point(144, 21);
            this.lblHSumType.Name = "lblHSumType";
            this.lblHSumType.Size = new System.Drawing.Size(53, 12);
            this.lblHSumType.TabIndex = 2;
            this.lblHSumType.Text = "汇总依据";
            this.lblHSumType.Visible = false;
            // 
            // cmbHSumType
            // 
            this.cmbHSumType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHSumType.FormattingEnabled = true;
            this.cmbHSumType.Items.AddRange(new object[] {
            "客户+业务员"});
            this.cmbHSumType.Location = new System.Drawing.Point(211, 18);
            this.cmbHSumType.Name = "cmbHSumType";
            this.cmbHSumType.Size = new System.Drawing.Size(185, 20);
            this.cmbHSumType.TabIndex = 1;
            this.cmbHSumType.Visible = false;
            // 
            // chkHSumFlag
            // 
            this.chkHSumFlag.AutoSize = true;
            this.chkHSumFlag.Location = new System.Drawing.Point(16, 20);
            this.chkHSumFlag.Name = "chkHSumFlag";
            this.chkHSumFlag.Size = new System.Drawing.Size(72, 16);
            this.chkHSumFlag.TabIndex = 0;
            this.chkHSumFlag.Text = "分类汇总";
            this.chkHSumFlag.UseVisualStyleBackColor = true;
            this.chkHSumFlag.Visible = false;
            this.chkHSumFlag.CheckedChanged += new System.EventHandler(this.chkHSumFlag_CheckedChanged);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Sc_WorkDayReportDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(453, 235);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.Name = "Sc_WorkDayReportDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "过滤条件";
            this.Activated += new System.EventHandler(this.Xs_SellOutDayReportDlg_Activated);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdHEMaterID;
        private System.Windows.Forms.Button cmdHBMaterID;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox txtHEMaterID;
        public System.Windows.Forms.TextBox txtHBMaterID;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblHSumType;
        public System.Windows.Forms.ComboBox cmbHSumType;
        public System.Windows.Forms.CheckBox chkHSumFlag;
        public System.Windows.Forms.TextBox txtHBDeptID;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button cmdHEDeptID;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox txtHEDeptID;
        private System.Windows.Forms.Button cmdHBDeptID;
        private System.Windows.Forms.Button cmdHEProcID;
        private System.Windows.Forms.Button cmdHBProcID;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox txtHEProcID;
        public System.Windows.Forms.TextBox txtHBProcID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.DateTimePicker dtpHEDate;
        private System.Windows.Forms.Label lblHBDate;
        public System.Windows.Forms.DateTimePicker dtpHBDate;

    }
}
