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
            // Single throws if the name is missing or found twice, so a renamed or duplicated
            // control fails the test.
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Raise(Control control, string onEvent, EventArgs e)
        {
            // The On* raisers are protected. They are looked up by the exact type of e.
            control.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        // Hands each other window that opens while the action runs (a MessageBox, a file dialog) to answer, which closes it;
        // a window is answered from the second tick that sees it on, once it has settled.
        public static void Answering(Form form, Action<Form> answer, Action action)
        {
            var seen = new HashSet<Form>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList takes a copy, because answering closes forms and that changes
                    // OpenForms during the loop.
                    foreach (Form other in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                        if (!seen.Add(other))
                            answer(other);
                };
                timer.Start();
                // The timer ticks only while a message loop runs, for example the loop of a modal
                // dialog the action opens. An action that opens nothing returns before any tick.
                action();
            }
        }

        // Closes each MessageBox that opens while the action runs, and returns what they said.
        public static string[] Dismissing(Form form, Action action)
        {
            var said = new List<string>();
            Answering(form, box =>
            {
                // msgbox_text is a private field read by reflection. If the field is absent, ?.
                // records null.
                said.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box));
                box.Close();
            }, action);
            return said.ToArray();
        }
    }
}
