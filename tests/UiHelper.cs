/*
 * Lets form tests run UI code synchronously and still get past modal message boxes. Run starts a
 * 30 ms Windows Forms timer whose ticks fire inside the modal loop a box opens. Each tick reads
 * the box text and presses the button for the wanted answer. The other helpers build on Run or
 * reach controls and private fields by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Pep3IepSystem.Tests
{
    /// <summary>Drives the real forms under Xvfb: finds controls, clicks, and answers the message boxes they show.</summary>
    public static class Ui
    {
        /// <summary>Runs an action; every message box it opens is answered (Yes/OK) and its text returned.</summary>
        public static List<string> Run(Action action, DialogResult answer = DialogResult.Yes)
        {
            var messages = new List<string>();
            var timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                // Boxes are matched by type name. The list is copied first because clicking closes
                // a box and changes OpenForms during the loop.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    // The message is the first non-empty private string field that differs from
                    // the caption. When none is found, the caption is recorded instead.
                    var text = box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                        .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(box) as string)
                        .FirstOrDefault(v => !string.IsNullOrEmpty(v) && v != box.Text);
                    messages.Add(text ?? box.Text);
                    var buttons = Controls(box).OfType<Button>().ToList();
                    // A button is matched by DialogResult or by its text without the & mnemonic.
                    // Failing both, the first button is pressed, and a box with no buttons is
                    // closed.
                    var button = buttons.FirstOrDefault(b => b.DialogResult == answer || b.Text.Replace("&", "") == answer.ToString())
                                 ?? buttons.FirstOrDefault();
                    if (button != null) button.PerformClick();
                    else box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
                // DoEvents gives pending messages, such as a queued tick, one more turn before the
                // timer stops.
                Application.DoEvents();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return messages;
        }

        public static IEnumerable<Control> Controls(Control root)
        {
            // Depth-first walk, each control before its children.
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (var inner in Controls(c)) yield return inner;
            }
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            // Searches all descendants; Single throws when the name matches no control or several.
            return (T)root.Controls.Find(name, true).Single();
        }

        public static T Field<T>(object owner, string name)
        {
            // Only fields declared on the object's own runtime type are found; a missing name
            // leaves GetField null and this line throws.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static List<string> Click(Control root, string buttonName, DialogResult answer = DialogResult.Yes)
        {
            return Run(() => Find<Button>(root, buttonName).PerformClick(), answer);
        }

        public static T Shown<T>(T form) where T : Form
        {
            form.Show();
            // Handles the messages Show queued, so the form is laid out before controls are read.
            Application.DoEvents();
            return form;
        }

        /// <summary>The values of one column of a grid, as text.</summary>
        public static List<string> Column(DataGridView grid, string column)
        {
            // Convert.ToString turns a null cell value into an empty string.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        }
    }
}
