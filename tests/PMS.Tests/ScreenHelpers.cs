using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PMS.Tests
{
    /// <summary>
    /// Test helpers for the configuration screens: reach a control of a form, and answer the
    /// modal dialogs a screen opens (code dialog, message boxes) from a timer of the UI thread.
    /// </summary>
    public static class ScreenHelpers
    {
        public static T Ctl<T>(object form, string name)
        {
            Type type = form.GetType();
            FieldInfo field = null;
            for (; field == null && type != null; type = type.BaseType)
                field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            return (T)field.GetValue(form);
        }

        public static object Call(object form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Runs action while a timer hands each modal window to answer, once, until answer takes
        /// it (returns true) or fails; gives the captions and texts of the windows taken.
        /// </summary>
        public static List<string> Answer(Action action, Func<Form, bool> answer)
        {
            var taken = new List<string>();
            var done = new HashSet<Form>();
            DateTime end = DateTime.Now.AddSeconds(30);
            System.Runtime.ExceptionServices.ExceptionDispatchInfo error = null;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (!f.Modal || done.Contains(f) || !ScreenHelpers.Settled(f))
                            continue;
                        string text = f.Text + "|" + (f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) ?? "");
                        bool take;
                        try
                        {
                            take = answer(f);
                        }
                        catch (Exception ex)
                        {
                            // A window whose answer fails is closed; the failure is raised once
                            // the action is over.
                            error = System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex);
                            f.DialogResult = DialogResult.Cancel;
                            take = true;
                        }
                        if (!take && IsMessageBox(f))
                        {
                            // A message box the test did not take is closed too, and listed.
                            f.DialogResult = DialogResult.OK;
                            take = true;
                        }
                        else if (!take && DateTime.Now > end)
                        {
                            // A window still open after 30 s is closed and listed, so a job that
                            // hangs fails instead of stalling the run.
                            f.DialogResult = DialogResult.Cancel;
                            take = true;
                        }
                        if (take)
                        {
                            done.Add(f);
                            taken.Add(text);
                        }
                    }
                };
                timer.Start();
                action();
                timer.Stop();
            }
            error?.Throw();
            return taken;
        }

        public static bool IsMessageBox(Form f)
        {
            return f.GetType().Name == "MessageBoxForm";
        }

        private static readonly Dictionary<Form, DateTime> FirstSeen = new Dictionary<Form, DateTime>();

        /// <summary>
        /// Whether a modal window may be answered: Mono's file dialog lists its folder on a thread
        /// of its own and hands the list to its window, which must still be there, so a file
        /// dialog is answered once it has been open for a second; any other window at once.
        /// </summary>
        public static bool Settled(Form f)
        {
            if (FileDialogOf(f) == null)
                return true;
            if (!FirstSeen.TryGetValue(f, out DateTime first))
                FirstSeen[f] = first = DateTime.Now;
            return DateTime.Now - first > TimeSpan.FromSeconds(1);
        }

        /// <summary>
        /// The file dialog whose window f is (Mono's), or null.
        /// </summary>
        public static FileDialog FileDialogOf(Form f)
        {
            return f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as FileDialog;
        }

        /// <summary>
        /// Types path into the file name box of Mono's file dialog and presses its open/save button.
        /// </summary>
        public static void Choose(FileDialog dialog, string path)
        {
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = path;
            ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
        }

        /// <summary>
        /// Runs action while a timer types code into the unlock dialog and presses OK, and closes
        /// any other modal window but the progress bar; returns the captions of those it closed.
        /// </summary>
        public static List<string> AnswerDialogs(decimal code, Action action)
        {
            var closed = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    var forms = new List<Form>();
                    foreach (Form f in Application.OpenForms)
                        forms.Add(f);
                    foreach (Form f in forms)
                    {
                        var unlock = f as frmUnlock;
                        if (unlock != null)
                        {
                            unlock.numericUpDown1.Value = code;
                            unlock.DialogResult = DialogResult.OK;
                        }
                        else if (f.Modal && !(f is FormProgressBar) && Settled(f))
                        {
                            closed.Add(f.Text);
                            f.DialogResult = DialogResult.OK;
                        }
                    }
                };
                timer.Start();
                action();
                timer.Stop();
            }
            return closed;
        }
    }
}
