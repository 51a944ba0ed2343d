using System;

namespace Pub_Class
{
    public partial class ClsPub
    {
        /// <summary>
        /// The state a bill screen is in. Each screen names the states in its own words, and a list
        /// screen sets a name that the bill screen it opens tests under another (Modify set,
        /// Bill_Edit tested), so the names are grouped by the state they mean, one value a group.
        /// Names that one screen tells apart in a switch are in different groups.
        /// </summary>
        public enum Enum_BillStatus
        {
            // 0 初始: before anyone sets a state (a field's default or its own initialiser); the
            // screens' start opens a new bill from it.
            None = 0, Init = 0, Initialization = 0, Sta_Null = 0, Enum_BillStatus_Null = 0,

            // 1 浏览: a saved bill shown read-only. Each bill screen's start shows BillOld only in
            // this state; the lists that load a bill and open its screen set it (Show, Look,
            // Display, 列表显示, BillVisit, 脱离账页, enumBillShow, TArrive, 检查); a screen returns to
            // it after a save. Audit and Checked (a checked bill) are shown so too, as bilAudit is.
            Browse = 1, View = 1, view = 1, Show = 1, ShowBill = 1, Bill_View = 1, Bill_Browse = 1,
            Bill_Browuse = 1, Bill_browse = 1, Bill_Normal = 1, BillView = 1, BillBrowse = 1,
            BillOpen = 1, BillQuery = 1, BillNormal = 1, BillStatus_View = 1, bsView = 1,
            bsBrowse = 1, bsShow = 1, bsHold = 1, billShow = 1, bilAudit = 1, billper = 1,
            eBrowse = 1, eBillStatus_Look = 1, enum_Browse = 1, sBrow = 1, dtScan = 1,
            Sta_Browse = 1, ViewStatus = 1, ViewMode = 1, ReadStatus = 1, Query = 1, Observe = 1,
            Browsing = 1, Browsered = 1, Fst_Status = 1, Enum_BillStatus_Skip = 1, HasSaved = 1,
            RefreshNonEdit = 1, Finish = 1, 查询状态 = 1, Look = 1, Display = 1, 列表显示 = 1,
            BillVisit = 1, 脱离账页 = 1, enumBillShow = 1, TArrive = 1, 检查 = 1, Audit = 1,
            Checked = 1,

            // 2 新增: a new bill being entered; its save inserts (AddBill).
            Add = 2, add = 2, AddBill = 2, AddStatus = 2, Add_Status = 2, Added = 2, BillAdd = 2,
            BillNew = 2, Bill_Add = 2, Bill_add = 2, Bill_New = 2, BillStatus_AddNew = 2,
            NewAdd = 2, New = 2, billAdd = 2, billadd = 2, billNew = 2, bsAdd = 2, bsAddNew = 2,
            dtNew = 2, eAdd = 2, eBillStatus_Add = 2, enum_Add = 2, Enum_BillStatus_Add = 2,
            sNew = 2, Sta_AddNew = 2, UnSave = 2, Fill = 2, 新增状态 = 2, 新增 = 2,

            // 3 修改: a saved bill being edited; its save keeps BillOld's HInterID (ModifyBill).
            // The names that say edit, change or modify and that a screen's save tests beside its
            // edit state (修改后保存, Bill_ConvertEdit, ...) are this state too.
            Edit = 3, Modify = 3, modify = 3, BillEdit = 3, Bill_Edit = 3, billEdit = 3,
            Billmodify = 3, Bill_modify = 3, BillModify = 3, BillUpdate = 3, BillStatus_Modify = 3,
            bsEdit = 3, Change = 3, dtEdit = 3, eModify = 3, eBillStatus_Edit = 3, EditBill = 3,
            EditStatus = 3, Enum_BillStatus_Edit = 3, enum_Modi = 3, Modified = 3, NewModify = 3,
            Revise = 3, sEdit = 3, Sta_Edit = 3, Upd_Status = 3, UnModify = 3, billalter = 3,
            修改状态 = 3, eEdit = 3, 修改后保存 = 3, Bill_ConvertEdit = 3, ModifyDraft = 3,
            Enum_BillStatus_Charge = 3, BillStatus_Change = 3, Sta_Modify = 3,
            UpdTimeStamp_Status = 3, bsEditOnly = 3, Revise2 = 3, Bill_Modfiy = 3,

            // 4 复制/源单新增: a new bill carried over from a shown bill or a source bill. Set by
            // the callers that hand a source over (MES_StationInBillList: AddNew with the source
            // ids, which QC_FirstPieceCheckBill reads as CopyBillBySourceBill; Sc_ICMOBillList:
            // Laod with oXT; MES_ReadyWorkReportForWW: DBUtility.Gy_BillRuleFun.Enum_BillStatus.部存,
            // which WW_EntrustWorkOrderBill reads as SelectPull).
            Copy = 4, bsCopy = 4, billCopy = 4, BillCopy = 4, Bill_Copy = 4, CopyStatus = 4,
            eCopy = 4, eBillStatus_Copy = 4, CopyBillBySourceBill = 4, SelectPull = 4, AddNew = 4,
            Laod = 4, bsFromOtherStatus = 4, Bill_Diaoru = 4, er_add = 4,

            // 5 红字: a red-ink (reversing) bill; tested by one screen each, set by none.
            Redwordsed = 5, sRed = 5, Opposite = 5,

            // 6 其他: tested by one screen each beside its browse, new and edit states and set by
            // none; their names say none of the states above.
            Bill_false = 6, BillRetry = 6, billdisnote = 6, bsFind = 6, enum_Logout = 6
        }

        /// <summary>Whether a dialog was confirmed: every screen's name for "confirmed" is one value.</summary>
        public enum Enum_OKTag
        {
            Cancel = 0,
            OK = 1, EnumOK = 1, Enum_OK = 1, Flag_OK = 1, OKOpen = 1, OKTag_OK = 1, OKTag_Yes = 1,
            OK_Open = 1, OK_Status = 1, OK_Tag = 1, OK成功处理 = 1, Ok = 1, Opened = 1, TOK = 1,
            Tag_OK = 1, Yes = 1, dtOK = 1, eOK = 1, enumOK = 1, oOk = 1, rstOK = 1, sOK = 1, 是 = 1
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
