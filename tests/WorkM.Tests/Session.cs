// Test harness: the session, as the program's start makes it. (Needs WorkM: compiled once src/ builds.)
// Session.Start() readies the test databases (Db.Start) and calls Program.StartSession(), which reads the
// appSettings (CurUserName, the connection strings) as WorkM.exe does; Session.Open<T>() then opens a
// screen as the main window does, with message boxes answered (see Ui).
//   public class Sc_ICMOBillTests : IClassFixture<FreshDb>
//   {
//       [Fact] public void SavesABill()
//       {
//           Db.Exec("insert into Gy_Material (HItemID,HNumber,HName) values (1,'M1','Bolt')");
//           Sc_ICMOBill oForm = Session.Open<Sc_ICMOBill>();
//           Ui.Get<TextBox>(oForm, "txtHBillNo").Text = "ICMO-1";
//           Ui.Call(oForm, "bc_Click");
//           Assert.Equal(1L, Convert.ToInt64(Db.Scalar("select count(*) from Sc_ICMOBillMain")));
//       }
//   }
using System.Windows.Forms;

namespace WorkM.Tests
{
    public static class Session
    {
        public static void Start()
        {
            Db.Start();
            Program.StartSession();
        }

        public static T Open<T>() where T : Form
        {
            Start();
            Ui.Watch();
            return (T)Program.OpenScreen(typeof(T));
        }
    }
}
