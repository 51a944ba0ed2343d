// Stand-in for the Grid++Report printing engine (an outside program that is not on this machine; it is
// not rebuilt). Only the members the project calls are declared. On preview or print it raises the events
// the screens hook, so their code fills the header fields (BeforePostRecord) and the detail records
// (FetchRecord); PrintPreview shows them in a plain window, Print writes them as text to
// <program folder>/Print/<template name>.txt (each print appends one page). Templates are not laid out.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace gregn6Lib
{
    public delegate void BeforePostRecordEventHandler();
    public delegate void FetchRecordEventHandler();

    public class IGRField
    {
        public string AsString { get; set; }
    }

    /// <summary>One detail record: its fields in the order they were set.</summary>
    public class ReportRecord
    {
        public List<string> FieldNames = new List<string>();
        public Dictionary<string, IGRField> Fields = new Dictionary<string, IGRField>();

        public IGRField FieldByName(string sName)
        {
            IGRField oField;
            if (!Fields.TryGetValue(sName, out oField))
            {
                oField = new IGRField();
                Fields.Add(sName, oField);
                FieldNames.Add(sName);
            }
            return oField;
        }
    }

    public class GridppReport
    {
        public event BeforePostRecordEventHandler BeforePostRecord;
        public event FetchRecordEventHandler FetchRecord;

        /// <summary>The loaded template's name (file name without extension).</summary>
        public string TemplateName = "";
        public ReportRecord Header = new ReportRecord();
        public List<ReportRecord> Records = new List<ReportRecord>();

        /// <summary>Takes the template's name; false when the file is missing (the report still prints).</summary>
        public bool LoadFromFile(string sFileName)
        {
            TemplateName = Path.GetFileNameWithoutExtension(sFileName);
            return File.Exists(sFileName);
        }

        /// <summary>A header field; the blank template defines none, so a field is made when first named.</summary>
        public IGRField FieldByName(string sName)
        {
            return Header.FieldByName(sName);
        }

        /// <summary>Starts a new detail record; the fill code sets its fields.</summary>
        public ReportRecord AppendRecord()
        {
            ReportRecord oRecord = new ReportRecord();
            Records.Add(oRecord);
            return oRecord;
        }

        public void PrintPreview(bool bShowModal)
        {
            Form oForm = new Form();
            oForm.Text = "打印预览 - " + TemplateName;
            oForm.Width = 800;
            oForm.Height = 600;
            TextBox txtPage = new TextBox();
            txtPage.Multiline = true;
            txtPage.ReadOnly = true;
            txtPage.ScrollBars = ScrollBars.Both;
            txtPage.WordWrap = false;
            txtPage.Dock = DockStyle.Fill;
            txtPage.Text = Fill().Replace("\n", Environment.NewLine);
            oForm.Controls.Add(txtPage);
            oForm.Shown += delegate { txtPage.Select(0, 0); };
            if (bShowModal)
                oForm.ShowDialog();
            else
                oForm.Show();
        }

        /// <summary>No printer here: the page goes to a text file; no print dialog is shown.</summary>
        public void Print(bool bShowPrintDialog)
        {
            string sPage = Fill();
            File.AppendAllText(PrintFile(), sPage, Encoding.UTF8);
        }

        public string PrintFile()
        {
            string sDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Print");
            Directory.CreateDirectory(sDir);
            return Path.Combine(sDir, (TemplateName == "" ? "Report" : TemplateName) + ".txt");
        }

        /// <summary>Raises the events, then lays the header fields and the records out as text.</summary>
        private string Fill()
        {
            Header = new ReportRecord();
            Records = new List<ReportRecord>();
            if (BeforePostRecord != null) BeforePostRecord();
            if (FetchRecord != null) FetchRecord();

            StringBuilder sPage = new StringBuilder();
            sPage.Append("[模板] " + TemplateName + "\n[表头]\n");
            foreach (string sName in Header.FieldNames)
                sPage.Append(sName + "=" + Header.Fields[sName].AsString + "\n");
            List<string> oCols = new List<string>();
            foreach (ReportRecord oRecord in Records)
                foreach (string sName in oRecord.FieldNames)
                    if (!oCols.Contains(sName)) oCols.Add(sName);
            sPage.Append("[明细] " + Records.Count + "\n" + string.Join("\t", oCols) + "\n");
            foreach (ReportRecord oRecord in Records)
            {
                List<string> oValues = new List<string>();
                foreach (string sName in oCols)
                    oValues.Add(oRecord.Fields.ContainsKey(sName) ? oRecord.Fields[sName].AsString : "");
                sPage.Append(string.Join("\t", oValues) + "\n");
            }
            return sPage.Append("\n").ToString();
        }
    }
}

namespace grproLib
{
    public class GridppReport : gregn6Lib.GridppReport
    {
    }
}

namespace grdes6Lib
{
    /// <summary>The report designer's namespace; the screens import it and use none of it.</summary>
    public class GRDesigner
    {
    }
}
