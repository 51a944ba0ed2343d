/*
 * Adds, edits, shows, deletes, changes the state of and browses any bill whose header and entries
 * sit in two tables joined by HInterID. A caller fills omodel and the entry list and then calls
 * AddBill or ModifyBill; ShowBill and the browse methods load a stored bill back into them, and
 * the state methods rewrite both the row and omodel. Every write goes through Fun_Tran, whose step
 * returns an empty string to commit or a refusal from Fun_Refuse to roll back. Fields and columns
 * are matched by name through reflection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Pub_Class;
using SQLHelper;

namespace DBUtility
{
    /// <summary>
    /// What every bill does, once, over the header table MvarItemKey and the entry table
    /// MvarItemKeySub that each DAL bill class names. The public fields of the header and entry
    /// classes are the columns of the two tables (fields a table lacks are skipped).
    /// HBillStatus: 0 编辑, 1 审核完毕, 2 关闭, 3 作废(删除).
    /// </summary>
    public abstract class ClsXt_BaseBill
    {
        /// <summary>Header table.</summary>
        public string MvarItemKey = "";
        /// <summary>Entry table ("" for a bill without entries).</summary>
        public string MvarItemKeySub = "";
        public string MvarReportTitle = "";
        /// <summary>
        /// AddBill writes this into HBillType when the header has none, and Fun_Goto browses only
        /// bills with this HBillType, or every bill in the table when it is empty.
        /// </summary>
        public string BillType = "";
        /// <summary>Sub-type of the bill, kept in the header table's HBillSubType column.</summary>
        public string HBillSubType = "";

        /// <summary>The header; the typed bill classes show it as their own header class.</summary>
        public ClsXt_BaseBillMain omodel;
        /// <summary>The entries; the typed bill classes show them as a list of their own entry class.</summary>
        protected IList DetailRows;

        /// <summary>
        /// These let ShowBill and Fun_SetState build header and entry objects of the concrete
        /// types; the generic subclass answers them with new TMain and new TSub.
        /// </summary>
        protected abstract ClsXt_BaseBillMain NewMain();
        protected abstract ClsXt_BaseBillSub NewSub();

        //表结构（每张表只取一次）
        private static readonly Dictionary<string, DataColumnCollection> oTableCols = new Dictionary<string, DataColumnCollection>(StringComparer.OrdinalIgnoreCase);
        //修改时保留库中的值
        private static readonly string[] sKeepCols = { "HBillType", "HBillStatus", "HMaker", "HMakeDate", "HChecker", "HCheckDate", "HCloseMan", "HCloseDate", "HDeleteMan", "HDeleteDate" };

        #region 单据操作
        public virtual bool AddBill(ref string sReturn)
        {
            if (omodel.HMaker == "") omodel.HMaker = ClsPub.CurUserName;
            if (omodel.HMakeDate == "") omodel.HMakeDate = Fun_Now();
            if (omodel.HBillType == "") omodel.HBillType = BillType;
            return Fun_Tran(oCn =>
            {
                Fun_Insert(oCn, MvarItemKey, omodel, true);
                // Read on the same connection inside the transaction and before the entries are
                // saved, because Fun_SaveDetail stamps every entry with omodel.HInterID.
                omodel.HInterID = Convert.ToInt64(Fun_Query(oCn, "select @@IDENTITY").Rows[0][0]);
                Fun_SaveDetail(oCn);
                return "";
            }, ref sReturn);
        }

        public virtual bool ModifyBill(long lngBillKey, ref string sReturn)
        {
            return Fun_Tran(oCn =>
            {
                // A null row is refused by Fun_Refuse as 单据不存在, and checked, voided and closed
                // bills are refused as well.
                DataRow oRow = Fun_ReadRow(oCn, lngBillKey);
                string sRefuse = Fun_Refuse(oRow, "Edit");
                if (sRefuse != "") return sRefuse;
                foreach (string sCol in sKeepCols)
                {
                    if (oRow.Table.Columns.Contains(sCol)) Fun_SetField(omodel, typeof(ClsXt_BaseBillMain).GetField(sCol), oRow[sCol]);
                }
                omodel.HInterID = lngBillKey;
                omodel.HUpDater = ClsPub.CurUserName;
                omodel.HUpDateDate = Fun_Now();
                List<string> sCols = new List<string>();
                List<object> oValues = Fun_Values(oCn, MvarItemKey, omodel, sCols);
                // Turns column names into assignments numbered by position; the columns HBillNo
                // and HDate give HBillNo=@p0,HDate=@p1, and the key added next becomes @p2 in the
                // WHERE.
                for (int i = 0; i < sCols.Count; i++) sCols[i] = sCols[i] + "=@p" + i;
                oValues.Add(lngBillKey);
                Fun_Exec(oCn, "update " + MvarItemKey + " set " + string.Join(",", sCols) + " where HInterID=@p" + (oValues.Count - 1), oValues.ToArray());
                // Entries are replaced wholesale rather than matched one by one, so DetailRows
                // must hold the full set; any entry left out is gone once the transaction commits.
                if (MvarItemKeySub != "") Fun_Exec(oCn, "delete from " + MvarItemKeySub + " where HInterID=@p0", lngBillKey);
                Fun_SaveDetail(oCn);
                return "";
            }, ref sReturn);
        }

        public virtual bool ShowBill(long lngBillKey, ref string sReturn)
        {
            // Reads outside any transaction; the header is built in a new object and put into
            // omodel only after every entry has loaded.
            ClsCN oCn = new ClsCN();
            try
            {
                DataRow oRow = Fun_ReadRow(oCn, lngBillKey);
                if (oRow == null) { sReturn = "单据不存在"; return false; }
                ClsXt_BaseBillMain oMain = NewMain();
                Fun_Fill(oMain, oRow);
                // Kept on the instance so that the next save writes it back through Fun_Values.
                if (oRow.Table.Columns.Contains("HBillSubType")) HBillSubType = Convert.ToString(oRow["HBillSubType"]);
                // Cleared in place, so a list that a caller got earlier from DetailColl sees the
                // loaded entries.
                DetailRows.Clear();
                if (MvarItemKeySub != "")
                {
                    foreach (DataRow oSubRow in Fun_Query(oCn, "select * from " + MvarItemKeySub + " where HInterID=@p0 order by HEntryID", lngBillKey).Rows)
                    {
                        ClsXt_BaseBillSub oSub = NewSub();
                        Fun_Fill(oSub, oSubRow);
                        DetailRows.Add(oSub);
                    }
                }
                omodel = oMain;
                return true;
            }
            catch (Exception e)
            {
                sReturn = e.Message;
                return false;
            }
        }

        public virtual bool DeleteBill(long lngBillKey, ref string sReturn)
        {
            return Fun_Tran(oCn =>
            {
                // The same rules as an edit apply: a checked, voided, closed or missing bill is
                // refused and nothing is deleted.
                string sRefuse = Fun_Refuse(Fun_ReadRow(oCn, lngBillKey), "Delete");
                if (sRefuse != "") return sRefuse;
                // Entries go before the header, and both deletes are in one transaction, so a
                // failure rolls both back.
                if (MvarItemKeySub != "") Fun_Exec(oCn, "delete from " + MvarItemKeySub + " where HInterID=@p0", lngBillKey);
                Fun_Exec(oCn, "delete from " + MvarItemKey + " where HInterID=@p0", lngBillKey);
                return "";
            }, ref sReturn);
        }

        //在一个事务中执行；返回非空串（拒绝的原因）或出错时回滚
        private static bool Fun_Tran(Func<ClsCN, string> oStep, ref string sReturn)
        {
            ClsCN oCn = new ClsCN();
            try
            {
                oCn.BeginTran();
                string sRefuse = oStep(oCn);
                if (sRefuse != "")
                {
                    oCn.RollBack();
                    sReturn = sRefuse;
                    return false;
                }
                oCn.Commit();
                return true;
            }
            catch (Exception e)
            {
                oCn.RollBack();
                sReturn = e.Message;
                return false;
            }
        }
        #endregion

        #region 审核 关闭 作废
        /// <summary>
        /// The status each step leaves is: Check 1, AbandonCheck 0, Close 2, CancelClose back to 1,
        /// Cancelltion 3, AbandonCancelltion 0. The set steps stamp the current user and server
        /// time, and the clear steps blank them.
        /// </summary>
        public virtual bool CheckBill(long lngBillKey, ref string sReturn) { return Fun_SetState(lngBillKey, "Check", "HChecker", "HCheckDate", true, 1, ref sReturn); }
        public virtual bool AbandonCheck(long lngBillKey, ref string sReturn) { return Fun_SetState(lngBillKey, "AbandonCheck", "HChecker", "HCheckDate", false, 0, ref sReturn); }
        public virtual bool CloseBill(long lngBillKey, ref string sReturn) { return Fun_SetState(lngBillKey, "Close", "HCloseMan", "HCloseDate", true, 2, ref sReturn); }
        public virtual bool CancelClose(long lngBillKey, ref string sReturn) { return Fun_SetState(lngBillKey, "CancelClose", "HCloseMan", "HCloseDate", false, 1, ref sReturn); }
        public virtual bool Cancelltion(long lngBillKey, ref string sReturn) { return Fun_SetState(lngBillKey, "Cancelltion", "HDeleteMan", "HDeleteDate", true, 3, ref sReturn); }
        public virtual bool AbandonCancelltion(long lngBillKey, ref string sReturn) { return Fun_SetState(lngBillKey, "AbandonCancelltion", "HDeleteMan", "HDeleteDate", false, 0, ref sReturn); }

        //设置或清除操作人、日期与单据状态；库中与omodel中同时改
        private bool Fun_SetState(long lngBillKey, string sStep, string sManCol, string sDateCol, bool bSet, int iStatus, ref string sReturn)
        {
            // Built from the stored row, not from omodel, so unsaved edits in omodel are dropped
            // when the step succeeds, and omodel is left untouched when the step is refused or
            // fails.
            ClsXt_BaseBillMain oMain = NewMain();
            bool b = Fun_Tran(oCn =>
            {
                DataRow oRow = Fun_ReadRow(oCn, lngBillKey);
                string sRefuse = Fun_Refuse(oRow, sStep);
                if (sRefuse != "") return sRefuse;
                Fun_Fill(oMain, oRow);
                // Taken once so the object and the row get the same time; when clearing, the man
                // column becomes an empty string and the date column NULL.
                string sDate = bSet ? Fun_Now() : "";
                Fun_SetField(oMain, typeof(ClsXt_BaseBillMain).GetField(sManCol), bSet ? ClsPub.CurUserName : "");
                Fun_SetField(oMain, typeof(ClsXt_BaseBillMain).GetField(sDateCol), sDate);
                oMain.HBillStatus = iStatus;
                Fun_Exec(oCn, "update " + MvarItemKey + " set " + sManCol + "=@p0," + sDateCol + "=@p1,HBillStatus=@p2 where HInterID=@p3",
                    bSet ? ClsPub.CurUserName : "", bSet ? (object)DateTime.Parse(sDate) : DBNull.Value, iStatus, lngBillKey);
                return "";
            }, ref sReturn);
            if (b) omodel = oMain;
            return b;
        }

        /// <summary>
        /// A plain ClsXt_BaseBillMain is enough because only the mark fields and HBillStatus are
        /// tested.
        /// </summary>
        private static string Fun_Refuse(DataRow oRow, string sStep)
        {
            if (oRow == null) return "单据不存在";
            ClsXt_BaseBillMain oMain = new ClsXt_BaseBillMain();
            Fun_Fill(oMain, oRow);
            return Fun_Refuse(oMain, sStep);
        }

        /// <summary>
        /// Why a step is refused for a bill in the given state ("" when it is allowed): a checked,
        /// closed or voided bill can't be changed or deleted; a closed or voided one can't be
        /// checked; only a checked bill can be closed; a checked one can't be voided.
        /// </summary>
        internal static string Fun_Refuse(ClsXt_BaseBillMain m, string sStep)
        {
            // Marks are read from the man columns being non-blank, not from HBillStatus, so a bill
            // with a blank HChecker and status 1 still counts as unchecked.
            bool bChecked = m.HChecker.Trim() != "";
            bool bClosed = m.HCloseMan.Trim() != "";
            bool bVoid = m.HDeleteMan.Trim() != "";
            switch (sStep)
            {
                case "Edit":
                case "Delete":
                    if (bChecked) return "单据已审核";
                    if (bVoid) return "单据已作废";
                    // The status test also refuses status 2 or 3 when HCloseMan is blank; status 1
                    // passes this line.
                    if (bClosed || m.HBillStatus > 1) return "单据已关闭";
                    break;
                case "Check":
                    if (bVoid) return "单据已作废";
                    if (bClosed) return "单据已关闭";
                    if (bChecked) return "单据已审核";
                    break;
                case "AbandonCheck":
                    if (bVoid) return "单据已作废";
                    if (bClosed) return "单据已关闭";
                    if (!bChecked) return "单据未审核";
                    break;
                case "Close":
                    if (bVoid) return "单据已作废";
                    if (bClosed) return "单据已关闭";
                    if (!bChecked) return "单据未审核";
                    break;
                case "CancelClose":
                    if (!bClosed) return "单据未关闭";
                    break;
                case "Cancelltion":
                    if (bVoid) return "单据已作废";
                    if (bChecked) return "单据已审核";
                    break;
                case "AbandonCancelltion":
                    if (!bVoid) return "单据未作废";
                    break;
            }
            return "";
        }
        #endregion

        #region 单据浏览
        public virtual bool GetFirstBill(ref string sReturn) { return Fun_Goto("", "", "asc", ref sReturn); }
        public virtual bool GetLastBill(ref string sReturn) { return Fun_Goto("", "", "desc", ref sReturn); }
        /// <summary>
        /// Previous means the largest HBillNo below sBillNo, hence the descending order; next is
        /// the smallest HBillNo above it, in ascending order.
        /// </summary>
        public virtual bool GetPrevousBill(ref string sReturn, string sBillNo) { return Fun_Goto("<", sBillNo, "desc", ref sReturn); }
        public virtual bool GetNextBill(ref string sReturn, string sBillNo) { return Fun_Goto(">", sBillNo, "asc", ref sReturn); }

        //按单据号找到相邻的单据并显示
        private bool Fun_Goto(string sCompare, string sBillNo, string sOrder, ref string sReturn)
        {
            try
            {
                // bills of another type kept in the same table (a rework card among flow cards) are passed over
                string sSql = "select top 1 HInterID from " + MvarItemKey + " where (@p1='' or HBillType=@p1)" + (sCompare == "" ? "" : " and HBillNo" + sCompare + "@p0") + " order by HBillNo " + sOrder;
                DataTable dt = Fun_Query(new ClsCN(), sSql, sBillNo, BillType);
                if (dt.Rows.Count == 0) { sReturn = "没有单据"; return false; }
                return ShowBill(Convert.ToInt64(dt.Rows[0][0]), ref sReturn);
            }
            catch (Exception e)
            {
                sReturn = e.Message;
                return false;
            }
        }

        /// <summary>Whether another bill has this number (an edit of the same bill is not a duplicate).</summary>
        public virtual bool IsExistBillNo(ref string sReturn, string sBillNo, ClsPub.Enum_BillStatus oBillStatus, long lngBillKey)
        {
            try
            {
                // Add and Copy compare against HInterID 0 so every stored bill counts; otherwise
                // the bill's own row is excluded, so editing bill 42 only clashes with rows whose
                // HInterID is not 42.
                long lngSelf = oBillStatus == ClsPub.Enum_BillStatus.Add || oBillStatus == ClsPub.Enum_BillStatus.Copy ? 0 : lngBillKey;
                if (Convert.ToInt64(Fun_Query(new ClsCN(), "select count(*) from " + MvarItemKey + " where HBillNo=@p0 and HInterID<>@p1", sBillNo, lngSelf).Rows[0][0]) == 0) return false;
                sReturn = "单据号重复";
                return true;
            }
            catch (Exception e)
            {
                // A failed query returns false, which reads as no duplicate, with the error text
                // in sReturn.
                sReturn = e.Message;
                return false;
            }
        }
        #endregion

        #region 字段与列
        private DataRow Fun_ReadRow(ClsCN oCn, long lngBillKey)
        {
            DataTable dt = Fun_Query(oCn, "select * from " + MvarItemKey + " where HInterID=@p0", lngBillKey);
            return dt.Rows.Count == 0 ? null : dt.Rows[0];
        }

        private void Fun_SaveDetail(ClsCN oCn)
        {
            if (MvarItemKeySub == "") return;
            foreach (ClsXt_BaseBillSub oSub in DetailRows)
            {
                // This must run after the header's insert or identity read, because every entry is
                // stamped with omodel.HInterID.
                oSub.HInterID = omodel.HInterID;
                Fun_Insert(oCn, MvarItemKeySub, oSub, false);
            }
        }

        private void Fun_Insert(ClsCN oCn, string sTable, object o, bool bSkipKey)
        {
            List<string> sCols = new List<string>();
            List<object> oValues = Fun_Values(oCn, sTable, o, sCols);
            // Fun_Values always leaves HInterID out, so entries get it back here, as the last
            // column, from the header.
            if (!bSkipKey) { sCols.Add("HInterID"); oValues.Add(omodel.HInterID); }
            string[] sPars = new string[sCols.Count];
            for (int i = 0; i < sPars.Length; i++) sPars[i] = "@p" + i;
            Fun_Exec(oCn, "insert into " + sTable + " (" + string.Join(",", sCols) + ") values (" + string.Join(",", sPars) + ")", oValues.ToArray());
        }

        //对象中与表同名的公共字段（HInterID除外）的列名与值
        private List<object> Fun_Values(ClsCN oCn, string sTable, object o, List<string> sCols)
        {
            DataColumnCollection oCols;
            lock (oTableCols)
            {
                if (!oTableCols.TryGetValue(sTable, out oCols))
                {
                    oCols = Fun_Query(oCn, "select * from " + sTable + " where 1=0").Columns;
                    oTableCols[sTable] = oCols;
                }
            }
            List<object> oValues = new List<object>();
            foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                // Skips the key, fields the table lacks and names already listed, so the column
                // and value lists stay paired one to one.
                if (f.Name == "HInterID" || !oCols.Contains(f.Name) || sCols.Contains(f.Name)) continue;
                sCols.Add(f.Name);
                oValues.Add(Fun_ToDb(f.GetValue(o), oCols[f.Name].DataType));
            }
            // Header tables with an HBillSubType column get the instance's HBillSubType when the
            // header class has no such field.
            if (o is ClsXt_BaseBillMain && oCols.Contains("HBillSubType") && !sCols.Contains("HBillSubType"))
            {
                sCols.Add("HBillSubType");
                oValues.Add(HBillSubType);
            }
            return oValues;
        }

        private static object Fun_ToDb(object v, Type tCol)
        {
            // Dates kept as strings are parsed for date columns; text that won't parse, including
            // an empty string, is stored as NULL.
            if (v is string && tCol == typeof(DateTime))
            {
                DateTime d;
                return DateTime.TryParse((string)v, out d) ? (object)d : DBNull.Value;
            }
            // Dates before 1753-01-01, such as DateTime.MinValue, fall below the range of SQL
            // Server's datetime type, so they go in as NULL.
            if (v is DateTime && (DateTime)v < new DateTime(1753, 1, 1)) return DBNull.Value;
            return v ?? DBNull.Value;
        }

        private static void Fun_Fill(object o, DataRow oRow)
        {
            // Columns the object lacks are ignored, and fields the row lacks keep their values.
            foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (oRow.Table.Columns.Contains(f.Name)) Fun_SetField(o, f, oRow[f.Name]);
            }
        }

        private static void Fun_SetField(object o, FieldInfo f, object v)
        {
            // String fields take a DateTime as yyyy-MM-dd HH:mm:ss and NULL as an empty string.
            // Other fields keep their old value on NULL and otherwise take Convert.ChangeType of
            // the value.
            if (f.FieldType == typeof(string))
                f.SetValue(o, v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss") : (v == DBNull.Value ? "" : v.ToString()));
            else if (v != DBNull.Value)
                f.SetValue(o, Convert.ChangeType(v, f.FieldType));
        }

        //查询；出错时抛出原因
        internal static DataTable Fun_Query(ClsCN oCn, string sSql, params object[] oArgs)
        {
            string sInfo = "";
            DataSet ds = oCn.RunProcReturn(sSql, "t", ref sInfo, oArgs);
            // A null DataSet means failure; throwing lets Fun_Tran roll back and report sInfo.
            if (ds == null) throw new Exception(sInfo);
            return ds.Tables[0];
        }

        internal static void Fun_Exec(ClsCN oCn, string sSql, params object[] oArgs)
        {
            string sInfo = "";
            if (!oCn.RunProc(sSql, ref sInfo, oArgs)) throw new Exception(sInfo);
        }

        private static string Fun_Now()
        {
            return ClsPub.GetServerDate(-1);
        }
        #endregion
    }

    /// <summary>
    /// A bill with header class TMain and entry class TSub. A DAL bill class derives from this one
    /// and names its tables and bill type in its constructor.
    /// </summary>
    public abstract class ClsXt_BaseBill<TMain, TSub> : ClsXt_BaseBill
        where TMain : ClsXt_BaseBillMain, new()
        where TSub : ClsXt_BaseBillSub, new()
    {
        protected ClsXt_BaseBill()
        {
            base.omodel = new TMain();
            DetailRows = new List<TSub>();
        }

        /// <summary>
        /// Hides the base field with a typed view of the same object, so writing through either
        /// name changes both.
        /// </summary>
        public new TMain omodel
        {
            get { return (TMain)base.omodel; }
            set { base.omodel = value; }
        }

        public List<TSub> DetailColl
        {
            // The getter casts, so DetailRows must stay a List<TSub>; the typed setter keeps it
            // that way.
            get { return (List<TSub>)DetailRows; }
            set { DetailRows = value; }
        }

        protected override ClsXt_BaseBillMain NewMain() { return new TMain(); }
        protected override ClsXt_BaseBillSub NewSub() { return new TSub(); }
    }
}
