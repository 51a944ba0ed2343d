using System;
using System.Data;
using System.Windows.Forms;

namespace DBUtility
{
    /// <summary>Exports, column lookups and the saving of a screen's condition controls.</summary>
    public class Gy_BaseFun
    {
        public static void DataToExcel(string sTitle, DataGridView grd) { throw new NotImplementedException(); }
        public static void Data2Excel(string sTitle, DataGridView grd, string sFormName) { throw new NotImplementedException(); }
        public static void DataGridViewToExcel2(DataGridView grd, string sTitle, string sFileName) { throw new NotImplementedException(); }
        public static string GetTotalCols(DataSet ds) { throw new NotImplementedException(); }
        public static int Fun_GetCol(string sCol, DataGridView grd) { throw new NotImplementedException(); }
        public static void SaveControlInfo(Control oContainer, string sFormName) { throw new NotImplementedException(); }
        public static void GetControlInfo(Control oContainer, string sFormName) { throw new NotImplementedException(); }
    }
}
