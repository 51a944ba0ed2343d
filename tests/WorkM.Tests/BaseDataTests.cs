// Base data: the view classes' lookups and picker, QC check projects, the source-bill selectors.
using System.Linq;
using System.Windows.Forms;
using DAL;
using Xunit;

namespace WorkM.Tests
{
    public class BaseDataTests : IClassFixture<FreshDb>
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this reseed runs before each one: the
        /// delete first, then processes 01 and 02 with HMainProcID 0 and 0101 under process 1.
        /// </summary>
        public BaseDataTests()
        {
            Db.Exec("delete from Gy_Process; insert into Gy_Process (HItemID,HNumber,HName,HWorkCenterID,HMainProcID) values (1,'01','下料',5,0),(2,'0101','剪板',5,1),(3,'02','焊接',6,0)");
        }

        [Fact]
        public void GetInfoFindsARowByIDOrNumberAndReportsAMissingOne()
        {
            ClsGy_Process_View oView = new ClsGy_Process_View();
            // A lookup returns true on a hit and fills the model, read here through both omodel
            // and oModel.
            Assert.True(oView.GetInfoByID(3));
            Assert.Equal("焊接", oView.omodel.HName);
            Assert.Equal(6, oView.oModel.HWorkCenterID);
            Assert.True(oView.GetInfoByNumber("0101"));
            Assert.Equal(2, oView.omodel.HItemID);
            // A missing ID gives false, and so does a number made of quotes and or '1'='1: the
            // number has to match a whole HNumber and must not widen the where part.
            Assert.False(oView.GetInfoByID(9));
            Assert.False(oView.GetInfoByNumber("x' or '1'='1"));

            // The material row goes in with k3: true, and ClsK3_Material_View finds it by number
            // with its HModel and HUnitID.
            Db.Exec("insert into Material (HItemID,HNumber,HName,HModel,HUnitID) values (7,'M7','钢板','2mm',4)", k3: true);
            ClsK3_Material_View oK3 = new ClsK3_Material_View();
            Assert.True(oK3.GetInfoByNumber("M7"));
            Assert.Equal("2mm", oK3.omodel.HModel);
            Assert.Equal(4, oK3.omodel.HUnitID);
        }

        [Fact]
        public void PickerReturnsTheChosenRowAndFalseOnCancel()
        {
            ClsGy_Process_View oView = new ClsGy_Process_View();
            // The filter 焊 matches only process 3 (焊接), so confirming the picker returns that row.
            Ui.OnModal(f => { Ui.Get<TextBox>(f, "txtFilter").Text = "焊"; f.DialogResult = DialogResult.OK; });
            Assert.True(oView.RefreshView());
            Assert.Equal(3, oView.oModel.HItemID);

            // WherePart fills the filter box; the screen's where part keeps main processes only
            oView.WherePart = "0101";
            Ui.Answer(DialogResult.OK);
            // 0101 matches only process 2, whose HMainProcID is 1, so the extra where part leaves
            // no row and even an OK answer gives false.
            Assert.False(oView.RefreshView(" and HMainProcID=0 "));
            Ui.Answer(DialogResult.Cancel);
            Assert.False(new ClsGy_Process_View().RefreshView());
        }

        [Fact]
        public void QCCheckProjectShowsItsItemsAndRefusesAMissingOne()
        {
            Db.Exec("insert into Gy_QCCheckProject (HItemID,HNumber,HName) values (1,'P1','首检'); insert into Gy_QCCheckProjectSub (HEntryID,HInterID,HQCCheckItemID,HQCStd,HQCStdMax,HQCUnit) values (2,1,8,'10','10.5','mm'),(1,1,9,'外观','','')");
            ClsGy_QCCheckProjectMain oProject = new ClsGy_QCCheckProjectMain();
            string sReturn;
            Assert.True(oProject.ShowBill(1, out sReturn));
            // Entry 1 (item 9) is inserted second but is expected first. An empty HQCStdMax gives
            // the bare item ID, any other gives item/std/max/unit, such as 8/10/10.5/mm.
            Assert.Equal(new[] { "9", "8/10/10.5/mm" }, oProject.DetailColl.Select(o => o.HQCCheckItemID + (o.HQCStdMax == "" ? "" : "/" + o.HQCStd + "/" + o.HQCStdMax + "/" + o.HQCUnit)));
            Assert.False(oProject.ShowBill(5, out sReturn));
        }

        [Fact]
        public void SelectorReturnsTheChosenSourceRows()
        {
            Db.Exec("insert into Crm_CusAppealDisposeBillMain (HInterID,HBillNo) values (1,'TS1'),(2,'TS2'); insert into Crm_CusAppealDisposeBillSub (HEntryID,HInterID,HQty,HRelationQty) values (11,1,5,5),(12,1,5,0),(21,2,3,0)");
            Cls_S_Crm_CusAppealDisposeBill oSelect = new Cls_S_Crm_CusAppealDisposeBill();
            Ui.OnModal(f => { Ui.Get<DataGridView>(f, "grdMain").SelectAll(); f.DialogResult = DialogResult.OK; });
            // Entry 11 has HRelationQty equal to HQty, so the condition drops it. Selecting every
            // row then returns entries 12 and 21, each with its main ID, bill number and 3032.
            Assert.True(oSelect.Refresh(" and 关联数量<数量  "));
            Assert.Equal(new[] { "1/12/TS1/3032", "2/21/TS2/3032" }, oSelect.oBillSelectColl.Select(o => o.BillMainID + "/" + o.BillSubID + "/" + o.BillNo + "/" + o.BillType));
            Ui.Answer(DialogResult.Cancel);
            Assert.False(new Cls_S_Crm_CusAppealDisposeBill().Refresh(""));
        }
    }
}
