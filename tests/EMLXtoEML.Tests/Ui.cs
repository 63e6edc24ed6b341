using System;
using System.Collections.Generic;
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

        // Waits until done() holds, pumping no messages: the program's own threads change the window's
        // controls unsynchronized, and under Mono a paint on this thread at the same time can fail and
        // close the window. Fails after 30 seconds.
        public static void WaitFor(Func<bool> done)
        {
            DateTime deadline = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < deadline, "timed out");
                Thread.Sleep(20);
            }
        }

        // Runs start and hands each form that opens meanwhile, in turn, to the next answer, on the
        // form's own thread; returns once every answer has run and the other threads they ran on ended.
        public static void Answer(Action start, params Action<Form>[] answers)
        {
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var threads = new HashSet<Thread>();
            int next = 0, done = 0;
            Exception failure = null;
            TimerCallback tick = delegate
            {
                lock (seen)
                {
                    Form form;
                    lock (Application.OpenForms)
                    {
                        form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !seen.Contains(f));
                    }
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
                        lock (threads)
                        {
                            threads.Add(Thread.CurrentThread);
                            done++;
                        }
                    });
                }
            };
            using (new System.Threading.Timer(tick, null, 100, 100))
            {
                start();
                WaitFor(() => { lock (threads) { return done == answers.Length; } });
            }
            threads.Remove(Thread.CurrentThread);
            Assert.All(threads, thread => Assert.True(thread.Join(30000), "thread still running"));
            if (failure != null)
            {
                throw failure;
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
