using System;
using System.Windows.Forms;

namespace BLL
{
    public class ClsPub_BLL
    {
        public static void Sub_ClearText(TextBox txt) { throw new NotImplementedException(); }
        public static void Sub_SelectDate(DataGridView grd, int iRow, int iCol) { throw new NotImplementedException(); }
        public static void Sub_SelectDate_ALL(DataGridView grd, int iRow, int iCol, int iKeyCol) { throw new NotImplementedException(); }
        public static void SetXY(Form oForm, Control oPanel, Control oBox, Control oCtl, ref int X, ref int Y) { throw new NotImplementedException(); }
        public static void SetXY(Form oForm, Control oPanel, Control oCtl, ref int X, ref int Y) { throw new NotImplementedException(); }
        public static void UpBillShow(DataGridView grd, bool bUp, Form oMdiParent) { throw new NotImplementedException(); }
        public static void GetBillSource(string sModName, bool bAll, ComboBox cmb) { throw new NotImplementedException(); }
    }

    /// <summary>Picks a date.</summary>
    public class FrmMonthCalendar : Form
    {
        public MonthCalendar MC1 = new MonthCalendar();
        public bool isSelected;
        public DateTime sDate = DateTime.Today;
    }

    /// <summary>The print-template chooser.</summary>
    public class Gy_OpenTmp : Form
    {
        public string sBillName = "";
        public string sBillModel = "";
        public string sOpenTmp = "";
        public Pub_Class.ClsPub.Enum_OKTag OKTag;
    }

    /// <summary>The column settings dialog: shows or hides a grid's columns.</summary>
    public class Gy_GridView_Hide : Form
    {
        public DataGridView oGrd;
        public string KeyItem = "";
    }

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
