// Part of the SQL Server stand-in: rewrites the T-SQL forms the project's SQL uses into MariaDB's dialect.
// Each rule stands for a form that the screens' or the layers' SQL strings send; quoted text is left alone
// but for the dates the screens write with ToShortDateString (SQL Server reads 'M/d/yyyy', MariaDB doesn't).
using System.Text.RegularExpressions;

namespace SqlServer
{
    public static class TSql
    {
        private const RegexOptions Opt = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        // 'text', with '' standing for a quote inside it
        private static readonly Regex Quoted = new Regex("'(?:[^']|'')*'", Opt);

        // select top 1 HBillNo from ... order by HbillNo desc  ->  select HBillNo from ... order by HbillNo desc limit 1
        private static readonly Regex Top = new Regex(@"^(\s*select\s+)top\s+(\d+)\s+(.*?)\s*$", Opt);

        // exec h_p_X 'a',1  ->  call h_p_X('a',1)
        private static readonly Regex Exec = new Regex(@"^\s*exec\s+([\w.]+)\s*(.*?)\s*$", Opt);

        // update p set p.HQty=c.HQty from Sc_ProcessPlanSub p join ... on ... where ...  ->  update Sc_ProcessPlanSub p join ... on ... set p.HQty=c.HQty where ...
        private static readonly Regex UpdateFrom = new Regex(@"^\s*update\s+(\w+)\s+set\s+(.*?)\s+from\s+([\w.]+\s+\1\s+join\s+.*?)(\s+where\s+.*?)?\s*$", Opt);

        // '12/14/2026' or '12/14/2026 8:05 PM'  ->  '2026-12-14 20:05'
        private static readonly Regex UsDate = new Regex(@"^'(\d{1,2})/(\d{1,2})/(\d{4})(?: (\d{1,2})(:\d{2}(?::\d{2})?)(?: ?([AP]M))?)?'$", Opt);

        public static string ToMariaDb(string sTSql)
        {
            string sSql = RewriteOutsideQuotes(sTSql);
            Match m = Top.Match(sSql);
            if (m.Success) sSql = m.Groups[1].Value + m.Groups[3].Value + " limit " + m.Groups[2].Value;
            m = Exec.Match(sSql);
            if (m.Success) sSql = "call " + m.Groups[1].Value + "(" + m.Groups[2].Value + ")";
            m = UpdateFrom.Match(sSql);
            if (m.Success) sSql = "update " + m.Groups[3].Value + " set " + m.Groups[2].Value + m.Groups[4].Value;
            return sSql;
        }

        private static string RewriteOutsideQuotes(string sSql)
        {
            string sOut = "";
            int iPos = 0;
            foreach (Match q in Quoted.Matches(sSql))
            {
                sOut += Words(sSql.Substring(iPos, q.Index - iPos)) + Date(q.Value);
                iPos = q.Index + q.Length;
            }
            return sOut + Words(sSql.Substring(iPos));
        }

        private static string Words(string s)
        {
            s = Regex.Replace(s, @"\bisnull\s*\(", "ifnull(", Opt);
            s = Regex.Replace(s, @"\bgetdate\s*\(\s*\)", "now()", Opt);
            s = Regex.Replace(s, @"\bwith\s*\(\s*nolock\s*\)", "", Opt);
            s = Regex.Replace(s, @"\.dbo\.", ".", Opt);
            return Regex.Replace(s, @"\blen\s*\(", "char_length(", Opt);
        }

        private static string Date(string sQuoted)
        {
            Match m = UsDate.Match(sQuoted);
            if (!m.Success) return sQuoted;
            string sDate = m.Groups[3].Value + "-" + m.Groups[1].Value + "-" + m.Groups[2].Value;
            if (!m.Groups[4].Success) return "'" + sDate + "'";
            int iHour = int.Parse(m.Groups[4].Value) % (m.Groups[6].Success ? 12 : 24);
            if (m.Groups[6].Value.ToUpper() == "PM") iHour += 12;
            return "'" + sDate + " " + iHour + m.Groups[5].Value + "'";
        }
    }
}
