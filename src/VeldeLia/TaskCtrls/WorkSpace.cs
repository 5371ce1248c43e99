// The project's own base of the content panels (the pages shown inside the main window's work area).
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace VeldeLia.TaskCtrls
{
    public class WorkSpace : UserControl
    {
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// For the controls whose designer part is lost: each control held in a field of the owner is
        /// named after the field; labels, check boxes, buttons and pages show that name.
        /// </summary>
        internal static void NameAfterFields(Control owner)
        {
            foreach (System.Reflection.FieldInfo f in owner.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
            {
                Control c = f.GetValue(owner) as Control;
                if (c == null) continue;
                c.Name = f.Name;
                if (c is Label || c is ButtonBase || c is TabPage) c.Text = f.Name;
            }
        }

        /// <summary>
        /// For the task panels whose designer part is lost (App.Designer.ControlAccessors and its
        /// "other" sibling TaskBoard.TaskGridForm): the query row at the top, the read-only task grid
        /// below it with one column per name, and the step buttons in a row under the grid.
        /// </summary>
        protected void LayOutTaskPanel(Control[] queryRow, DataGridView grid, string[] columns, Button[] steps)
        {
            int x = 4;
            foreach (Control c in queryRow)
            {
                c.Location = new System.Drawing.Point(x, 6);
                c.Width = c is Button ? 90 : 140;
                this.Controls.Add(c);
                x += c.Width + 6;
            }

            grid.Location = new System.Drawing.Point(4, 40);
            grid.Size = new System.Drawing.Size(940, 380);
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            foreach (string name in columns)
            {
                grid.Columns.Add(name, name);
            }
            this.Controls.Add(grid);

            x = 4;
            foreach (Button b in steps)
            {
                b.Location = new System.Drawing.Point(x, 428);
                b.Size = new System.Drawing.Size(120, 28);
                b.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
                this.Controls.Add(b);
                x += 126;
            }
        }

        /// <summary>Brings the panel forward: its window and every tab page that holds it.</summary>
        public void ActivateForm()
        {
            try
            {
                Form father = this.ParentForm;
                if (father != null)
                {
                    father.Show();
                    // Off Windows there is no user32; the tab pages below are still brought forward.
                    try { SetForegroundWindow(father.Handle); } catch (DllNotFoundException) { } catch (EntryPointNotFoundException) { }
                }
                // Every tab page on the way up is selected, so the panel shows even inside nested
                // tab controls.
                Control c = this.Parent;
                while (c != null)
                {
                    if (c is TabPage)
                    {
                        TabControl tb = c.Parent as TabControl;
                        if (tb != null)
                        {
                            tb.SelectedTab = c as TabPage;
                        }
                    }
                    c = c.Parent;
                }
            }
            catch (Exception)
            {

            }
        }
    }
}
