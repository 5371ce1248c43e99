// Stand-in for the ESBasic library: runs a callback on a control's UI thread.
using System;
using System.Windows.Forms;

namespace ESBasic.Helpers
{
    /// <summary>
    /// Runs callbacks on the thread that owns the control: directly when already there, else
    /// queued with BeginInvoke. Once the control is gone the callback is dropped.
    /// </summary>
    public class UiSafeInvoker
    {
        private readonly Control control;

        public UiSafeInvoker(Control control)
        {
            this.control = control;
        }

        public void ActionOnUI(CbGeneric method)
        {
            this.Run(method, new object[0]);
        }

        public void ActionOnUI<T1, T2>(CbGeneric<T1, T2> method, T1 obj1, T2 obj2)
        {
            this.Run(method, new object[] { obj1, obj2 });
        }

        public void ActionOnUI<T1, T2, T3, T4>(CbGeneric<T1, T2, T3, T4> method, T1 obj1, T2 obj2, T3 obj3, T4 obj4)
        {
            this.Run(method, new object[] { obj1, obj2, obj3, obj4 });
        }

        private void Run(Delegate method, object[] args)
        {
            if (method == null || this.control.IsDisposed) return;
            if (!this.control.InvokeRequired)
            {
                method.DynamicInvoke(args);
                return;
            }
            try
            {
                this.control.BeginInvoke(method, args);
            }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
        }
    }
}
