// Test harness: driving screens.
// Message boxes and modal dialogs are answered by a WinForms timer on the test's thread that finds the
// open modal form in Application.OpenForms (under Mono a MessageBox is a MessageBoxForm) and hands it to
// the next answer queued; a modal form with no answer queued is closed with Cancel. The text of every
// modal form so closed (the message of a message box, else the form's caption) is kept in Ui.Told.
// Ui.Call runs a screen's (private) method by name; with no arguments given, an event handler gets
// (null, EventArgs.Empty); an exception thrown by a queued answer is thrown again when Ui.Call returns.
// Ui.Get and Ui.Set read and write a (private) field or property by name.
// An exception that escapes a screen's event handler (which would make WinForms leave its message loop)
// is kept and thrown again by the next Ui.Call or Ui.ThrowIfFailed.
//   Ui.Get<TextBox>(oForm, "txtHRemark").Text = "x";  Ui.Set(oForm, "sBillNo", "A1");
//   Ui.Answer(DialogResult.Yes);                  // the next modal: a "really delete?" box, say
//   Ui.OnModal(f => { Ui.Get<TextBox>(f, "txtHBillNo").Text = "A1"; f.DialogResult = DialogResult.OK; });
//   Ui.Call(oForm, "bc_Click");
//   Assert.Contains("保存成功", Ui.Told.Last());
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace WorkM.Tests
{
    public static class Ui
    {
        public static readonly List<string> Told = new List<string>();
        private static readonly Queue<Action<Form>> Answers = new Queue<Action<Form>>();
        private static readonly HashSet<Form> Answered = new HashSet<Form>();
        [ThreadStatic] private static Timer oTimer;
        private static Exception oFailed;
        private const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;

        /// <summary>Starts the answering timer on this thread (Call and Answer do it too).</summary>
        public static void Watch()
        {
            if (oTimer != null) return;
            Application.ThreadException += (s, e) => oFailed = oFailed ?? e.Exception;
            oTimer = new Timer { Interval = 50 };
            oTimer.Tick += (s, e) => AnswerOpenModal();
            oTimer.Start();
        }

        /// <summary>Forgets answers a test queued and didn't use (each test class starts with none).</summary>
        public static void Reset()
        {
            Answers.Clear();
            oFailed = null;
        }

        public static void Answer(params DialogResult[] results)
        {
            foreach (DialogResult r in results) OnModal(f => f.DialogResult = r);
        }

        /// <summary>Queues an action for the next modal form; it must close the form (set DialogResult).</summary>
        public static void OnModal(Action<Form> act)
        {
            Watch();
            Answers.Enqueue(act);
        }

        private static void AnswerOpenModal()
        {
            // a form is answered once each time it is shown: hiding it makes it answerable again
            Form oModal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !Answered.Contains(f));
            if (oModal == null) return;
            Answered.Add(oModal);
            oModal.VisibleChanged -= Hidden;
            oModal.VisibleChanged += Hidden;
            FieldInfo oText = oModal.GetType().GetField("msgbox_text", All);
            Told.Add(oText != null ? (string)oText.GetValue(oModal) : oModal.Text);
            try
            {
                if (Answers.Count > 0) Answers.Dequeue()(oModal);
                else oModal.DialogResult = DialogResult.Cancel;
            }
            catch (Exception e)
            {
                oFailed = e;
                oModal.DialogResult = DialogResult.Cancel;
            }
        }

        private static void Hidden(object sender, EventArgs e)
        {
            if (!((Form)sender).Visible) Answered.Remove((Form)sender);
        }

        public static object Call(object o, string sMethod, params object[] args)
        {
            Watch();
            MethodInfo m = Members(o.GetType()).OfType<MethodInfo>()
                .First(x => x.Name == sMethod && (args.Length == 0 || x.GetParameters().Length == args.Length));
            if (args.Length == 0)
                args = m.GetParameters().Select(p => p.ParameterType.IsAssignableFrom(typeof(EventArgs)) ? (object)EventArgs.Empty : null).ToArray();
            object oResult = null;
            try
            {
                oResult = m.Invoke(o, args);
            }
            catch (TargetInvocationException e)
            {
                oFailed = oFailed ?? e.InnerException;
            }
            ThrowIfFailed();
            return oResult;
        }

        public static void ThrowIfFailed()
        {
            Exception oError = oFailed;
            oFailed = null;
            if (oError != null) ExceptionDispatchInfo.Capture(oError).Throw();
        }

        public static T Get<T>(object o, string sName)
        {
            MemberInfo m = Member(o, sName);
            return (T)(m is FieldInfo ? ((FieldInfo)m).GetValue(o) : ((PropertyInfo)m).GetValue(o));
        }

        public static void Set(object o, string sName, object value)
        {
            MemberInfo m = Member(o, sName);
            if (m is FieldInfo) ((FieldInfo)m).SetValue(o, value);
            else ((PropertyInfo)m).SetValue(o, value);
        }

        private static MemberInfo Member(object o, string sName)
        {
            return Members(o.GetType()).First(x => x.Name == sName && (x is FieldInfo || x is PropertyInfo));
        }

        private static IEnumerable<MemberInfo> Members(Type t)
        {
            for (; t != null; t = t.BaseType)
                foreach (MemberInfo m in t.GetMembers(All)) yield return m;
        }
    }
}
