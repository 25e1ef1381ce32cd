using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WelreNex.Tests.Helpers
{
    /// <summary>
    /// Runs a program's main form on an STA thread, plays a script on it once it is shown, and
    /// answers the dialogs that open meanwhile as a user would, noting what each one said.
    /// </summary>
    internal sealed class UiSession
    {
        /// <summary>Title and text of each dialog answered, in order.</summary>
        public readonly List<string> Dialogs = new List<string>();

        /// <summary>Decides how a dialog is answered; by default OK for a message and Cancel for others.</summary>
        public Func<Form, DialogResult> Answer = form => IsMessageBox(form) ? DialogResult.OK : DialogResult.Cancel;

        /// <summary>Work done in the dialogs that are not messages, one step per dialog shown, in order.</summary>
        public readonly Queue<Action<Form>> Steps = new Queue<Action<Form>>();

        public static UiSession Run(Func<Form> createMainForm, Action<Form, UiSession> script, UiSession session = null)
        {
            session = session ?? new UiSession();
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    // Users run with a Czech culture.
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("cs-CZ");
                    Form main = createMainForm();
                    var timer = new System.Windows.Forms.Timer { Interval = 250 };
                    timer.Tick += (s, e) => session.AnswerOpenDialog(main);
                    timer.Start();
                    if (script != null)
                    {
                        main.Shown += (s, e) => main.BeginInvoke(new Action(() =>
                        {
                            try { script(main, session); }
                            catch (Exception ex) { error = ex; }
                            main.Close();
                        }));
                    }
                    Application.Run(main);
                    timer.Dispose();
                }
                catch (Exception ex)
                {
                    error = error ?? ex;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(90000), "the window did not close");
            if (error != null) throw new Exception("UI script failed", error);
            return session;
        }

        /// <summary>
        /// Answers the newest open dialog: a queued step for one that is not a message, else Answer.
        /// </summary>
        private void AnswerOpenDialog(Form main)
        {
            Form dialog = null;
            foreach (Form form in Application.OpenForms)
            {
                if (form != main && form.Visible && form.Modal) dialog = form;
            }
            if (dialog == null) return;

            Dialogs.Add(dialog.Text + ": " + Field(dialog, "msgbox_text"));
            if (!IsMessageBox(dialog) && Steps.Count > 0)
            {
                Action<Form> step = Steps.Dequeue();
                dialog.BeginInvoke(new Action(() => step(dialog)));
                return;
            }
            dialog.DialogResult = Answer(dialog);
        }

        public static bool IsMessageBox(Form form) => form.GetType().Name == "MessageBoxForm";

        public static object Field(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null) return field.GetValue(owner);
            }
            return null;
        }

        public static T Field<T>(object owner, string name) => (T)Field(owner, name);

        /// <summary>Calls a private event handler of a form, as a click on its control does.</summary>
        public static void Invoke(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(owner, new object[] { owner, EventArgs.Empty });
        }
    }
}
