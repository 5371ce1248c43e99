using System.Windows.Forms;
using ESBasic;



namespace ESPlus.Application
{
    public class UIResultHandler
    {
        private Control parentControl;
        private ResultHandler handlerOnUI;


        public UIResultHandler(Control theUI, ResultHandler handlerOnUI)
        {
            this.parentControl = theUI;
            this.handlerOnUI = handlerOnUI;
        }


        /// <summary>
        /// 创建一个ResultHandler处理和回调过程在theUI线程中的ResultHandler
        /// </summary>
        /// <returns></returns>
        public ResultHandler Create()
        {
            return new ResultHandler(this.RetOperationCompleted);
        }

        private void RetOperationCompleted(bool succeed, object returnObject)
        {
            // Off the UI thread, this method is queued to run again on the control's thread, where
            // the handler is then called.
            if (this.parentControl.InvokeRequired)
            {
                // BeginInvoke returns without waiting for the handler.
                this.parentControl.BeginInvoke(new CbGeneric<bool, object>(this.RetOperationCompleted), new object[] { succeed, returnObject });
                return;
            }

            handlerOnUI(succeed, returnObject);
        }
    }
}
