using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pub_Class
{
    /// <summary>
    /// Session values, conversions and the shared rules every screen leans on.
    /// </summary>
    public partial class ClsPub
    {
        #region 会话
        public static string CurUserName = "";
        public static string AppPath = "";
        public static int CurYear = 0;
        public static int CurPeriod = 0;
        public static string sExeReturnInfo = "";
        public static Color EditColor = Color.White;
        public static Color ViewColor = Color.WhiteSmoke;
        #endregion

        #region 转换
        public static long isLong(object o) { throw new NotImplementedException(); }
        public static long isLong(object o, long lDefault) { throw new NotImplementedException(); }
        public static int isInt(object o) { throw new NotImplementedException(); }
        public static int isInt(object o, int iDefault) { throw new NotImplementedException(); }
        public static double isDoule(object o) { throw new NotImplementedException(); }
        public static string isDoule(object o, int iDecimals) { throw new NotImplementedException(); }
        public static float isSingle(object o) { throw new NotImplementedException(); }
        public static float isSingle(object o, int iDecimals) { throw new NotImplementedException(); }
        public static DateTime isDate(object o) { throw new NotImplementedException(); }
        public static DateTime isDate(object o, int iType) { throw new NotImplementedException(); }
        public static bool isBool(object o) { throw new NotImplementedException(); }
        public static bool isBool(object o, bool bDefault) { throw new NotImplementedException(); }
        public static string isStrNull(object o) { throw new NotImplementedException(); }
        public static string isStrNull(object o, string sDefault) { throw new NotImplementedException(); }
        #endregion

        #region 数据库
        public static string GetServerDate() { throw new NotImplementedException(); }
        public static string GetServerDate(long iType) { throw new NotImplementedException(); }
        public static bool Sub_GetPeriodByDate(DateTime dDate, ref int iYear, ref int iPeriod) { throw new NotImplementedException(); }
        public static string CreateBillCode(string sBillType, ref string sReturnInfo, bool bSave) { throw new NotImplementedException(); }
        public static bool Security_Log(string sRightName, int iType, bool bShowMessage, string sUserName) { throw new NotImplementedException(); }
        public static bool Security_Log(string sRightName, Enum eType, bool bShowMessage, string sUserName) { throw new NotImplementedException(); }
        public static bool Add_Log(string sUserName, string sInfo, string sMaker) { throw new NotImplementedException(); }
        public static void HideGridView(DataGridView grd, string sFormName, string sAppPath) { throw new NotImplementedException(); }
        #endregion
    }
}
