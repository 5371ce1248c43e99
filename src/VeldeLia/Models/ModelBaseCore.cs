// Stands in for the lost root of the model classes: change notification raised on the UI dispatcher.
using System;
using System.ComponentModel;

namespace VeldeLia.Models
{
    [Serializable]
    public abstract class ModelBaseCore<TModel> : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            BindingHelper.NotifyPropertyChanged(propertyName, this, this.PropertyChanged, UIDispatcher.Current);
        }
    }

    /// <summary>
    /// The UI object that change notices are marshalled to; the main form sets it at start.
    /// </summary>
    public static class UIDispatcher
    {
        public static ISynchronizeInvoke Current { get; set; }
    }
}
