// Stand-in for the Grid++Report printing engine (an outside program that is not on this machine).
// Only the members the project calls are declared; the printing helper fills in their work.
using System;

namespace gregn6Lib
{
    public class IGRField
    {
        public string AsString { get; set; }
    }

    public class GridppReport
    {
        public IGRField FieldByName(string sName) { throw new NotImplementedException(); }
        public void PrintPreview(bool bShowModal) { throw new NotImplementedException(); }
        public void Print(bool bShowPrintDialog) { throw new NotImplementedException(); }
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
