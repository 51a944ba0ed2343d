// Test harness: the test databases.
// A test run gets a MariaDB server of its own (scripts/db.sh, data in .db-test/, port WORKM_DB_PORT or
// 3318), whose databases WorkM and K3 are reloaded from sql/ and stubs/K3/. The process's appSettings
// are those of src/App.config, with the two connection strings pointed at that server, so
// ClsCN/ClsCNK3 and the screens use it.
// Use: a test class that touches the database takes IClassFixture<FreshDb>: every table is empty when
// the class starts. Base data goes in with Db.Exec (MariaDB's own SQL, not rewritten); Db.Scalar and
// Db.Table read back. Pass k3: true for the K3 database.
//   public class MyTests : IClassFixture<FreshDb>
//   {
//       [Fact] public void Saves() { Db.Exec("insert into Gy_Department (HItemID,HNumber) values (1,'01')"); ... }
//   }
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WorkM.Tests
{
    public class FreshDb
    {
        public FreshDb() { Db.Start(); Db.Clear(); Ui.Reset(); }
    }

    public static class Db
    {
        public static string WorkM = "WorkM", K3 = "K3";
        public static string Port = Environment.GetEnvironmentVariable("WORKM_DB_PORT") ?? "3318";
        private static bool bStarted;

        public static string Root
        {
            get
            {
                DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(d.FullName, "WorkM.sln"))) d = d.Parent;
                return d.FullName;
            }
        }

        /// <summary>Once a run: recreates the test databases and points the appSettings at them.</summary>
        public static void Start()
        {
            if (bStarted) return;
            Run("bash", "\"" + Path.Combine(Root, "scripts", "db.sh") + "\" --fresh " + WorkM + " " + K3);

            // Mono hands out a copy of appSettings on each read: the settings are changed in the
            // configuration it keeps (ConfigurationManager.configSystem.cfg).
            ConfigurationManager.GetSection("appSettings");
            object oSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Configuration oConfig = (Configuration)oSystem.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oSystem);
            KeyValueConfigurationCollection oSettings = oConfig.AppSettings.Settings;
            foreach (XElement e in XDocument.Load(Path.Combine(Root, "src", "App.config")).Descendants("add"))
            {
                string sKey = (string)e.Attribute("key"), sValue = (string)e.Attribute("value");
                if (sKey == "ConnectionString") sValue = WithDatabase(sValue, WorkM);
                if (sKey == "ConnectionStringK3") sValue = WithDatabase(sValue, K3);
                oSettings.Remove(sKey);
                oSettings.Add(sKey, sValue);
            }
            bStarted = true;
        }

        /// <summary>Empties every table of both test databases.</summary>
        public static void Clear()
        {
            foreach (bool k3 in new[] { false, true })
            {
                string sTruncate = string.Concat(Table("select table_name from information_schema.tables where table_schema=database() and table_type='BASE TABLE'", k3)
                    .Rows.Cast<DataRow>().Select(r => "truncate table `" + r[0] + "`;"));
                if (sTruncate != "") Exec("set foreign_key_checks=0;" + sTruncate + "set foreign_key_checks=1;", k3);
            }
        }

        public static int Exec(string sSql, bool k3 = false)
        {
            using (MySqlConnection c = Open(k3))
            using (MySqlCommand cmd = new MySqlCommand(sSql, c))
                return cmd.ExecuteNonQuery();
        }

        public static object Scalar(string sSql, bool k3 = false)
        {
            using (MySqlConnection c = Open(k3))
            using (MySqlCommand cmd = new MySqlCommand(sSql, c))
                return cmd.ExecuteScalar();
        }

        public static DataTable Table(string sSql, bool k3 = false)
        {
            DataTable t = new DataTable();
            using (MySqlConnection c = Open(k3))
            using (MySqlDataAdapter da = new MySqlDataAdapter(sSql, c))
                da.Fill(t);
            return t;
        }

        private static MySqlConnection Open(bool k3)
        {
            Start();
            MySqlConnection c = new MySqlConnection(ConfigurationManager.AppSettings[k3 ? "ConnectionStringK3" : "ConnectionString"]);
            c.Open();
            return c;
        }

        private static string WithDatabase(string sConnectionString, string sDatabase)
        {
            MySqlConnectionStringBuilder b = new MySqlConnectionStringBuilder(sConnectionString);
            b.Database = sDatabase;
            b.Port = uint.Parse(Port);
            return b.ConnectionString;
        }

        private static void Run(string sFile, string sArgs)
        {
            ProcessStartInfo p = new ProcessStartInfo(sFile, sArgs) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
            p.EnvironmentVariables["WORKM_DB_PORT"] = Port;
            p.EnvironmentVariables["WORKM_DB_DIR"] = Path.Combine(Root, ".db-test");
            using (Process oProc = Process.Start(p))
            {
                string sOut = oProc.StandardOutput.ReadToEnd() + oProc.StandardError.ReadToEnd();
                oProc.WaitForExit();
                if (oProc.ExitCode != 0) throw new Exception(sFile + " " + sArgs + " failed: " + sOut);
            }
        }
    }
}
