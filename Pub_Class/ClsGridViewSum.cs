using System;
using System.Windows.Forms;

namespace Pub_Class
{
    /// <summary>
    /// A bill screen's entry grid (ogrdMain) with the one-row grid under it that shows the column
    /// totals (oGridsum).
    /// </summary>
    public class ClsGridViewSum
    {
        public DataGridView ogrdMain;
        public DataGridView oGridsum;
        public int NoCol;
        public Cell OldCell = new Cell();
        public bool EditStatus;
        public bool Changelock;

        public void SetGridsum() { throw new NotImplementedException(); }
        public void SetGridsum_NoData() { throw new NotImplementedException(); }
        public void DisplayCurRow() { throw new NotImplementedException(); }
        public void TotalAll() { throw new NotImplementedException(); }
        public void BuildTotalCols(string[] sCols) { throw new NotImplementedException(); }
        public void Total() { throw new NotImplementedException(); }
        public void LeaveCell() { throw new NotImplementedException(); }
        public void SetGridMain() { throw new NotImplementedException(); }
        public void SetGridRedMain() { throw new NotImplementedException(); }
        public void Sub_AddRow() { throw new NotImplementedException(); }
        public void Sub_DelRow() { throw new NotImplementedException(); }
        public void RefreshNoCol() { throw new NotImplementedException(); }
        public bool FindAllowEditCol(int iCol) { throw new NotImplementedException(); }
    }

    /// <summary>The same for list and report screens.</summary>
    public class ClsGridListSum
    {
        public DataGridView ogrdMain;
        public DataGridView oGridsum;
        public bool Changelock;

        public void SetGridsum() { throw new NotImplementedException(); }
        public void SetGridsum_NoData() { throw new NotImplementedException(); }
        public void TotalAll() { throw new NotImplementedException(); }
        public void BuildTotalCols(string[] sCols) { throw new NotImplementedException(); }
        public void Total() { throw new NotImplementedException(); }
    }

    /// <summary>Runs SQL on the project database for the screens that name it.</summary>
    public class ClsSqlHelper
    {
        public System.Data.DataSet RunProcReturn(string sSql, string sTableName) { throw new NotImplementedException(); }
    }
}
