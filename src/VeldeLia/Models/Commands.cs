// Stands in for the lost command types the room menus bind to (BindingHelper.BindEvent, RoomCommandHandler).
using System;

namespace VeldeLia.Models
{
    public interface ICommand
    {
        void Execute(object parameter);
    }

    public class DelegateCommand<T> : ICommand
    {
        private readonly System.Action<T> execute;

        public DelegateCommand(System.Action<T> execute)
        {
            this.execute = execute;
        }

        public void Execute(object parameter)
        {
            this.execute((T)parameter);
        }

        /// <summary>The name of the handler the command runs.</summary>
        public override string ToString()
        {
            return this.execute.Method.Name;
        }
    }

    public class CommandEventArgs : EventArgs
    {
        public object Sender { get; set; }
        public EventArgs Args { get; set; }
    }
}
