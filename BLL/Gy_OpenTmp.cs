using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// The print-template chooser. It lists the templates kept for sBillName (the screen's ModName) in the
    /// program's template folder, ClsPub.AppPath/PrintTmp: those in its sub-folder PrintTmp/sBillName and
    /// those in PrintTmp itself, which are offered to every screen (the blank placeholder ships there).
    /// sOpenTmp is the chosen one's path under PrintTmp without its extension, as Sub_SetReport loads it.
    /// </summary>
    public class Gy_OpenTmp : Form
    {
        public string sBillName = "";
        public string sBillModel = "";
        public string sOpenTmp = "";
        public Pub_Class.ClsPub.Enum_OKTag OKTag = ClsPub.Enum_OKTag.Cancel;

        public ListBox lstTmp = new ListBox();
        private Button cmdOK = new Button();
        private Button cmdCancel = new Button();

        public Gy_OpenTmp()
        {
            Width = 360;
            Height = 320;
            StartPosition = FormStartPosition.CenterParent;
            lstTmp.Dock = DockStyle.Fill;
            cmdOK.Text = "确定";
            cmdOK.DialogResult = DialogResult.OK;
            cmdOK.Dock = DockStyle.Bottom;
            cmdCancel.Text = "取消";
            cmdCancel.DialogResult = DialogResult.Cancel;
            cmdCancel.Dock = DockStyle.Bottom;
            Controls.Add(lstTmp);
            Controls.Add(cmdOK);
            Controls.Add(cmdCancel);
            AcceptButton = cmdOK;
            CancelButton = cmdCancel;
            lstTmp.DoubleClick += delegate { DialogResult = DialogResult.OK; };
            Load += Gy_OpenTmp_Load;
            FormClosing += Gy_OpenTmp_FormClosing;
        }

        private void Gy_OpenTmp_Load(object sender, EventArgs e)
        {
            Text = "打印模板 - " + sBillModel;
            lstTmp.Items.Clear();
            foreach (string sTmp in GetTmpList(sBillName))
                lstTmp.Items.Add(sTmp);
            if (lstTmp.Items.Count > 0)
                lstTmp.SelectedIndex = 0;
        }

        private void Gy_OpenTmp_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK && lstTmp.SelectedItem != null)
            {
                sOpenTmp = lstTmp.SelectedItem.ToString();
                OKTag = ClsPub.Enum_OKTag.OK;
            }
            else
            {
                OKTag = ClsPub.Enum_OKTag.Cancel;
            }
        }

        /// <summary>The templates offered for a screen: its own first, then those kept for every screen.</summary>
        public static List<string> GetTmpList(string sBillName)
        {
            List<string> oList = new List<string>();
            string sDir = ClsPub.AppPath + "/PrintTmp";
            if (sBillName != "" && Directory.Exists(sDir + "/" + sBillName))
            {
                foreach (string sFile in Directory.GetFiles(sDir + "/" + sBillName, "*.grf"))
                    oList.Add(sBillName + "/" + Path.GetFileNameWithoutExtension(sFile));
            }
            if (Directory.Exists(sDir))
            {
                foreach (string sFile in Directory.GetFiles(sDir, "*.grf"))
                    oList.Add(Path.GetFileNameWithoutExtension(sFile));
            }
            return oList;
        }
    }
}
