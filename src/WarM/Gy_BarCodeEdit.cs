using System;
using System.Data;
using System.Windows.Forms;
using DAL;
using Pub_Class;
using SQLHelper;

namespace WarM
{
    /// <summary>
    /// 条码维护: the barcodes of one bill (Gy_BarCodeBill rows whose HSourceBillNo is HBillType, the
    /// bill number the caller hands in). The box code is kept in HBarCodeType, as the packing bill
    /// reads it back; each grid line is one product barcode with its material and quantity.
    /// </summary>
    public partial class Gy_BarCodeEdit : Form
    {
        public ClsPub.Enum_BillStatus BillStatus;
        public string HBillType = "";

        public Gy_BarCodeEdit()
        {
            InitializeComponent();
        }

        private void Gy_BarCodeEdit_Load(object sender, EventArgs e)
        {
            Text = "条码维护 " + HBillType;
            string sInfo = "";
            DataSet ds = new ClsCN().RunProcReturn("select * from Gy_BarCodeBill where HSourceBillNo=@p0 order by HItemID", "Gy_BarCodeBill", ref sInfo, HBillType);
            if (ds == null)
            {
                MessageBox.Show("读取条码失败!原因:" + sInfo, "提示");
                return;
            }
            ClsGy_Material_View oMater = new ClsGy_Material_View();
            foreach (DataRow oRow in ds.Tables[0].Rows)
            {
                txtHBarCodeType.Text = ClsPub.isStrNull(oRow["HBarCodeType"]);
                oMater.GetInfoByID(ClsPub.isLong(oRow["HMaterID"]));
                grdMain.Rows.Add(ClsPub.isStrNull(oRow["HBarCode"]), oMater.omodel.HNumber, oMater.omodel.HName, ClsPub.isDoule(oRow["HQty"]));
            }
        }

        /// <summary>
        /// Replaces the bill's barcodes with the grid's lines. A line with a barcode needs a known
        /// material code and a quantity above 0; nothing is saved while one is refused.
        /// </summary>
        private void bc_Click(object sender, EventArgs e)
        {
            grdMain.EndEdit();
            ClsGy_Material_View oMater = new ClsGy_Material_View();
            foreach (DataGridViewRow oRow in grdMain.Rows)
            {
                if (oRow.IsNewRow || ClsPub.isStrNull(oRow.Cells[0].Value).Trim() == "") continue;
                if (!oMater.GetInfoByNumber(ClsPub.isStrNull(oRow.Cells[1].Value).Trim()))
                {
                    MessageBox.Show("第" + (oRow.Index + 1) + "行，物料代码不存在！", "提示");
                    return;
                }
                if (ClsPub.isDoule(oRow.Cells[3].Value) <= 0)
                {
                    MessageBox.Show("第" + (oRow.Index + 1) + "行，数量必须大于0！", "提示");
                    return;
                }
            }
            ClsCN oCn = new ClsCN();
            string sInfo = "";
            try
            {
                oCn.BeginTran();
                oCn.RunProc("delete from Gy_BarCodeBill where HSourceBillNo=@p0", ref sInfo, HBillType);
                foreach (DataGridViewRow oRow in grdMain.Rows)
                {
                    if (oRow.IsNewRow || ClsPub.isStrNull(oRow.Cells[0].Value).Trim() == "") continue;
                    oMater.GetInfoByNumber(ClsPub.isStrNull(oRow.Cells[1].Value).Trim());
                    double dQty = ClsPub.isDoule(oRow.Cells[3].Value);
                    oCn.RunProc("insert into Gy_BarCodeBill (HBarCode,HBarCodeType,HMaterID,HUnitID,HQty,HinitQty,HMaker,HMakeDate,HSourceBillNo) values (@p0,@p1,@p2,@p3,@p4,@p4,@p5,getdate(),@p6)",
                        ref sInfo, ClsPub.isStrNull(oRow.Cells[0].Value).Trim(), txtHBarCodeType.Text.Trim(), oMater.omodel.HItemID, oMater.omodel.HUnitID, dQty, ClsPub.CurUserName, HBillType);
                }
                oCn.Commit();
            }
            catch (Exception ex)
            {
                oCn.RollBack();
                MessageBox.Show("保存失败!原因:" + ex.Message, "提示");
                return;
            }
            MessageBox.Show("保存成功!", "提示");
            DialogResult = DialogResult.OK;
        }

        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
