/*
 * Calls a program's static Main through reflection on an STA thread. A WinForms timer, checked
 * every 300 ms, hands the first visible open form to the answer callback and then stops. The test
 * thread waits up to 60 seconds, and an exception raised on the program thread is thrown again on
 * the test thread.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WelreNex.Tests.Helpers
{
    /// <summary>
    /// Runs a program's Main on an STA thread in this process and answers its first dialog, as a
    /// user would, once the dialog is shown.
    /// </summary>
    internal static class InProcess
    {
        public static void RunMain(Type program, string[] args, Action<Form> answer)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    // A WinForms timer ticks through this thread's message loop, so it fires only
                    // while Main is pumping messages, for example inside a modal dialog.
                    var timer = new System.Windows.Forms.Timer { Interval = 300 };
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form form in Application.OpenForms)
                        {
                            if (!form.Visible) continue;
                            // The timer stops before answer runs, so one form is answered only
                            // once even if answering takes longer than a tick.
                            timer.Stop();
                            answer(form);
                            return;
                        }
                    };
                    timer.Start();
                    // NonPublic is included so that a private Main can be found too; an exception
                    // thrown by Main arrives wrapped in TargetInvocationException.
                    program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                        .Invoke(null, new object[] { args });
                    timer.Dispose();
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            // WinForms forms and dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000), "the program did not end");
            if (error != null) throw error;
        }

        /// <summary>
        /// Searches all nested controls and takes the first match; it throws when no control has
        /// that name or the type differs.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];
    }
}
