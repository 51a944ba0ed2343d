using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace WorkM
{
    /// <summary>
    /// The start: reads WorkM.exe.config, sets the session values the screens read, and lists the
    /// module's screens (every Form with a ModCaption) in a main window that opens the chosen one.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            StartSession();
            Application.Run(new MainWindow());
        }

        public static void StartSession()
        {
            Pub_Class.ClsPub.CurUserName = ConfigurationManager.AppSettings["CurUserName"];
            Pub_Class.ClsPub.AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            Pub_Class.ClsPub.Sub_GetCurPeriod();
        }

        /// <summary>The screens in the build: every Form of this assembly that has a ModCaption.</summary>
        public static List<Type> Screens()
        {
            return typeof(Program).Assembly.GetTypes()
                .Where(t => typeof(Form).IsAssignableFrom(t) && !t.IsAbstract && ModCaptionField(t) != null)
                .OrderBy(t => t.Name).ToList();
        }

        public static FieldInfo ModCaptionField(Type t)
        {
            return t.GetField("ModCaption", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
        }

        public static Form OpenScreen(Type t)
        {
            Form oForm = (Form)Activator.CreateInstance(t);
            oForm.Show();
            return oForm;
        }
    }

    public class MainWindow : Form
    {
        public ListView lvScreens = new ListView();

        public MainWindow()
        {
            Text = "WorkM";
            Width = 700;
            Height = 600;
            lvScreens.Dock = DockStyle.Fill;
            lvScreens.View = View.Details;
            lvScreens.FullRowSelect = true;
            lvScreens.Columns.Add("ModCaption", 300);
            lvScreens.Columns.Add("Class", 300);
            foreach (Type t in Program.Screens())
            {
                ListViewItem oItem = new ListViewItem(new string[] { CaptionOf(t), t.Name });
                oItem.Tag = t;
                lvScreens.Items.Add(oItem);
            }
            lvScreens.ItemActivate += (s, e) => OpenSelected();
            Controls.Add(lvScreens);
        }

        /// <summary>
        /// The caption a screen declares: a constant, or the text its constructor stores in ModCaption
        /// (read from the constructor's code, ldstr then stfld, so no screen is made to list it).
        /// </summary>
        public static string CaptionOf(Type t)
        {
            FieldInfo oField = Program.ModCaptionField(t);
            if (oField.IsLiteral) return (string)oField.GetRawConstantValue();
            foreach (ConstructorInfo oCtor in t.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                byte[] il = oCtor.GetMethodBody().GetILAsByteArray();
                for (int i = 0; i + 10 <= il.Length; i++)
                {
                    if (il[i] != 0x72 || il[i + 5] != 0x7D) continue;
                    try
                    {
                        if (t.Module.ResolveField(BitConverter.ToInt32(il, i + 6)) == oField)
                            return t.Module.ResolveString(BitConverter.ToInt32(il, i + 1));
                    }
                    catch (ArgumentException)
                    {
                        // the two bytes were inside another instruction's operand
                    }
                }
            }
            return "";
        }

        public Form OpenSelected()
        {
            if (lvScreens.SelectedItems.Count == 0) return null;
            return Program.OpenScreen((Type)lvScreens.SelectedItems[0].Tag);
        }
    }
}
