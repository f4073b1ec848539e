using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace almeFen.Tests
{
    /// <summary>Drives a form as a user would: its own handlers, and answers to the windows they open.</summary>
    static class Ui
    {
        const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Field<T>(object form, string name) => (T)form.GetType().GetField(name, Members).GetValue(form);

        public static void Call(object form, string handler, object sender, EventArgs e)
        {
            try { form.GetType().GetMethod(handler, Members).Invoke(form, new[] { sender, e }); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        public static void Enter(object form, string textBox, string text, string handler)
        {
            var box = Field<TextBox>(form, textBox);
            box.Text = text;
            var args = handler.EndsWith("PreviewKeyDown") ? (EventArgs)new PreviewKeyDownEventArgs(Keys.Enter) : new KeyEventArgs(Keys.Enter);
            Call(form, handler, box, args);
        }

        public static void Click(object form, string control, string handler) => Call(form, handler, Field<object>(form, control), EventArgs.Empty);

        /// <summary>
        /// Runs an action and answers each modal window it opens, in turn: a file dialog takes the
        /// next answer as its path, a message box the button named by it (OK once they run out).
        /// Returns the texts of the message boxes.
        /// </summary>
        public static List<string> Answering(Action action, params string[] answers)
        {
            var texts = new List<string>();
            var answered = new HashSet<Form>();
            var next = new Queue<string>(answers);
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                foreach (var window in Application.OpenForms.Cast<Form>().Where(f => f.Modal && answered.Add(f)).ToList())
                {
                    string answer = next.Count > 0 ? next.Dequeue() : "OK";
                    if (window.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add((string)window.GetType().GetField("msgbox_text", Members).GetValue(window));
                        var buttons = window.Controls.OfType<Button>().ToList();
                        (buttons.FirstOrDefault(b => b.Text == answer) ?? buttons[0]).PerformClick();
                    }
                    else
                    {
                        window.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = answer;
                        ((Button)window.AcceptButton).PerformClick();
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }
    }
}
