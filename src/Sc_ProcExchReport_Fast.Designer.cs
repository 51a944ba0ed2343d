namespace WorkM
{
    partial class Sc_ProcExchReport_Fast
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.xz = new System.Windows.Forms.ToolStripButton();
            this.xg = new System.Windows.Forms.ToolStripButton();
            this.bc = new System.Windows.Forms.ToolStripButton();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.lblCaption = new System.Windows.Forms.Label();
            this.gbUp = new System.Windows.Forms.GroupBox();
            this.txtHBillNo = new System.Windows.Forms.TextBox();
            this.dtpHDate = new System.Windows.Forms.DateTimePicker();
            this.txtHProcExchBillNo = new System.Windows.Forms.TextBox();
            this.cmdHProcExchBillNo = new System.Windows.Forms.Button();
            this.txtHProcExchEntryID = new System.Windows.Forms.TextBox();
            this.txtHICMOBillNo = new System.Windows.Forms.TextBox();
            this.txtHMaterID = new System.Windows.Forms.TextBox();
            this.txtHProcID = new System.Windows.Forms.TextBox();
            this.txtHEmpID = new System.Windows.Forms.TextBox();
            this.cmdHEmpID = new System.Windows.Forms.Button();
            this.txtHQty = new System.Windows.Forms.TextBox();
            this.txtHBadCount = new System.Windows.Forms.TextBox();
            this.txtHRemark = new System.Windows.Forms.TextBox();
            this.txtHMaker = new System.Windows.Forms.Label();
            this.txtHChecker = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Tool.SuspendLayout();
            this.gbUp.SuspendLayout();
            this.SuspendLayout();
            //
            // Tool
            //
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.xz, this.xg, this.bc, this.tc });
            this.Tool.Name = "Tool";
            this.xz.Name = "xz";
            this.xz.Text = "新增";
            this.xz.Click += new System.EventHandler(this.xz_Click);
            this.xg.Name = "xg";
            this.xg.Text = "修改";
            this.xg.Click += new System.EventHandler(this.xg_Click);
            this.bc.Name = "bc";
            this.bc.Text = "保存";
            this.bc.Click += new System.EventHandler(this.bc_Click);
            this.tc.Name = "tc";
            this.tc.Text = "退出";
            this.tc.Click += new System.EventHandler(this.tc_Click);
            //
            // lblCaption
            //
            this.lblCaption.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.lblCaption.Location = new System.Drawing.Point(12, 30);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(600, 28);
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // gbUp: 每行一个标题与输入框
            //
            this.gbUp.Location = new System.Drawing.Point(12, 62);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new System.Drawing.Size(600, 300);
            this.Sub_AddField("单据号", this.txtHBillNo, 20);
            this.Sub_AddField("日期", this.dtpHDate, 50);
            this.Sub_AddField("流转卡", this.txtHProcExchBillNo, 80);
            this.Sub_AddField("任务单号", this.txtHICMOBillNo, 110);
            this.Sub_AddField("产品", this.txtHMaterID, 140);
            this.Sub_AddField("工序", this.txtHProcID, 170);
            this.Sub_AddField("职员", this.txtHEmpID, 200);
            this.Sub_AddField("汇报数量", this.txtHQty, 230);
            this.Sub_AddField("不良数量", this.txtHBadCount, 260);
            this.Sub_AddField("备注", this.txtHRemark, 290);
            this.gbUp.Height = 325;
            this.txtHProcExchBillNo.ReadOnly = true;
            this.txtHICMOBillNo.ReadOnly = true;
            this.txtHMaterID.ReadOnly = true;
            this.txtHProcID.ReadOnly = true;
            this.txtHEmpID.ReadOnly = true;
            this.txtHEmpID.TextChanged += new System.EventHandler(this.txtHEmpID_TextChanged);
            this.txtHProcExchEntryID.Name = "txtHProcExchEntryID";
            this.txtHProcExchEntryID.Visible = false;
            this.gbUp.Controls.Add(this.txtHProcExchEntryID);
            this.cmdHProcExchBillNo.Location = new System.Drawing.Point(430, 79);
            this.cmdHProcExchBillNo.Name = "cmdHProcExchBillNo";
            this.cmdHProcExchBillNo.Size = new System.Drawing.Size(30, 21);
            this.cmdHProcExchBillNo.Text = "…";
            this.cmdHProcExchBillNo.Click += new System.EventHandler(this.cmdHProcExchBillNo_Click);
            this.gbUp.Controls.Add(this.cmdHProcExchBillNo);
            this.cmdHEmpID.Location = new System.Drawing.Point(430, 199);
            this.cmdHEmpID.Name = "cmdHEmpID";
            this.cmdHEmpID.Size = new System.Drawing.Size(30, 21);
            this.cmdHEmpID.Text = "…";
            this.cmdHEmpID.Click += new System.EventHandler(this.cmdHEmpID_Click);
            this.gbUp.Controls.Add(this.cmdHEmpID);
            //
            // 制单人、审核人
            //
            this.txtHMaker.Location = new System.Drawing.Point(12, 395);
            this.txtHMaker.Name = "txtHMaker";
            this.txtHMaker.Size = new System.Drawing.Size(200, 20);
            this.txtHChecker.Location = new System.Drawing.Point(300, 395);
            this.txtHChecker.Name = "txtHChecker";
            this.txtHChecker.Size = new System.Drawing.Size(200, 20);
            //
            // timer1: 窗体显示后载入一次
            //
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // Sc_ProcExchReport_Fast
            //
            this.ClientSize = new System.Drawing.Size(630, 430);
            this.Controls.Add(this.gbUp);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.txtHMaker);
            this.Controls.Add(this.txtHChecker);
            this.Controls.Add(this.Tool);
            this.Name = "Sc_ProcExchReport_Fast";
            this.Text = "产量汇报单";
            this.Load += new System.EventHandler(this.Sc_ProcExchReport_Fast_Load);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //在 gbUp 中放一行: 标题和输入框
        private void Sub_AddField(string sCaption, System.Windows.Forms.Control oControl, int iTop)
        {
            System.Windows.Forms.Label oLabel = new System.Windows.Forms.Label();
            oLabel.Text = sCaption;
            oLabel.Location = new System.Drawing.Point(20, iTop + 3);
            oLabel.Size = new System.Drawing.Size(80, 20);
            oControl.Location = new System.Drawing.Point(110, iTop);
            oControl.Size = new System.Drawing.Size(310, 21);
            this.gbUp.Controls.Add(oLabel);
            this.gbUp.Controls.Add(oControl);
        }

        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton xz;
        private System.Windows.Forms.ToolStripButton xg;
        private System.Windows.Forms.ToolStripButton bc;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.GroupBox gbUp;
        private System.Windows.Forms.TextBox txtHBillNo;
        private System.Windows.Forms.DateTimePicker dtpHDate;
        private System.Windows.Forms.TextBox txtHProcExchBillNo;
        private System.Windows.Forms.Button cmdHProcExchBillNo;
        private System.Windows.Forms.TextBox txtHProcExchEntryID;
        private System.Windows.Forms.TextBox txtHICMOBillNo;
        private System.Windows.Forms.TextBox txtHMaterID;
        private System.Windows.Forms.TextBox txtHProcID;
        private System.Windows.Forms.TextBox txtHEmpID;
        private System.Windows.Forms.Button cmdHEmpID;
        private System.Windows.Forms.TextBox txtHQty;
        private System.Windows.Forms.TextBox txtHBadCount;
        private System.Windows.Forms.TextBox txtHRemark;
        private System.Windows.Forms.Label txtHMaker;
        private System.Windows.Forms.Label txtHChecker;
        private System.Windows.Forms.Timer timer1;
    }
}
