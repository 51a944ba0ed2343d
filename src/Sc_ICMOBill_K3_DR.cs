/*
 * Loads one worksheet from an Excel file into a read-only grid, then writes a single K3 production
 * task bill from the grid's first row. The small browse button picks the file and reads the sheet
 * named in the workbook box (default "1") into a DataTable through NPOI, then binds that table to
 * the grid. The import toolbar button then gets a new bill number and checks the accounting year
 * and period for today. It finds grid columns by their header text, turns the codes in row 0 into
 * IDs through the lookup objects, and saves the bill. Import depends on a sheet having been loaded
 * first, since every value it writes comes from grid cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
namespace WorkM
{
    /// <summary>
    /// Form that reads Excel rows into grdmain and saves a production task bill from them.
    /// </summary>
    public class Sc_ICMOBill_K3_DR : Form
    {
        private OpenFileDialog OpenExcelFile;
        private ToolStrip Tool;
        private ToolStripButton yl;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tc;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripButton mrlk;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripButton bclk;
        private ToolStripSeparator toolStripSeparator9;
        private Panel pPic;
        private Label lblCaption;
        private DataGridView grdmain;
        private Button button1;
        private TextBox txtHPath;
        private Label label4;
        private Label label5;
        private TextBox txtHRemark;
        private Label label1;
        public ComboBox cmbHPeriod;
        public ComboBox cmbHYear;
        private Label label3;
        private Label label2;
        private bool disposed = false;

   
        public string ModCaption = "金蝶生产任务单导入";
        public string ExcelPath; //功能NO：全局变量  和DataTable等作用
        /// <summary>
        /// Table from the last successful read; the grid shows its DefaultView, and a failed read
        /// leaves the previous table in place.
        /// </summary>
        private DataTable d;

        /// <summary>
        /// Releases the designer components only when called with disposing true; the base call
        /// runs in both cases.
        /// </summary>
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
        /// Designer layout: the year and period combos are disabled drop-down lists, and the period
        /// list is fixed at 1 to 12. The grid is read-only and allows no added or deleted rows.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sc_ICMOBill_K3_DR));
            this.OpenExcelFile = new System.Windows.Forms.OpenFileDialog();
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.yl = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tc = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mrlk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.bclk = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.pPic = new System.Windows.Forms.Panel();
            this.cmbHPeriod = new System.Windows.Forms.ComboBox();
            this.cmbHYear = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHRemark = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.txtHPath = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblCaption = new System.Windows.Forms.Label();
            this.grdmain = new System.Windows.Forms.DataGridView();
            this.Tool.SuspendLayout();
            this.pPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdmain)).BeginInit();
            this.SuspendLayout();
            // 
            // OpenExcelFile
            // 
            this.OpenExcelFile.FileName = "openFileDialog1";
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackColor = System.Drawing.SystemColors.Control;
            this.Tool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Tool.BackgroundImage")));
            this.Tool.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.yl,
            this.toolStripSeparator4,
            this.tc,
            this.toolStripSeparator3,
            this.toolStripSeparator8,
            this.mrlk,
            this.toolStripSeparator7,
            this.bclk,
            this.toolStripSeparator9});
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(1095, 47);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 17;
            this.Tool.Text = "toolStrip1";
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = ((System.Drawing.Image)(resources.GetObject("yl.Image")));
            this.yl.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new System.Drawing.Size(35, 42);
            this.yl.Text = "导入";
            this.yl.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.yl.Click += new System.EventHandler(this.yl_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 47);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = ((System.Drawing.Image)(resources.GetObject("tc.Image")));
            this.tc.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = System.Drawing.Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new System.Drawing.Size(35, 42);
            this.tc.Text = "退出";
            this.tc.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tc.Click += new System.EventHandler(this.tc_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 47);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 47);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.mrlk.Image = ((System.Drawing.Image)(resources.GetObject("mrlk.Image")));
            this.mrlk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = System.Drawing.Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new System.Drawing.Size(57, 44);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 47);
            // 
            // bclk
            // 
            this.bclk.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bclk.Image = ((System.Drawing.Image)(resources.GetObject("bclk.Image")));
            this.bclk.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = System.Drawing.Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new System.Drawing.Size(57, 44);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 47);
            // 
            // pPic
            // 
            this.pPic.BackColor = System.Drawing.Color.White;
            this.pPic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pPic.BackgroundImage")));
            this.pPic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pPic.Controls.Add(this.cmbHPeriod);
            this.pPic.Controls.Add(this.cmbHYear);
            this.pPic.Controls.Add(this.label3);
            this.pPic.Controls.Add(this.label2);
            this.pPic.Controls.Add(this.label1);
            this.pPic.Controls.Add(this.txtHRemark);
            this.pPic.Controls.Add(this.label5);
            this.pPic.Controls.Add(this.button1);
            this.pPic.Controls.Add(this.txtHPath);
            this.pPic.Controls.Add(this.label4);
            this.pPic.Controls.Add(this.lblCaption);
            this.pPic.Dock = System.Windows.Forms.DockStyle.Top;
            this.pPic.Location = new System.Drawing.Point(0, 47);
            this.pPic.Name = "pPic";
            this.pPic.Size = new System.Drawing.Size(1095, 56);
            this.pPic.TabIndex = 18;
            // 
            // cmbHPeriod
            // 
            this.cmbHPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHPeriod.Enabled = false;
            this.cmbHPeriod.FormattingEnabled = true;
            this.cmbHPeriod.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.cmbHPeriod.Location = new System.Drawing.Point(669, 29);
            this.cmbHPeriod.Name = "cmbHPeriod";
            this.cmbHPeriod.Size = new System.Drawing.Size(122, 20);
            this.cmbHPeriod.TabIndex = 156;
            // 
            // cmbHYear
            // 
            this.cmbHYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHYear.Enabled = false;
            this.cmbHYear.FormattingEnabled = true;
            this.cmbHYear.Location = new System.Drawing.Point(669, 6);
            this.cmbHYear.Name = "cmbHYear";
            this.cmbHYear.Size = new System.Drawing.Size(122, 20);
            this.cmbHYear.TabIndex = 157;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(607, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 154;
            this.label3.Text = "年    份";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(607, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 155;
            this.label2.Text = "月    份";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(797, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(197, 12);
            this.label1.TabIndex = 37;
            this.label1.Text = "* 选择Excel前，请务必关闭Excel！";
            // 
            // txtHRemark
            // 
            this.txtHRemark.Location = new System.Drawing.Point(461, 15);
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new System.Drawing.Size(131, 21);
            this.txtHRemark.TabIndex = 36;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(406, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 35;
            this.label5.Text = "工作薄：";
            // 
            // button1
            // 
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.button1.Location = new System.Drawing.Point(376, 14);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(22, 22);
            this.button1.TabIndex = 34;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // txtHPath
            // 
            this.txtHPath.Location = new System.Drawing.Point(257, 15);
            this.txtHPath.Name = "txtHPath";
            this.txtHPath.Size = new System.Drawing.Size(120, 21);
            this.txtHPath.TabIndex = 33;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(184, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 12);
            this.label4.TabIndex = 32;
            this.label4.Text = "Excel路径：";
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Cursor = System.Windows.Forms.Cursors.No;
            this.lblCaption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCaption.Location = new System.Drawing.Point(12, 16);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(169, 19);
            this.lblCaption.TabIndex = 4;
            this.lblCaption.Text = "金蝶生产任务单导入";
            // 
            // grdmain
            // 
            this.grdmain.AllowUserToAddRows = false;
            this.grdmain.AllowUserToDeleteRows = false;
            this.grdmain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdmain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdmain.Location = new System.Drawing.Point(0, 103);
            this.grdmain.Name = "grdmain";
            this.grdmain.ReadOnly = true;
            this.grdmain.RowTemplate.Height = 23;
            this.grdmain.Size = new System.Drawing.Size(1095, 528);
            this.grdmain.TabIndex = 19;
            // 
            // Sc_ICMOBill_K3_DR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1095, 631);
            this.Controls.Add(this.grdmain);
            this.Controls.Add(this.pPic);
            this.Controls.Add(this.Tool);
            this.Name = "Sc_ICMOBill_K3_DR";
            this.Text = "金蝶生产任务单导入";
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.pPic.ResumeLayout(false);
            this.pPic.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdmain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Lookup helpers kept for the form's lifetime; each successful GetInfoByNumber or ShowBill
        /// fills its omodel, which WriteClass then reads.
        /// </summary>
        DAL.ClsK3_Employee_View oEmp = new DAL.ClsK3_Employee_View();
        DAL.ClsK3_Department_View oDept = new DAL.ClsK3_Department_View();
        DAL.ClsGy_WorkCenter_View oCen = new DAL.ClsGy_WorkCenter_View();
        DAL.ClsK3_Customer_View oCus = new DAL.ClsK3_Customer_View();
        DAL.ClsK3_Material_View oMater = new DAL.ClsK3_Material_View();
        DAL.ClsK3_Unit_View oUnit = new DAL.ClsK3_Unit_View();
        DAL.ClsGy_ICBomBill_K3 oBomMain = new DAL.ClsGy_ICBomBill_K3();

        string fileName = null;    //功能NO：注册用全局变量
        /// <summary>
        /// Set by ExcelToDataTable and kept after it returns; each new read replaces it.
        /// </summary>
        IWorkbook workbook = null; //功能NO：用于DataTable

        /// <summary>
        /// Opened read-only in ExcelToDataTable and held here after the read, so a new read
        /// replaces the reference.
        /// </summary>
        FileStream fs = null;      //功能NO：用于Saveas 释放Excel进程

        //功能NO：构造函数
        public Sc_ICMOBill_K3_DR()
        {
            InitializeComponent();
        }

     
        void initHeadCaption()
        {

        }

  
        /// <summary>
        /// Import button: all saving happens in WriteClass.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            WriteClass();
        }

      
        /// <summary>
        /// Builds one bill header in oM.omodel from grid row 0 and saves it through AddBill. Other
        /// grid rows are not read.
        /// </summary>
        public void WriteClass()
        {
         

          


              DAL.ClsSc_ICMOBill_K3 oM = new DAL.ClsSc_ICMOBill_K3();
               //写入金蝶生产任务单
                SQLHelper.ClsCNK3 oK3 = new SQLHelper.ClsCNK3();
                // The bill number is requested before both the accounting-period check and the
                // empty-grid check; the first cell of the first table becomes HBillNo.
                System.Data.DataSet oDs = oK3.RunProcReturn("exec HX_GetICBillNo 1, '85'", "t_billcodeby");
                string sError="";
                int iAccYear =0;
                int iAccPeriod=0;
               
                // Fills iAccYear and iAccPeriod for the current date; when it returns false, the
                // error text is shown and no bill is built.
                if(!DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(System.DateTime.Now, ref iAccYear, ref iAccPeriod, ref sError))
                {
                    MessageBox.Show(sError,"提示");
                }
                else
                {

                   
                    //列数
                    int iPlanBeginDate = DBUtility.Gy_BaseFun.Fun_GetCol("计划开工日期", grdmain);
                    // Each index is found by its header text, so the sheet's header row must carry
                    // these exact titles for the cells below to be read.
                    int iPlanEndDate = DBUtility.Gy_BaseFun.Fun_GetCol("计划完工日期", grdmain);
                    int iBeginDate = DBUtility.Gy_BaseFun.Fun_GetCol("最迟开工日期", grdmain);
                    int iEndDate = DBUtility.Gy_BaseFun.Fun_GetCol("最迟完工日期", grdmain);
                    int iEmpNumber = DBUtility.Gy_BaseFun.Fun_GetCol("计划员代码", grdmain);
                    int iDeptNumber = DBUtility.Gy_BaseFun.Fun_GetCol("生产车间代码", grdmain);
                    int iCenNumber = DBUtility.Gy_BaseFun.Fun_GetCol("工作中心代码", grdmain);
                    int iCusNumber = DBUtility.Gy_BaseFun.Fun_GetCol("客户代码", grdmain);
                    int iMaterNumber = DBUtility.Gy_BaseFun.Fun_GetCol("产品代码", grdmain);
                    int iUnitNumber = DBUtility.Gy_BaseFun.Fun_GetCol("计量单位代码", grdmain);
                    int iBomNumber = DBUtility.Gy_BaseFun.Fun_GetCol("生产BOM单ID", grdmain);
                    int iBomQty = DBUtility.Gy_BaseFun.Fun_GetCol("计划数量", grdmain);
                    int iRemark = DBUtility.Gy_BaseFun.Fun_GetCol("备注", grdmain);


                    oM.omodel.HYear = iAccYear;
                    oM.omodel.HPeriod = iAccPeriod;
                    oM.omodel.HDate = DateTime.Now;
                    oM.omodel.HBillNo = oDs.Tables[0].Rows[0][0].ToString().Trim();
                    // Runs after the bill number is fetched; with no rows the method returns
                    // before any lookup or save.
                    if (grdmain.Rows.Count == 0)
                    {
                        MessageBox.Show("没有可导入的数据！", "提示");
                        return;
                    }
                    // Each code lookup follows the same rule: a code that is found gives that
                    // item's HItemID, and an unknown or empty code gives ID 0. For example, an
                    // unknown planner code saves HEmpID = 0 and the save still goes ahead.
                    if (oEmp.GetInfoByNumber(Pub_Class.ClsPub.isStrNull(grdmain.Rows[0].Cells[iEmpNumber].Value)))
                    {
                        oM.omodel.HEmpID = oEmp.omodel.HItemID;
                    }
                    else
                    {
                        oM.omodel.HEmpID = 0;
                    }
                    if (oDept.GetInfoByNumber(Pub_Class.ClsPub.isStrNull(grdmain.Rows[0].Cells[iDeptNumber].Value)))
                    {
                        oM.omodel.HDeptID = oDept.omodel.HItemID;
                    }
                    else
                    {
                        oM.omodel.HDeptID = 0;
                    }

                    if (oCen.GetInfoByNumber(Pub_Class.ClsPub.isStrNull(grdmain.Rows[0].Cells[iCenNumber].Value)))
                    {
                        oM.omodel.HCenterID = oCen.omodel.HItemID;
                    }
                    else
                    {
                        oM.omodel.HCenterID = 0;
                    }

                    if (oCus.GetInfoByNumber(Pub_Class.ClsPub.isStrNull(grdmain.Rows[0].Cells[iCusNumber].Value)))
                    {
                        oM.omodel.HCusID = oCus.omodel.HItemID;
                    }
                    else
                    {
                        oM.omodel.HCusID = 0;
                    }

                    if (oMater.GetInfoByNumber(Pub_Class.ClsPub.isStrNull(grdmain.Rows[0].Cells[iMaterNumber].Value)))
                    {
                        oM.omodel.HMaterID = oMater.omodel.HItemID;
                    }
                    else
                    {
                        oM.omodel.HMaterID = 0;
                    }

                    if (oUnit.GetInfoByNumber(Pub_Class.ClsPub.isStrNull(grdmain.Rows[0].Cells[iUnitNumber].Value)))
                    {
                        oM.omodel.HUnitID = oUnit.omodel.HItemID;
                    }
                    else
                    {
                        oM.omodel.HUnitID = 0;
                    }

                    // The BOM cell holds a numeric internal ID converted with isLong, not a code;
                    // any message from ShowBill goes into the shared sExeReturnInfo.
                    if (oBomMain.ShowBill(Pub_Class.ClsPub.isLong(grdmain.Rows[0].Cells[iBomNumber].Value), ref Pub_Class.ClsPub.sExeReturnInfo))
                    {
                        oM.omodel.HBomID = oBomMain.omodel.HInterID;
                    }
                    else
                    {
                        oM.omodel.HBomID = 0;
                    }
                    // The dates and the quantity are converted by the ClsPub helpers straight from
                    // the string cell text.
                    oM.omodel.HPlanBeginDate = Pub_Class.ClsPub.isDate(grdmain.Rows[0].Cells[iPlanBeginDate].Value);
                    oM.omodel.HPlanEndDate = Pub_Class.ClsPub.isDate(grdmain.Rows[0].Cells[iPlanEndDate].Value);
                    oM.omodel.HBeginDate = Pub_Class.ClsPub.isDate(grdmain.Rows[0].Cells[iBeginDate].Value);
                    oM.omodel.HEndDate = Pub_Class.ClsPub.isDate(grdmain.Rows[0].Cells[iEndDate].Value);
                    oM.omodel.HPlanQty = Pub_Class.ClsPub.isDoule(grdmain.Rows[0].Cells[iBomQty].Value);
                    // Fields not taken from the sheet are fixed at zero or empty, and the remark
                    // is always the fixed import text rather than the sheet's remark column or the
                    // workbook box.
                    oM.omodel.HRoutingInterID = 0;
                    oM.omodel.HReadyQty = 0;
                    oM.omodel.HLevNum = 0;
                    oM.omodel.HSeOrderInterID = 0;
                    oM.omodel.HSeOrderEntryID = 0;
                    oM.omodel.HSeOrderBillNo = "";
                    oM.omodel.HRemark = "EXCEL导入";
                    // On failure, the text AddBill left in the shared sExeReturnInfo is appended
                    // to the message.
                    Boolean iReturn = oM.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
                    if (iReturn)
                    {
                        MessageBox.Show("保存完毕！");
                    }
                    else
                    {
                        MessageBox.Show("保存失败！" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    }
                   
                }


        }

        bool Mater_WriteClass(int row)
        {
         
            return true;
        }

       

        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void K3_OutMachFeeDataIn_Load(object sender, EventArgs e)
        {
            initHeadCaption();
        }
        /// <param name="fileName">Excel的物理路径</param>
        /// <param name="isFirstRowColumn">对第一行的处理方式：true:将列名添加到DataTable；false：将第一行也做为数据添加</param>
        public DataTable ExcelToDataTable(string fileName, string sheetName, bool isFirstRowColumn)
        {
            ISheet sheet = null;
            DataTable data = new DataTable();
            int startRow = 0;//设置从第一行开始
            try
            {
                fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                if (fileName.IndexOf(".xlsx") > 0) // 2007版本
                    workbook = new XSSFWorkbook(fs);
                else if (fileName.IndexOf(".xls") > 0) // 2003版本
                    workbook = new HSSFWorkbook(fs);

                // A sheet name that is not found falls back to the first sheet, so a mistyped
                // workbook name still loads sheet 0.
                if (sheetName != null)
                {
                    sheet = workbook.GetSheet(sheetName);
                    if (sheet == null) //如果没有找到指定的sheetName对应的sheet，则尝试获取第一个sheet
                    {
                        sheet = workbook.GetSheetAt(0);
                    }
                }
                else
                {
                    sheet = workbook.GetSheetAt(0);
                }
                if (sheet != null)
                {
                    IRow firstRow = sheet.GetRow(0);
                    // LastCellNum is one past the last cell index, so a header in columns A to E
                    // gives 5, and the loops run j from the first cell up to 4.
                    int cellCount = firstRow.LastCellNum; //一行最后一个cell的编号 即总的列数

                    if (isFirstRowColumn)
                    {
                        // Header cells are read as strings and become column names in order; cells
                        // that are null are skipped.
                        for (int i = firstRow.FirstCellNum; i < cellCount; ++i)
                        {
                            ICell cell = firstRow.GetCell(i);
                            if (cell != null)
                            {
                                string cellValue = cell.StringCellValue;
                                if (cellValue != null)
                                {
                                    DataColumn column = new DataColumn(cellValue);
                                    data.Columns.Add(column);
                                }
                            }
                        }
                        // When the first row is the header, data starts on the row after
                        // FirstRowNum.
                        startRow = sheet.FirstRowNum + 1;
                    }
                    else
                    {
                        startRow = sheet.FirstRowNum;
                    }

                    //最后一行的标号
                    int rowCount = sheet.LastRowNum;
                    // LastRowNum is an inclusive index, so the loop uses <= to reach the last row.
                    for (int i = startRow; i <= rowCount; ++i)
                    {
                        IRow row = sheet.GetRow(i);
                        // Missing rows are skipped, so grid row 0 is the first non-empty data row
                        // after the header.
                        if (row == null) continue; //没有数据的行默认是null       

                        DataRow dataRow = data.NewRow();
                        // Each present cell is stored as its ToString text at column position j;
                        // cells left absent stay DBNull.
                        for (int j = row.FirstCellNum; j < cellCount; ++j)
                        {
                            if (row.GetCell(j) != null) //同理，没有数据的单元格都默认是null
                                dataRow[j] = row.GetCell(j).ToString();
                        }
                        data.Rows.Add(dataRow);
                    }
                }

                return data;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception: " + ex.Message);
                MessageBox.Show("读取Excel失败！" + ex.Message, "提示");
                return null;
            }
        }

        private void button1_Click_1(object sender, EventArgs e)
        {



            // An empty workbook box defaults to the sheet named "1".
            if (txtHRemark.Text.Trim() == "")
            {
                txtHRemark.Text = "1";
            }


            OpenExcelFile.Title = "Open Excel File  ";                  //功能NO：对话框
            // Clearing FileName first means a cancelled dialog leaves it empty, which the check
            // below treats as no file chosen.
            OpenExcelFile.FileName = "";
            // The filter lists only .xls files.
            OpenExcelFile.Filter = "Microsoft Office Excel Files(*.xls)|*.xls";    //功能NO：Demo用，.xls文件 可能由于Office版本问题 .Xlsx另外去研究

            OpenExcelFile.ShowDialog();

            if (OpenExcelFile.FileName != "")
            {
                ExcelPath = OpenExcelFile.FileName;                                                //功能NO：全局变量 注册 如果需要读取Excel所选行 会用到

                d = ExcelToDataTable(ExcelPath, txtHRemark.Text.Trim(), true);
                if (d != null)
                {
                    // Binding the DefaultView gives grid columns whose header text is the sheet
                    // header, which is what WriteClass searches for.
                    grdmain.DataSource = d.DefaultView;
                }
            }
            else
            {
                ExcelPath = "";
            }



        }

        /// <summary>
        /// 获取需要保存的列号
        /// </summary>
        private int Fun_GetCol(string sCol)
        {
            // Returns the grid column index for a header name through Xt_BaseBillFun.
            return DBUtility.Xt_BaseBillFun.Fun_GetCol(sCol, grdmain);
        }
    }
}
