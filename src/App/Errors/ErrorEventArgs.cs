using System;

namespace App.Errors
{
    /// <summary>
    /// Message stays null when the single-argument constructor is used.
    /// </summary>
    internal class ErrorEventArgs : EventArgs
    {
        public ErrorEventArgs(Exception ex)
        {
            this.Error = ex;
        }
        public ErrorEventArgs(Exception ex, string message)
        {
            this.Message = message;
            this.Error = ex;
        }
        public string Message { get; set; }
        public Exception Error { get; private set; }
    }
}
