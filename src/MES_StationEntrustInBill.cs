/*
 * The outsourcing send form: the shared form with its caption set and NewBill returning
 * ClsSc_StationEntrustInBill. BillOld gives callers typed access to the bill to show.
 */
using DAL;
using DBUtility;

namespace WorkM
{
    /// <summary>委外发出单 (3792), opened from 委外发出列表.</summary>
    public partial class MES_StationEntrustInBill : MES_StationEntrustBill
    {
        public MES_StationEntrustInBill()
        {
            Text = "委外发出单";
        }

        /// <summary>
        /// Must be set before the form loads for browse or edit to show it; reading it casts the
        /// stored bill to this type.
        /// </summary>
        public ClsSc_StationEntrustInBill BillOld
        {
            get { return (ClsSc_StationEntrustInBill)oBillOld; }
            set { oBillOld = value; }
        }

        protected override ClsXt_BaseBill NewBill() { return new ClsSc_StationEntrustInBill(); }
    }
}
