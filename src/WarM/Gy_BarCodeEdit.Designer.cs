namespace WarM
{
    partial class Gy_BarCodeEdit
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtHBarCodeType = new System.Windows.Forms.TextBox();
            this.bc = new System.Windows.Forms.Button();
            this.tc = new System.Windows.Forms.Button();
            this.grdMain = new System.Windows.Forms.DataGridView();
            this.colHBarCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHMaterNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHMaterName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "箱号条码";
            // 
            // txtHBarCodeType
            // 
            this.txtHBarCodeType.Location = new System.Drawing.Point(80, 12);
            this.txtHBarCodeType.Name = "txtHBarCodeType";
            this.txtHBarCodeType.Size = new System.Drawing.Size(200, 21);
            // 
            // bc
            // 
            this.bc.Location = new System.Drawing.Point(300, 10);
            this.bc.Name = "bc";
            this.bc.Size = new System.Drawing.Size(75, 25);
            this.bc.Text = "保存";
            this.bc.Click += new System.EventHandler(this.bc_Click);
            // 
            // tc
            // 
            this.tc.Location = new System.Drawing.Point(381, 10);
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(75, 25);
            this.tc.Text = "退出";
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // grdMain
            // 
            this.grdMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colHBarCode, this.colHMaterNumber, this.colHMaterName, this.colHQty });
            this.grdMain.Location = new System.Drawing.Point(12, 45);
            this.grdMain.Name = "grdMain";
            this.grdMain.Size = new System.Drawing.Size(560, 300);
            this.colHBarCode.HeaderText = "条码";
            this.colHBarCode.Name = "colHBarCode";
            this.colHMaterNumber.HeaderText = "物料代码";
            this.colHMaterNumber.Name = "colHMaterNumber";
            this.colHMaterName.HeaderText = "物料名称";
            this.colHMaterName.Name = "colHMaterName";
            this.colHMaterName.ReadOnly = true;
            this.colHQty.HeaderText = "数量";
            this.colHQty.Name = "colHQty";
            // 
            // Gy_BarCodeEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 357);
            this.Controls.Add(this.grdMain);
            this.Controls.Add(this.tc);
            this.Controls.Add(this.bc);
            this.Controls.Add(this.txtHBarCodeType);
            this.Controls.Add(this.label1);
            this.Name = "Gy_BarCodeEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "条码维护";
            this.Load += new System.EventHandler(this.Gy_BarCodeEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdMain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHBarCodeType;
        private System.Windows.Forms.Button bc;
        private System.Windows.Forms.Button tc;
        private System.Windows.Forms.DataGridView grdMain;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHBarCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHMaterNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHMaterName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHQty;
    }
}
