using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VeldeLia;
using MicTaskForms;
using Bootstrap5;

namespace FormLayout
{
    internal partial class FormLayoutManager
    {
        #region 单例操作
        private static object _instance; 
        private List<Form> _forms;

        public static FormLayoutManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new FormLayoutManager();
            }
            return (FormLayoutManager)_instance;
        }
        #endregion

        #region 原本的业务代码
        public void TrackForm(Form a)
        {
            // A form that is already tracked is ignored, so its handler is never attached twice.
            if (_forms.Contains(a))
                return;

            AddFormClosedHandler(a, new FormClosedEventHandler(OnFormClosed));

            _forms.Add(a);

            // Positions are set before Show, so the form first appears at its stacked place.
            ArrangeForms();

            ShowControl(a);
        }

        public void RequestClose(Form a)
        {
            CloseWindow(a);
        }

        /// <summary>
        /// Iterates over a copy because each Close raises FormClosed, and OnFormClosed removes that
        /// form from _forms while the loop is running.
        /// </summary>
        public void CloseFormsForTask(LongPayTouchPacket a)
        {
            List<Form> forms = new List<Form>(_forms);
            LongPayTouchForm b;
            for (int c = 0; c < GetOpenFormCount(forms); c++)
            {
                b = forms[c] as LongPayTouchForm;

                if (b == null)
                {
                    continue;
                }

                if (GetItemKey(b) == null)
                {
                    continue;
                }

                // Only forms whose packet has the same TaskID as the given packet are closed.
                // Forms of other types, or with no packet, are left open.
                if (GetTaskId(GetItemKey(b)) != GetTaskId(a))
                {
                    continue;
                }

                CloseWindow(b);
            }
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            Form f = sender as Form;

            if (f == null)
            {
                return;
            }

            // A new delegate with the same target and method matches the one added in TrackForm,
            // so this unsubscribes it.
            RemoveFormClosedHandler(f, new FormClosedEventHandler(OnFormClosed));
            _forms.Remove(f);
        }

        /// <summary>
        /// Stacks forms upward from the lower right of the primary work area. Every column starts
        /// at the first form's size. With a 1920x1040 area and 300x200 forms, the forms go at y =
        /// 840, 640, 440, 240, 40, and the sixth starts a new column at x = 1320.
        /// </summary>
        private void ArrangeForms()
        {
            int horizontalOffset, verticalOffset, i;
            Rectangle scrWorkArea, scrArea, nextColumnArea;

            if (GetOpenFormCount(_forms) <= 0)
            {
                return;
            }

            scrWorkArea = GetWorkingArea(GetPrimaryScreen());
            horizontalOffset = scrWorkArea.Width - GetControlWidth(_forms[0]);

            scrArea = GetWorkingArea(GetPrimaryScreen());
            verticalOffset = scrArea.Height - GetControlHeight(_forms[0]);

            for (i = 0; i < GetOpenFormCount(_forms); i++)
            {
                var form = _forms[i];

                SetFormLocation(form, new Point(horizontalOffset, verticalOffset));

                verticalOffset -= GetControlHeight(form);

                // A new column starts once the next top edge would be at or above 0, so no form is
                // placed at y = 0 or higher.
                if (verticalOffset <= 0)
                {
                    horizontalOffset -= GetControlWidth(form);
                    nextColumnArea = GetWorkingArea(GetPrimaryScreen());
                    verticalOffset = nextColumnArea.Height - GetControlHeight(_forms[0]);
                }
            }
        }
        #endregion

        partial void RegisterInstance(FormLayoutManager instance);

        public FormLayoutManager()
        {
            RunBootstrap();
            _forms = new List<Form>();
            RegisterInstance(this);
        }

        internal static void AddFormClosedHandler(object form, object handler)
        {
            ((Form)form).FormClosed += (FormClosedEventHandler)handler;
        }

        internal static void ShowControl(object control)
        {
            ((Control)control).Show();
        }

        internal static void CloseWindow(object form)
        {
            ((Form)form).Close();
        }

        internal static object GetItemKey(object form)
        {
            return ((LongPayTouchForm)form).GetPacket();
        }

        internal static long GetTaskId(object packet)
        {
            return ((LongPayTouchPacket)packet).TaskID;
        }

        internal static int GetOpenFormCount(object forms)
        {
            return ((List<Form>)forms).Count;
        }

        internal static void RemoveFormClosedHandler(object form, object handler)
        {
            ((Form)form).FormClosed -= (FormClosedEventHandler)handler;
        }

        internal static object GetPrimaryScreen()
        {
            return Screen.PrimaryScreen;
        }

        internal static Rectangle GetWorkingArea(object screen)
        {
            return ((Screen)screen).WorkingArea;
        }

        internal static int GetControlWidth(object control)
        {
            return ((Control)control).Width;
        }

        internal static int GetControlHeight(object control)
        {
            return ((Control)control).Height;
        }

        internal static void SetFormLocation(object form, Point location)
        {
            ((Form)form).Location = location;
        }

        internal static void RunBootstrap()
        {
            StartupHelper.Run2();
        }
    }
}
