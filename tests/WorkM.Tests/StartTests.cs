/*
 * Checks that the main window lists every screen returned by Program.Screens, in that order, and
 * then opens each one. The type names appear in the list's second column. The first column shows
 * each screen's ModCaption. Each screen is opened with only its own row selected, and after the
 * pending messages are processed it must be visible and present in Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WorkM.Tests
{
    /// <summary>The start: its main window lists the screens in the build and opens each of them.</summary>
    public class StartTests : IClassFixture<FreshDb>
    {
        [Fact]
        public void MainWindowListsTheScreensAndOpensTheChosenOne()
        {
            Session.Start();
            List<Type> oScreens = Program.Screens();
            Assert.NotEmpty(oScreens);
            Assert.Equal(Pub_Class.ClsPub.CurUserName, System.Configuration.ConfigurationManager.AppSettings["CurUserName"]);
            using (MainWindow oMain = new MainWindow())
            {
                oMain.Show();
                ListViewItem[] oItems = oMain.lvScreens.Items.Cast<ListViewItem>().ToArray();
                // Compares the two sequences item by item, so the rows must be in the same order
                // as the list from Program.Screens, and neither side may have extra entries.
                Assert.Equal(oScreens.Select(t => t.Name), oItems.Select(i => i.SubItems[1].Text));
                Type tLast = oScreens.Last();
                // Only the last screen's caption is checked here; the form is created directly and
                // disposed without being shown.
                using (Form oNew = (Form)Activator.CreateInstance(tLast))
                    Assert.Equal(Ui.Get<string>(oNew, "ModCaption"), oItems.Last().Text);

                Ui.Watch();
                for (int i = 0; i < oItems.Length; i++)
                {
                    // Clearing first leaves exactly one selected row, so OpenSelected opens the
                    // screen of row i rather than of a row left over from the previous pass.
                    oMain.lvScreens.SelectedItems.Clear();
                    oItems[i].Selected = true;
                    Form oScreen = oMain.OpenSelected();
                    // Processes the queued window messages so the new screen's load and shown
                    // handlers have run before the checks below.
                    Application.DoEvents();
                    Ui.ThrowIfFailed();
                    Assert.IsType(oScreens[i], oScreen);
                    Assert.True(oScreen.Visible, oScreens[i].Name);
                    Assert.Contains(oScreen, Application.OpenForms.Cast<Form>());
                    oScreen.Close();
                }
            }
        }
    }
}
