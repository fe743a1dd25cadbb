using System;
using System.Windows.Forms;

namespace Pep3IepSystem
{
    /// <summary>
    /// The right-hand edit column of the list pages (children, evaluators, assessments): captioned
    /// fields one under another, then a row of buttons.
    /// </summary>
    internal class EditPanel : Panel
    {
        public EditPanel(int width)
        {
            Dock = DockStyle.Right;
            Width = width;
            NextTop = 10;
        }

        /// <summary>Where the next field goes.</summary>
        public int NextTop { get; private set; }

        public T Field<T>(string caption, T control) where T : Control
        {
            Controls.Add(new Label { Left = 10, Top = NextTop + 3, Width = 80, Text = caption });
            control.Left = 95;
            control.Top = NextTop;
            control.Width = Width - 110;
            Controls.Add(control);
            NextTop += 35;
            return control;
        }

        public void Space(int height)
        {
            NextTop += height;
        }

        /// <summary>A row of buttons below a gap.</summary>
        public void Buttons(params Button[] buttons)
        {
            NextTop += 30;
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].SetBounds(10 + i * 100, NextTop, 90, 30);
                Controls.Add(buttons[i]);
            }
        }

        public static Button Button(string text, string name, Action click, bool enabled = true)
        {
            var button = new Button { Text = text, Name = name, Enabled = enabled };
            button.Click += (s, e) => click();
            return button;
        }

        /// <summary>The read-only list of a page: whole rows, one at a time.</summary>
        public static DataGridView ListGrid(string name, Action selectionChanged)
        {
            var grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoGenerateColumns = true,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                Name = name
            };
            grid.SelectionChanged += (s, e) => selectionChanged();
            return grid;
        }
    }
}
