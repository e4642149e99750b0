using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FileTransfer.Tests
{
    // Reaches a window's controls and events as the running program does: by control name and through the control's own On* raisers.
    static class Ui
    {
        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            control.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        // Closes every other open window (a MessageBox) while the action runs, and returns the messages that they showed.
        public static string[] Dismissing(Form form, Action action)
        {
            var said = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form other in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        said.Add((string)other.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(other));
                        other.Close();
                    }
                };
                timer.Start();
                action();
            }
            return said.ToArray();
        }
    }
}
