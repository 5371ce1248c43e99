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
        /// For the panels whose designer part is lost: each control held in a field is named after
        /// the field, and a button shows that name.
        /// </summary>
        protected void NameControlsByField()
        {
            foreach (System.Reflection.FieldInfo f in GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
            {
                Control c = f.GetValue(this) as Control;
                if (c == null) continue;
                c.Name = f.Name;
                if (c is ButtonBase) c.Text = f.Name;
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
