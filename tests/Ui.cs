using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms wants one UI thread: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WinStart.Tests
{
    /// <summary>Helpers that drive the program's forms as a user would.</summary>
    internal static class Ui
    {
        /// <summary>
        /// Runs the action while a timer answers each message box it opens by clicking the button
        /// captioned answer (else closing it), and returns the texts of those message boxes.
        /// </summary>
        public static List<string> AnswerMessageBoxes(Action action, string answer = "OK")
        {
            List<string> texts = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && answered.Add(f)).ToList())
                    {
                        FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        texts.Add(text == null ? box.Text : (string)text.GetValue(box));
                        Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == answer);
                        if (button != null)
                        {
                            button.PerformClick();
                        }
                        else
                        {
                            box.Close();
                        }
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>
        /// Runs open, which shows a modal form of type T, and drives that form with drive once it
        /// is shown; message boxes on the way are answered OK. Returns their texts.
        /// </summary>
        public static List<string> Drive<T>(Action open, Action<T> drive) where T : Form
        {
            HashSet<Form> driven = new HashSet<Form>();
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (T form in Application.OpenForms.OfType<T>().Where(f => f.Visible && driven.Add(f)).ToList())
                    {
                        drive(form);
                    }
                };
                timer.Start();
                List<string> texts = AnswerMessageBoxes(open);
                foreach (Form form in driven)
                {
                    form.Dispose();
                }
                return texts;
            }
        }

        /// <summary>
        /// The clipboard text once it holds expected (X hands it over asynchronously), else what it
        /// holds after two seconds.
        /// </summary>
        public static string ClipboardText(string expected)
        {
            string text = Clipboard.GetText();
            for (int wait = 0; wait < 20 && !text.Contains(expected); wait++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
                text = Clipboard.GetText();
            }
            return text;
        }

        /// <summary>Every control on the form, nested ones included.</summary>
        public static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>The control of that name on the form.</summary>
        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Calls a private member of the program, as its own event wiring does.</summary>
        public static object Call(object target, string method, params object[] arguments)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).Invoke(target, arguments);
        }
    }
}
