using System;

namespace Metadata
{
    #region LabelAttribute
    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = false)]
    partial class LabelAttribute : Attribute
    {
        public string Value { get { return (string)_ColumnName; }set { _ColumnName = value; } }
        private object _ColumnName;

        private string _Label;

        public string GetLabel()
        {
            return _Label;
        }

        private void SetLabel(string label)
        {
            _Label = label;
        }

        public LabelAttribute()
        {
            Initialize();
            OnCreated(this);
        }

        /// <summary>
        /// Value is assigned only after OnCreated runs, so OnCreated sees it unset. This
        /// constructor starts the label empty, while the parameterless one leaves it null.
        /// </summary>
        public LabelAttribute(string ColumnName)
        {
            Initialize();
            OnCreated(this);
            this.Value = ColumnName;
            SetLabel(string.Empty);
        }

        partial void OnCreated(LabelAttribute attribute);

        internal static void Initialize()
        {
            Bootstrap5.StartupHelper.Run2();
        }
    }
    #endregion
}
