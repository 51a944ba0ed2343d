/*
 * Tests the shared helpers in Pub_Class: lenient value conversions, bill states, bill numbering,
 * the right check with its log, per-user hidden columns and grid totals. The database tests share
 * the FreshDb fixture, so the numbering test can expect the first number only because no other
 * test here takes one.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Pub_Class;
using Xunit;
using S = Pub_Class.ClsPub.Enum_BillStatus;

namespace WorkM.Tests
{
    public class PubClassTests : IClassFixture<FreshDb>
    {
        [Fact]
        public void Conversions_GiveTheEmptyValueForBadInput()
        {
            foreach (object o in new object[] { null, DBNull.Value, "", "  ", "abc" })
            {
                // Every bad input gives the type's empty value instead of throwing.
                Assert.Equal(0L, ClsPub.isLong(o));
                Assert.Equal(0, ClsPub.isInt(o));
                Assert.Equal(0d, ClsPub.isDoule(o));
                Assert.Equal(0f, ClsPub.isSingle(o));
                Assert.Equal(DateTime.MinValue, ClsPub.isDate(o));
                Assert.False(ClsPub.isBool(o));
            }
            Assert.Equal("", ClsPub.isStrNull(DBNull.Value));
            // Text too large for an int also gives 0.
            Assert.Equal(0, ClsPub.isInt("99999999999"));
            Assert.Equal(12L, ClsPub.isLong(12.0m));
            Assert.True(ClsPub.isBool("1"));
            // With 0 decimals the result is a string, and 2.5 rounds up to 3 rather than to the
            // even 2.
            Assert.Equal("3", ClsPub.isDoule(2.5, 0));
            Assert.Equal(new DateTime(2024, 3, 5), ClsPub.isDate(new DateTime(2024, 3, 5, 10, 30, 0), 0));
        }

        [Fact]
        public void BillStatus_TheStatesDiffer()
        {
            Assert.Equal(5, new[] { S.None, S.Browse, S.Add, S.Edit, S.Copy }.Distinct().Count());
            Assert.Equal(default(S), S.None);
            Assert.NotEqual(ClsPub.Enum_OKTag.Cancel, ClsPub.Enum_OKTag.OK);
        }

        [Fact]
        public void CreateBillCode_GivesSuccessiveDistinctNumbers()
        {
            string sInfo = "";
            // With false the next number is only shown; with true it is taken. So the shown number
            // equals the first one taken, and the next take is one higher.
            string sShown = ClsPub.CreateBillCode("3790", ref sInfo, false);
            string s1 = ClsPub.CreateBillCode("3790", ref sInfo, true);
            string s2 = ClsPub.CreateBillCode("3790", ref sInfo, true);
            Assert.Equal("3790000001", s1);
            Assert.Equal(sShown, s1);
            Assert.Equal("3790000002", s2);
        }

        [Fact]
        public void Security_Log_GrantsAHeldRight_RefusesAndTellsALackingOne()
        {
            Db.Exec("insert into Gy_UserRight (HUserName, HRightName) values ('u1', 'Sc_ICMOBill_Edit')");
            Ui.Told.Clear();
            Assert.True(ClsPub.Security_Log("Sc_ICMOBill_Edit", ClsPub.Security_Type.Normal, true, "u1"));
            Assert.Empty(Ui.Told);
            Ui.Watch();
            // A missing right returns false and reports the right's name. Both calls, granted or
            // refused, are written to Xt_Log.
            Assert.False(ClsPub.Security_Log("Sc_ICMOBill_Check", 1, true, "u1"));
            Assert.Contains("Sc_ICMOBill_Check", Ui.Told[0]);
            Assert.Equal(2L, Convert.ToInt64(Db.Scalar("select count(*) from Xt_Log where HUserName='u1'")));
        }

        [Fact]
        public void HideGridView_HidesTheColumnsTheUserHid()
        {
            ClsPub.CurUserName = "u1";
            Db.Exec("insert into Gy_GridViewHide values ('u1', 'Sc_ICMOBill', '备注')");
            DataGridView grd = new DataGridView { ColumnCount = 2 };
            grd.Columns[1].HeaderText = "备注";
            // A Gy_GridViewHide row hides the column whose header text matches, and only for the
            // current user.
            ClsPub.HideGridView(grd, "Sc_ICMOBill", "");
            Assert.True(grd.Columns[0].Visible);
            Assert.False(grd.Columns[1].Visible);
        }

        [Fact]
        public void GridSum_TotalsAColumn_AllRowsOrTheSelected()
        {
            DataGridView grd = new DataGridView { ColumnCount = 3, AllowUserToAddRows = false };
            grd.Rows.Add("", "1", "1.5");
            grd.Rows.Add("", "2", "abc");
            grd.Rows.Add("", "3", "2.25");
            ClsGridViewSum oSum = new ClsGridViewSum { ogrdMain = grd, oGridsum = new DataGridView(), NoCol = 0 };
            oSum.BuildTotalCols(new[] { "2" });
            oSum.SetGridsum();
            // The third column sums to 1.5 + 2.25 = 3.75; the text "abc" counts as nothing.
            oSum.TotalAll();
            Assert.Equal(3.75m, oSum.oGridsum.Rows[0].Cells[2].Value);
            grd.ClearSelection();
            grd.Rows[0].Cells[2].Selected = true;
            grd.Rows[1].Cells[2].Selected = true;
            // Total sums only the selected cells: 1.5 plus the ignored text.
            oSum.Total();
            Assert.Equal(1.5m, oSum.oGridsum.Rows[0].Cells[2].Value);
            grd.CurrentCell = grd.Rows[1].Cells[1];
            // Deleting the current row renumbers column 0, so the former third row becomes number
            // 2.
            oSum.Sub_DelRow();
            Assert.Equal(2, grd.Rows[1].Cells[0].Value);
        }
    }
}
