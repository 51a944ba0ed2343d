using System;
using System.Windows.Forms;

namespace BLL
{
    /// <summary>The print-template chooser.</summary>
    public class Gy_OpenTmp : Form
    {
        public string sBillName = "";
        public string sBillModel = "";
        public string sOpenTmp = "";
        public Pub_Class.ClsPub.Enum_OKTag OKTag;
    }
}
