using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using SQLHelper;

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
        // A null, DBNull, blank or unparsable value gives the type's empty value (0, "", false,
        // DateTime.MinValue); none of these throws.
        public static long isLong(object o)
        {
            long l;
            if (long.TryParse(isStrNull(o).Trim(), out l)) return l;
            double d = isDoule(o);
            return Math.Abs(d) < 9e18 ? Convert.ToInt64(d) : 0;
        }

        public static int isInt(object o)
        {
            long l = isLong(o);
            return l >= int.MinValue && l <= int.MaxValue ? (int)l : 0;
        }

        public static double isDoule(object o)
        {
            double d;
            if (o is double || o is decimal || o is float || o is int || o is long || o is short) return Convert.ToDouble(o);
            return double.TryParse(isStrNull(o).Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? d : 0;
        }

        /// <summary>The number rounded to iDecimals places, as text with that many decimals (for a TextBox or a cell).</summary>
        public static string isDoule(object o, int iDecimals)
        {
            return Math.Round(isDoule(o), iDecimals, MidpointRounding.AwayFromZero).ToString("F" + iDecimals);
        }

        public static float isSingle(object o)
        {
            return (float)isDoule(o);
        }

        public static DateTime isDate(object o)
        {
            DateTime d;
            if (o is DateTime) return (DateTime)o;
            return DateTime.TryParse(isStrNull(o).Trim(), out d) ? d : DateTime.MinValue;
        }

        /// <summary>iType 0: the date alone, its time of day cut off; otherwise as isDate(o).</summary>
        public static DateTime isDate(object o, int iType)
        {
            return iType == 0 ? isDate(o).Date : isDate(o);
        }

        public static bool isBool(object o)
        {
            bool b;
            if (o is bool) return (bool)o;
            if (bool.TryParse(isStrNull(o).Trim(), out b)) return b;
            return isDoule(o) != 0;
        }

        public static string isStrNull(object o)
        {
            return o == null || o is DBNull ? "" : o.ToString();
        }
        #endregion

        #region 数据库
        /// <summary>The database server's date and time, "yyyy-MM-dd HH:mm:ss"; "" when the server can't be reached.</summary>
        public static string GetServerDate()
        {
            return GetServerDate(-1);
        }

        /// <summary>iType 0: the server's date alone, "yyyy-MM-dd"; otherwise its date and time.</summary>
        public static string GetServerDate(long iType)
        {
            DataSet ds = new ClsCN().RunProcReturn("select getdate()", "HDate");
            if (ds == null || ds.Tables[0].Rows.Count == 0) return "";
            return isDate(ds.Tables[0].Rows[0][0]).ToString(iType == 0 ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The accounting year and period of a date: periods are calendar months. False for an
        /// empty date (DateTime.MinValue), which lies in no period.
        /// </summary>
        public static bool Sub_GetPeriodByDate(DateTime dDate, ref int iYear, ref int iPeriod)
        {
            if (dDate == DateTime.MinValue) return false;
            iYear = dDate.Year;
            iPeriod = dDate.Month;
            return true;
        }

        /// <summary>
        /// Reads the current open period into CurYear and CurPeriod from Xt_CurPeriod (one row,
        /// set by the users with SQL; periods before it are closed). Without a row both stay 0 and
        /// no period is closed.
        /// </summary>
        public static void Sub_GetCurPeriod()
        {
            DataSet ds = new ClsCN().RunProcReturn("select HYear, HPeriod from Xt_CurPeriod", "Xt_CurPeriod");
            if (ds == null || ds.Tables[0].Rows.Count == 0) return;
            CurYear = isInt(ds.Tables[0].Rows[0]["HYear"]);
            CurPeriod = isInt(ds.Tables[0].Rows[0]["HPeriod"]);
        }

        /// <summary>
        /// The next bill number of a bill type: the bill type and a six-digit serial from the
        /// numbering table Xt_BillCode. With bSave the serial is taken, in a transaction, so no
        /// number is handed out twice; without it the next number is only shown (a copy's number,
        /// taken when an add takes it; the bill-number check at save refuses a clash). "" with the
        /// reason in sReturnInfo when the database refuses.
        /// </summary>
        public static string CreateBillCode(string sBillType, ref string sReturnInfo, bool bSave)
        {
            ClsCN oCn = new ClsCN();
            DataSet ds = oCn.RunProcReturn("select HNo from Xt_BillCode where HBillType=@p0", "Xt_BillCode", ref sReturnInfo, sBillType);
            if (ds == null) return "";
            if (ds.Tables[0].Rows.Count == 0)
            {
                // A second user's insert of the same type fails on the key; the update below then
                // counts on from the row that user made.
                string sInfo = "";
                oCn.RunProc("insert into Xt_BillCode (HBillType, HNo) values (@p0, 0)", ref sInfo, sBillType);
            }
            if (!bSave)
            {
                return sBillType + (isLong(ds.Tables[0].Rows.Count == 0 ? 0 : ds.Tables[0].Rows[0][0]) + 1).ToString("000000");
            }
            try
            {
                oCn.BeginTran();
                oCn.RunProc("update Xt_BillCode set HNo=HNo+1 where HBillType=@p0", ref sReturnInfo, sBillType);
                ds = oCn.RunProcReturn("select HNo from Xt_BillCode where HBillType=@p0", "Xt_BillCode", ref sReturnInfo, sBillType);
                oCn.Commit();
                return sBillType + isLong(ds.Tables[0].Rows[0][0]).ToString("000000");
            }
            catch (Exception e)
            {
                oCn.RollBack();
                sReturnInfo = e.Message;
                return "";
            }
        }

        /// <summary>
        /// Whether sUserName holds the right sRightName (a row of Gy_UserRight); the check is
        /// logged with iType. A refused right is told to the user when bShowMessage.
        /// </summary>
        public static bool Security_Log(string sRightName, int iType, bool bShowMessage, string sUserName)
        {
            string sInfo = "";
            DataSet ds = new ClsCN().RunProcReturn("select HRightName from Gy_UserRight where HUserName=@p0 and HRightName=@p1", "Gy_UserRight", ref sInfo, sUserName, sRightName);
            bool bAllow = ds != null && ds.Tables[0].Rows.Count > 0;
            Write_Log(iType, sUserName, sRightName + (bAllow ? " 允许" : " 拒绝"), sUserName);
            if (!bAllow && bShowMessage)
            {
                MessageBox.Show("您没有[" + sRightName + "]的权限！" + sInfo, "提示");
            }
            return bAllow;
        }

        public static bool Security_Log(string sRightName, Enum eType, bool bShowMessage, string sUserName)
        {
            return Security_Log(sRightName, Convert.ToInt32(eType), bShowMessage, sUserName);
        }

        /// <summary>Writes a line to the log Xt_Log.</summary>
        public static bool Add_Log(string sUserName, string sInfo, string sMaker)
        {
            return Write_Log(0, sUserName, sInfo, sMaker);
        }

        private static bool Write_Log(int iType, string sUserName, string sInfo, string sMaker)
        {
            string sReturnInfo = "";
            return new ClsCN().RunProc("insert into Xt_Log (HDate, HType, HUserName, HInfo, HMaker) values (getdate(), @p0, @p1, @p2, @p3)", ref sReturnInfo, iType, sUserName, sInfo, sMaker);
        }

        /// <summary>
        /// Hides the columns of grd that the user hid for the screen sFormName (rows of
        /// Gy_GridViewHide, written by BLL.Gy_GridView_Hide; HColName is a column's name or caption).
        /// </summary>
        public static void HideGridView(DataGridView grd, string sFormName, string sAppPath)
        {
            string sInfo = "";
            DataSet ds = new ClsCN().RunProcReturn("select HColName from Gy_GridViewHide where HUserName=@p0 and HModName=@p1", "Gy_GridViewHide", ref sInfo, CurUserName, sFormName);
            if (ds == null) return;
            foreach (DataRow oRow in ds.Tables[0].Rows)
            {
                foreach (DataGridViewColumn oCol in grd.Columns)
                {
                    string sCol = isStrNull(oRow["HColName"]);
                    if (string.Equals(oCol.Name, sCol, StringComparison.OrdinalIgnoreCase) || oCol.HeaderText == sCol) oCol.Visible = false;
                }
            }
        }
        #endregion

        #region 审核流程
        /// <summary>
        /// Whether a bill may be checked: 1 when it has no check flow (HCheckFlowID 0: no screen
        /// of this module sets one); a bill with a flow is checked in the approval module, which is
        /// not part of this one, so 0 after telling the user.
        /// </summary>
        public static int Xt_BillCheckFlowStatus(long lInterID, string sBillNo, string sModName, long lCheckFlowID, string sTableName)
        {
            if (lCheckFlowID == 0) return 1;
            MessageBox.Show("单据" + sBillNo + "设有审核流程，请在审核流程中处理！", "提示");
            return 0;
        }

        /// <summary>The same for taking a check back.</summary>
        public static int Xt_BillCheckFlowStatusback1(long lInterID, string sBillNo, string sModName, long lCheckFlowID, string sTableName)
        {
            return Xt_BillCheckFlowStatus(lInterID, sBillNo, sModName, lCheckFlowID, sTableName);
        }
        #endregion
    }
}
