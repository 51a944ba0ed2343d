using System;
using System.Windows.Forms;

namespace BLL
{
    /// <summary>Opens a base-data picker and writes the chosen row into a text box or grid cells.</summary>
    public class ClsBaseSelect
    {
        public static void SetTextByDept(TextBox txt) { throw new NotImplementedException(); }
        public static void SetTextByDept(TextBox txt, bool bNumber) { throw new NotImplementedException(); }
        public static void SetTextByEmp(TextBox txt) { throw new NotImplementedException(); }
        public static void SetTextByEquipMent(TextBox txt) { throw new NotImplementedException(); }
        public static void SetTextByGroup(TextBox txt) { throw new NotImplementedException(); }
        public static void SetTextByGroup(TextBox txt, TextBox txtName) { throw new NotImplementedException(); }
        public static void SetTextByMaterial(TextBox txtNumber, TextBox txtName, TextBox txtModel, TextBox txtUnit) { throw new NotImplementedException(); }
        public static void SetTextByProcess(TextBox txt) { throw new NotImplementedException(); }
        public static void SetTextBySource(TextBox txt) { throw new NotImplementedException(); }
        public static void SetTextBySupplier(TextBox txt) { throw new NotImplementedException(); }
        public static void SetTextByUnit(TextBox txt) { throw new NotImplementedException(); }
        public static void SetTextByWorkCenter(TextBox txt) { throw new NotImplementedException(); }
        public static void SetGridByEmp(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol) { throw new NotImplementedException(); }
        public static void SetGridByGroup(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol) { throw new NotImplementedException(); }
        public static void SetGridBySource(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol) { throw new NotImplementedException(); }
        public static void SetGridByUnit(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol) { throw new NotImplementedException(); }
        public static void SetGridByQCCheckClass(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol) { throw new NotImplementedException(); }
        public static void SetGridByQCCheckItem(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol) { throw new NotImplementedException(); }
        public static void SetGridByMater(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol, int iModelCol, int iUnitIDCol, int iUnitNumberCol, int iUnitNameCol) { throw new NotImplementedException(); }
    }

    /// <summary>The same pickers over the interface (IF) views.</summary>
    public class ClsBaseSelect_InterFace
    {
        public static void SetGridByUnit(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol) { throw new NotImplementedException(); }
    }

    /// <summary>The same pickers over the K3 database's views.</summary>
    public class ClsBaseSelect_K3
    {
        public static void SetTextByDept_K3(TextBox txt, bool bNumber) { throw new NotImplementedException(); }
        public static void SetTextByMater_K3(TextBox txt) { throw new NotImplementedException(); }
        public static void SetGridByMater_K3(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol, int iModelCol, int iUnitIDCol, int iUnitNumberCol, int iUnitNameCol, int iQtyDecimalCol, int iPriceDecimalCol) { throw new NotImplementedException(); }
        public static void SetGridByUnit_K3(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol) { throw new NotImplementedException(); }
        public static void SetGridByWareHouse_K3(DataGridView grd, int iRow, int iIDCol, int iNumberCol, int iNameCol) { throw new NotImplementedException(); }
    }

    /// <summary>Pickers that drop down under the control being typed into, at (X, Y).</summary>
    public class ClsBaseDownSelect
    {
        public static void SetTextByDept(TextBox txt, int X, int Y) { throw new NotImplementedException(); }
        public static void SetTextByEmployee(TextBox txt, int X, int Y) { throw new NotImplementedException(); }
        public static void SetTextByEquipMent(TextBox txt, int X, int Y) { throw new NotImplementedException(); }
        public static void SetTextByGroup(TextBox txt, int X, int Y) { throw new NotImplementedException(); }
        public static void SetTextByMaterNum(TextBox txt, int X, int Y) { throw new NotImplementedException(); }
        public static void SetTextBySource(TextBox txt, int X, int Y) { throw new NotImplementedException(); }
        public static void SetTextByProcess(TextBox txt, long lngParentID, int X, int Y) { throw new NotImplementedException(); }
        public static void SetGridByMater(DataGridView grd, string sValue, int iRow, int iIDCol, int X, int Y) { throw new NotImplementedException(); }
        public static void SetGridByUnit(DataGridView grd, string sValue, int iRow, int iIDCol, int X, int Y) { throw new NotImplementedException(); }
    }
}
