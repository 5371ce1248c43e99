using System;
using System.Windows.Forms;

namespace VeldeLia.Models
{
    public class AsyncParam
    {
        
        private Action<AsyncParam, Object> m_Complate;
        private Object m_State;

        public AsyncParam(Action<AsyncParam, Object> complate, Object state)
        {
            this.m_Complate = complate;
            this.m_State = state;
        }

        /// <summary>
        /// Passes this object and the result to the completion action. With no action given, the
        /// result is dropped.
        /// </summary>
        public void FireComplete(Object result)
        {
            if (this.m_Complate != null)
            {
                this.m_Complate(this, result);
            }
        }
        public Object State { get { return this.m_State; } }
    }
}
