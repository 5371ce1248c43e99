using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;

namespace TaskGrabber
{
    class FormManager2
    {
        private static FormManager2 instance;
        private List<Form> forms;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static FormManager2 GetInstance()
        {
            if (instance == null)
            {
                instance = new FormManager2();
            }
            return instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FormManager2()
        {
            // Initialize runs before the form list is created.
            Initialize();
            this.forms = new List<Form>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ApplyGrabTask()
        {
            TaskGrab.Ui.GrabTaskForm form = new TaskGrab.Ui.GrabTaskForm();

            VeldeLia.GrabTaskPacket packet = new VeldeLia.GrabTaskPacket();

            packet.TBAccount = new VeldeLia.TBAccount();
            packet.TBAccount.Account = Resources3.StringTable.GetString(25746);
            packet.TBAccount.AccountLevel = VeldeLia.TBAccountLevel.Three;
            packet.TBAccount.DayTasks = 1;
            packet.TBAccount.WeekTasks = 1;
            packet.TBAccount.MonthTask = 7;
            packet.Manyidu = 100;
            packet.State = VeldeLia.GrabTaskState.Request;
            form.SetCurrentTaskPacket(packet);

            TrackForm(form);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TrackForm(Form a)
        {
            // A form that is already tracked is ignored, so a repeat call doesn't subscribe twice
            // or show the form again.
            if (this.forms.Contains(a)) { }
            else
            {
                a.FormClosed += OnFormClosed;
                this.forms.Add(a);
                // The new form is last in the list, so it gets the highest free slot.
                ArrangeForms();
                a.Show();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DismissForm(Form a)
        {
            // Closing raises FormClosed, which drops the form from tracking.
            a.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseFormsForGrabTask(VeldeLia.GrabTaskPacket a)
        {
            try
            {
                // Any exception ends the loop early without telling the caller.
                for (int i = this.forms.Count - 1; i >= 0; i--)
                {
                    var c = this.forms[i] as TaskGrab.Ui.GrabTaskForm;
                    if (c == null)
                    {
                        continue;
                    }
                    var p = c.GetCurrentTaskPacket();
                    if (p == null)
                    {
                        continue;
                    }
                    // A form matches only when both the buyer ID and the seller ID are equal.
                    if (p.BuyerID == a.BuyerID && p.SelerID == a.SelerID)
                    {
                        c.Close();
                    }
                }
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CloseFormsForOtherTask(VeldeLia.GrabOtherTaskPacket a)
        {
            try
            {
                for (int i = this.forms.Count - 1; i >= 0; i--)
                {
                    var c = this.forms[i] as TaskGrab.Ui.GrabTaskForm;
                    if (c == null)
                    {
                        continue;
                    }
                    var p = c.GetCurrentOtherPacket();
                    if (p == null)
                    {
                        continue;
                    }
                    if (p.BuyerID == a.BuyerID && p.SelerID == a.SelerID)
                    {
                        c.Close();
                    }
                }
            }
            catch
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnFormClosed(object a, FormClosedEventArgs b)
        {
            try
            {
                var aaa = a as Form;
                if (aaa != null)
                {
                    aaa.FormClosed -= OnFormClosed;
                    // The list keeps only open forms. The remaining forms are not rearranged when
                    // one closes.
                    this.forms.Remove(aaa);
                }
            }
            catch
            {

            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void ArrangeForms()
        {
            if (this.forms.Count == 0)
            {
                return;
            }

            Rectangle wa = Screen.PrimaryScreen.WorkingArea;
            // The column origin comes from the first form's size, and every later form is placed
            // from it.
            int ax = wa.Width - this.forms[0].Width;
            int by = Screen.PrimaryScreen.WorkingArea.Height - this.forms[0].Height;

            for (int i = 0; i < this.forms.Count; i++)
            {
                Form a = this.forms[i];
                a.Location = new Point(ax, by);
                by -= a.Height;
                // When the next slot would reach the top of the work area, start a new column one
                // form-width to the left and go back to the bottom. For example, with an area 1080
                // high and forms 200 high, the forms sit at y = 880, 680, 480, 280 and 80, so five
                // fit in each column.
                if (by <= 0)
                {
                    ax -= a.Width;
                    by = Screen.PrimaryScreen.WorkingArea.Height - this.forms[0].Height;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
            Bootstrap5.StartupHelper.Run2();
        }
    }
}
