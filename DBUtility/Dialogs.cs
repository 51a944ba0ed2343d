using System;
using System.Windows.Forms;

namespace DBUtility
{
    /// <summary>The list screens' query dialog over a view.</summary>
    public class frmBillQueryCondition_New : Form
    {
        public string ViewName = "";
        public string ModName = "";
        public string SqlStr = "";
        public ComboBox cmbHComplete = new ComboBox();
        public TextBox txtFrozenCol = new TextBox();
    }

    /// <summary>A "please wait" window shown during long queries.</summary>
    public class Xt_Wait : Form
    {
    }

    /// <summary>Picks a user.</summary>
    public class Gy_UserSelect : Form
    {
        public bool bSingle;
        public int IsOk;
        public string sReturn = "";
    }

    public class Gy_BillRuleFun
    {
        public enum Enum_BillStatus { 部存 }
    }
}
