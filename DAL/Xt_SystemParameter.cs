using System.Data;
using System.Reflection;
using Model;

namespace DAL
{
    /// <summary>
    /// The system parameters: table Xt_SystemParameter holds one row a parameter (HKey, HValue).
    /// </summary>
    public class ClsXt_SystemParameter
    {
        public ClsXt_SystemParameterMain omodel = new ClsXt_SystemParameterMain();

        /// <summary>
        /// Reads every parameter into the omodel field named as its key; false when the table can't
        /// be read or holds no parameter.
        /// </summary>
        public bool ShowBill(ref string sReturn)
        {
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select HKey,HValue from Xt_SystemParameter", "Xt_SystemParameter", ref sReturn);
            if (ds == null) return false;
            if (ds.Tables[0].Rows.Count == 0)
            {
                sReturn = "系统参数不存在";
                return false;
            }
            omodel = new ClsXt_SystemParameterMain();
            foreach (DataRow oRow in ds.Tables[0].Rows)
            {
                FieldInfo oField = typeof(ClsXt_SystemParameterMain).GetField(oRow["HKey"].ToString());
                if (oField != null) oField.SetValue(omodel, oRow["HValue"].ToString());
            }
            return true;
        }
    }
}
