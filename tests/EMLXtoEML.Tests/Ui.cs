using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EMLXtoEML.Tests
{
    // Drives the program's forms as a user does, answering each dialog that opens.
    internal static class Ui
    {
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        public static Form1 Open()
        {
            var form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        // Pumps this thread's messages until done() holds; fails after 30 seconds.
        public static void WaitFor(Func<bool> done)
        {
            DateTime deadline = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < deadline, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // Runs start and hands each form that opens meanwhile, in turn, to the next answer, on the
        // form's own thread; returns once every answer has run.
        public static void Answer(Action start, params Action<Form>[] answers)
        {
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            int next = 0, done = 0;
            Exception failure = null;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !seen.Contains(f));
                if (form == null || next == answers.Length)
                {
                    return;
                }
                seen.Add(form);
                Action<Form> answer = answers[next++];
                form.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        answer(form);
                    }
                    catch (Exception e)
                    {
                        failure = e;
                        form.DialogResult = DialogResult.Cancel;
                    }
                    done++;
                });
            };
            timer.Start();
            try
            {
                start();
                WaitFor(() => done == answers.Length);
                if (failure != null)
                {
                    throw failure;
                }
            }
            finally
            {
                timer.Dispose();
            }
        }

        public static Button Button(Form1 form, string name)
        {
            return (Button)form.Controls.Find(name, true)[0];
        }

        public static void Click(Form1 form, string button, params Action<Form>[] answers)
        {
            Answer(Button(form, button).PerformClick, answers);
        }

        // Answers a message box with result, first handing its text to read.
        public static Action<Form> Reply(DialogResult result, Action<string> read = null)
        {
            return box =>
            {
                if (read != null)
                {
                    read(Field<string>(box, "msgbox_text"));
                }
                box.DialogResult = result;
            };
        }

        // Presses the OK of a file or folder dialog.
        public static void Accept(Form dialog)
        {
            dialog.AcceptButton.PerformClick();
        }

        public static Action<Form> Press(string button)
        {
            return form => Field<Button>(form, button).PerformClick();
        }
    }
}
