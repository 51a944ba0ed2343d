using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;

namespace DBUtility
{
    /// <summary>
    /// The grid and bill functions the bill, list and report screens share.
    /// </summary>
    public class Xt_BaseBillFun
    {
        #region 网格
        public static void SetSumGrid(ClsGridViewSum oSumGrid) { throw new NotImplementedException(); }
        public static void SaveGrid(DataGridView grd, string sFormName) { throw new NotImplementedException(); }
        public static void GetGrid(DataGridView grd, string sFormName) { throw new NotImplementedException(); }
        public static void DefaultGridView(DataGridView grd, string sFormName) { throw new NotImplementedException(); }
        public static bool AllowEdit(bool bGrdStatus, ClsGridViewSum oSumGrid, int iCol) { throw new NotImplementedException(); }
        public static bool AllowEdit(bool bGrdStatus, ClsGridViewSum oSumGrid, string sCol) { throw new NotImplementedException(); }
        public static void Sub_ClearBill(Control oContainer) { throw new NotImplementedException(); }
        public static void initGridFst(DataGridView grd, string sFormName) { throw new NotImplementedException(); }
        public static void initGridLast(string sNoNumericCols, string sNumericCols, ClsGridViewSum oSumGrid) { throw new NotImplementedException(); }
        public static void initGridRpt(DataGridView grd, string sFormName) { throw new NotImplementedException(); }
        public static void initGridList(DataGridView grd, string sFormName) { throw new NotImplementedException(); }
        public static void AddRow(ClsGridViewSum oSumGrid) { throw new NotImplementedException(); }
        public static void DelRow(ClsGridViewSum oSumGrid) { throw new NotImplementedException(); }
        public static int Fun_GetCol(string sCol, DataGridView grd) { throw new NotImplementedException(); }
        public static void DisplayGrid(DataGridView grd, string sFormName, string sShow, int iFrozenCol = 0) { throw new NotImplementedException(); }
        public static bool IsNullRow(int iRow, int iCol, DataGridView grd) { throw new NotImplementedException(); }
        public static void GraphicsGrid(DataGridView grd) { throw new NotImplementedException(); }
        public static void GraphicsRowGrid(DataGridView grd, int iTopRow, int iEndRow, int iMainIDCol) { throw new NotImplementedException(); }
        public static void GraphLine(DataGridView grd, int iMainIDCol, int iSubIDCol, string sComplete, ref long lCount) { throw new NotImplementedException(); }
        public static void CancelFrozenCol(DataGridView grd) { throw new NotImplementedException(); }
        public static void Sub_SQLWhere(ref string sWhere) { throw new NotImplementedException(); }
        #endregion

        #region 单据规则
        public static bool Fun_AllowEditBill(object oBill, ref string sReturnInfo) { throw new NotImplementedException(); }
        public static bool Fun_AllowDeleteBill(object oBill, ref string sReturnInfo) { throw new NotImplementedException(); }
        public static bool Fun_AllowCheckBill(object oBill, ref string sReturnInfo) { throw new NotImplementedException(); }
        public static bool Fun_AllowAbandonCheckBill(object oBill, ref string sReturnInfo) { throw new NotImplementedException(); }
        public static bool Fun_AllowCloseBill(object oBill, ref string sReturnInfo) { throw new NotImplementedException(); }
        public static bool Fun_AllowCancelBill(object oBill, ref string sReturnInfo) { throw new NotImplementedException(); }
        public static bool Fun_AllowCancelltionBill(object oBill, ref string sReturnInfo) { throw new NotImplementedException(); }
        public static bool Fun_AllowAbandonCancelltionBill(object oBill, ref string sReturnInfo) { throw new NotImplementedException(); }
        public static bool Fun_AllowYearPeriod(DateTime dDate, ref int iYear, ref int iPeriod, ref string sReturnInfo) { throw new NotImplementedException(); }
        public static string get_MaxBillNo_K3(string sBillType, SQLHelper.ClsCNK3 oCn) { throw new NotImplementedException(); }
        #endregion
    }
}
