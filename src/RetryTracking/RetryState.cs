using System;

namespace RetryTracking
{
    internal class RetryState
    {
        public object Context;
        public DateTime CreatedAt;
        public int Attempts;
        public int Offset;

        /// <summary>
        /// Context ends up holding the call id; CreatedAt uses local time.
        /// </summary>
        public RetryState(string strCallId)
        {
            this.Context = "";
            this.CreatedAt = DateTime.Now;
            this.Attempts = 0;
            this.Offset = 0;
            this.Context = strCallId;
        }
    }
}
