using System;
using System.Windows.Forms;

namespace BLL
{
    /// <summary>Puts a grid's rows into a report's detail records.</summary>
    public class Utility
    {
        public static void FillRecordToReport(gregn6Lib.GridppReport Report, DataGridView grd, DataGridView grdPrint, int iKeyCol) { throw new NotImplementedException(); }
        public static void FillRecordToReport(gregn6Lib.GridppReport Report, DataGridView grd, System.Data.DataTable dt, int iKeyCol) { throw new NotImplementedException(); }
        public static void FillRecordToReport_FstRow(gregn6Lib.GridppReport Report, DataGridView grd, System.Data.DataTable dt, int iKeyCol) { throw new NotImplementedException(); }
        public static void FillRecordToReport_Sel(gregn6Lib.GridppReport Report, DataGridView grd, System.Data.DataTable dt, int iSelCol) { throw new NotImplementedException(); }
        public static void FillRecordToReportBySel(gregn6Lib.GridppReport Report, DataGridView grd, System.Data.DataTable dt) { throw new NotImplementedException(); }
    }
}
