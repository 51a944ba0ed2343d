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

    /// <summary>The column settings dialog: shows or hides a grid's columns.</summary>
    public class Gy_GridView_Hide : Form
    {
        public DataGridView oGrd;
        public string KeyItem = "";
    }

}
