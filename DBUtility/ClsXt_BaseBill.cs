using System;
using System.Collections;
using System.Collections.Generic;
using Pub_Class;

namespace DBUtility
{
    /// <summary>
    /// What every bill does, once, over the header table MvarItemKey and the entry table
    /// MvarItemKeySub that each DAL bill class names.
    /// </summary>
    public abstract class ClsXt_BaseBill
    {
        /// <summary>Header table.</summary>
        public string MvarItemKey = "";
        /// <summary>Entry table ("" for a bill without entries).</summary>
        public string MvarItemKeySub = "";
        public string MvarReportTitle = "";
        public string BillType = "";

        /// <summary>The header; the typed bill classes show it as their own header class.</summary>
        public ClsXt_BaseBillMain omodel;
        /// <summary>The entries; the typed bill classes show them as a list of their own entry class.</summary>
        protected IList DetailRows;

        protected abstract ClsXt_BaseBillMain NewMain();
        protected abstract ClsXt_BaseBillSub NewSub();

        public virtual bool AddBill(ref string sReturn) { throw new NotImplementedException(); }
        public virtual bool ModifyBill(long lngBillKey, ref string sReturn) { throw new NotImplementedException(); }
        public virtual bool ShowBill(long lngBillKey, ref string sReturn) { throw new NotImplementedException(); }
        public virtual bool DeleteBill(long lngBillKey, ref string sReturn) { throw new NotImplementedException(); }
        public virtual bool CheckBill(long lngBillKey, ref string sReturn) { throw new NotImplementedException(); }
        public virtual bool AbandonCheck(long lngBillKey, ref string sReturn) { throw new NotImplementedException(); }
        public virtual bool CloseBill(long lngBillKey, ref string sReturn) { throw new NotImplementedException(); }
        public virtual bool CancelClose(long lngBillKey, ref string sReturn) { throw new NotImplementedException(); }
        public virtual bool Cancelltion(long lngBillKey, ref string sReturn) { throw new NotImplementedException(); }
        public virtual bool AbandonCancelltion(long lngBillKey, ref string sReturn) { throw new NotImplementedException(); }
        public virtual bool GetFirstBill(ref string sReturn) { throw new NotImplementedException(); }
        public virtual bool GetLastBill(ref string sReturn) { throw new NotImplementedException(); }
        public virtual bool GetPrevousBill(ref string sReturn, string sBillNo) { throw new NotImplementedException(); }
        public virtual bool GetNextBill(ref string sReturn, string sBillNo) { throw new NotImplementedException(); }
        public virtual bool IsExistBillNo(ref string sReturn, string sBillNo, ClsPub.Enum_BillStatus oBillStatus, long lngBillKey) { throw new NotImplementedException(); }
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

        public new TMain omodel
        {
            get { return (TMain)base.omodel; }
            set { base.omodel = value; }
        }

        public List<TSub> DetailColl
        {
            get { return (List<TSub>)DetailRows; }
            set { DetailRows = value; }
        }

        protected override ClsXt_BaseBillMain NewMain() { return new TMain(); }
        protected override ClsXt_BaseBillSub NewSub() { return new TSub(); }
    }
}
