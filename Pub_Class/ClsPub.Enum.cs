using System;

namespace Pub_Class
{
    public partial class ClsPub
    {
        /// <summary>
        /// The state a bill screen is in: a list that opens a bill screen sets it, and the screen's
        /// start, buttons and save test it.
        /// </summary>
        public enum Enum_BillStatus
        {
            // 0 初始: before anyone sets a state (a field's default or its own initialiser); the
            // screens' start opens a new bill from it.
            None = 0,

            // 1 浏览: a saved bill shown read-only. Each bill screen's start shows BillOld only in
            // this state; the lists that load a bill and open its screen set it; a screen returns to
            // it after a save. A checked bill is shown so too.
            Browse = 1,

            // 2 新增: a new bill being entered; its save inserts (AddBill).
            Add = 2,

            // 3 修改: a saved bill being edited; its save keeps BillOld's HInterID (ModifyBill).
            Edit = 3,

            // 4 复制/源单新增: a new bill carried over from a shown bill or a source bill. Set by
            // the callers that hand a source over (MES_StationInBillList with the source ids, read by
            // QC_FirstPieceCheckBill; Sc_ICMOBillList with oXT; MES_ReadyWorkReportForWW:
            // DBUtility.Gy_BillRuleFun.Enum_BillStatus.部存, read by WW_EntrustWorkOrderBill).
            Copy = 4,

            // 5 红字: a red-ink (reversing) bill; tested by one screen each, set by none.
            Redwordsed = 5, sRed = 5, Opposite = 5,

            // 6 其他: tested by one screen each beside its browse, new and edit states and set by
            // none; their names say none of the states above.
            Bill_false = 6, BillRetry = 6, billdisnote = 6, bsFind = 6, enum_Logout = 6
        }

        /// <summary>Whether a dialog was confirmed.</summary>
        public enum Enum_OKTag
        {
            Cancel = 0,
            OK = 1
        }

        // The second argument of Security_Log: most screens pass 1, the others one of these, which
        // mean the same.
        public enum SecurityLog_Operate { LogIn = 1 }
        public enum enum_AccStatus { TOneNormal = 1 }
        public enum Security_Type { Normal = 1 }
        public enum Security_Operation { Approve = 1 }
        public enum SecriftType { WCheck = 1 }
        public enum Enum_FunctionType { None = 1 }
        public enum EnumPopedomType { Edit = 1 }
        public enum SecState { StatePop = 1 }
        public enum SecurityLog { BrowurseBill = 1 }

        /// <summary>
        /// Sc_MESEndWorkBill passes these to initGridLast as its grid's editable column and total
        /// column: its 备注 (2) and 关联数量 (7), as Sc_ICMOBill passes 2 and 7 for the same grid.
        /// </summary>
        public enum Enum_dec { Int = 2, Money = 7 }

        /// <summary>A bill's HBillStatus: above BillNormal it may no longer be edited or deleted.</summary>
        public enum BillStatus { BillNormal = 1 }
    }

    public class EnumPub
    {
        /// <summary>The second argument of Security_Log, as ClsPub's enums.</summary>
        public enum EnumIsFalse { Flase = 1 }
    }
}
