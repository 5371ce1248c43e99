using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;

namespace VeldeLia.Models
{
    /// <summary>
    /// Static helpers that add Windows Forms bindings and raise change notices. Every binding
    /// pushes control edits back to the source on each change (OnPropertyChanged), not on
    /// validation.
    /// </summary>
    public static class BindingHelper
    {
        static Dictionary<object, Dictionary<string, Delegate>> _dicEventhandler;

        static BindingHelper()
        {
            _dicEventhandler = new Dictionary<object, Dictionary<string, Delegate>>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void NotifyPropertyChanged(string propertyName
            , object sender
            , PropertyChangedEventHandler propertyChanged
            , ISynchronizeInvoke dispatcher)
        {
            InternalNotifyPropertyChanged(propertyName, sender, propertyChanged, dispatcher);
        }

        /// <summary>
        /// propertyChanged==null，直接返回
        /// dispatcher需要Invoke，调用dispatcher.BeginInvoke()
        /// 否则直接调用 propertyChanged(sender, new PropertyChangedEventArgs(propertyName));
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="sender"></param>
        /// <param name="propertyChanged"></param>
        /// <param name="dispatcher"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InternalNotifyPropertyChanged(string propertyName
            , object sender
            , PropertyChangedEventHandler propertyChanged
            , ISynchronizeInvoke dispatcher)
        {
            if (propertyChanged != null)
            {
                // With no dispatcher, or when already on its thread, the handler runs here on the
                // caller's thread.
                if (dispatcher != null && dispatcher.InvokeRequired)
                {
                    //非主线程
                    dispatcher.BeginInvoke(propertyChanged, new object[] { sender, new PropertyChangedEventArgs(propertyName) });
                }
                else
                {
                    propertyChanged(sender, new PropertyChangedEventArgs(propertyName));
                }
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindChecked(object dataSource
            , string dataMember
            , Control checkBox)
        {
            Binding bd = new Binding
                ("Checked"
                , dataSource
                , dataMember
                , true
                , DataSourceUpdateMode.OnPropertyChanged);
            // Adding a second binding to the same control property throws, so each helper can be
            // applied only once per control property.
            checkBox.DataBindings.Add(bd);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindOppositeChecked(object dataSource
            , string dataMember
            , Control checkBox)
        {
            Binding bd = new Binding
                ("Checked"
                , dataSource
                , dataMember
                , true
                , DataSourceUpdateMode.OnPropertyChanged);
            bd.Parse += (sender, e) =>
            {
                // Parse and Format both negate, so a round trip gives back the stored value. The
                // value must be a bool; a null or non-bool value throws on the cast.
                e.Value = !(bool)e.Value;
            };
            bd.Format += (sender, e) =>
            {
                e.Value = !(bool)e.Value;
            };
            checkBox.DataBindings.Add(bd);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindRadioButton(object dataSource
            , string dataMember
            , RadioButton checkBox)
        {
            // Formatting is off here, unlike the other helpers, so the member's value goes to
            // Checked with no type conversion.
            checkBox.DataBindings.Add("Checked"
                , dataSource
                , dataMember
                , false
                , DataSourceUpdateMode.OnPropertyChanged);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindingTime(object dataSource
            , string dataMember
            , MaskedTextBox masktb)
        {
            Binding bd = new Binding
                ("Text"
                , dataSource
                , dataMember
                , true
                , DataSourceUpdateMode.OnPropertyChanged);
            masktb.DataBindings.Add(bd);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindInt(object dataSource
            , string dataMember
            , TextBox masktb)
        {
            Binding bd = new Binding
                ("Text"
                , dataSource
                , dataMember
                , true
                , DataSourceUpdateMode.OnPropertyChanged);
            masktb.DataBindings.Add(bd);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindInt(object dataSource
            , string dataMember
            , MaskedTextBox masktb)
        {
            Binding bd = new Binding
                ("Text"
                , dataSource
                , dataMember
                , true
                , DataSourceUpdateMode.OnPropertyChanged);
            masktb.DataBindings.Add(bd);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindInt(object dataSource
            , string dataMember
            , ComboBox masktb)
        {
            // Binds SelectedIndex, so the member holds a zero-based index, and -1 means nothing is
            // selected.
            Binding bd = new Binding
                ("SelectedIndex"
                , dataSource
                , dataMember
                , true
                , DataSourceUpdateMode.OnPropertyChanged);
            masktb.DataBindings.Add(bd);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEnable(object dataSource
            , string dataMember
            , Control control)
        {
            Binding bd = new Binding
                ("Enabled"
                , dataSource
                , dataMember
                , true
                , DataSourceUpdateMode.OnPropertyChanged);
            control.DataBindings.Add(bd);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindOppositeEnable(object dataSource
            , string dataMember
            , Control control)
        {
            Binding bd = new Binding
                    ("Enabled"
                    , dataSource
                    , dataMember
                    , true
                    , DataSourceUpdateMode.OnPropertyChanged);
            // Same inversion as the checked variant: the control is enabled when the member is
            // false.
            bd.Parse += (sender, e) =>
            {
                e.Value = !(bool)e.Value;
            };
            bd.Format += (sender, e) =>
            {
                e.Value = !(bool)e.Value;
            };
            control.DataBindings.Add(bd);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindVisablue(object dataSource
    , string dataMember
    , Control control)
        {
            Binding bd = new Binding
                ("Visible"
                , dataSource
                , dataMember
                , true
                , DataSourceUpdateMode.OnPropertyChanged);
            control.DataBindings.Add(bd);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindOppositeVisablue(object dataSource
            , string dataMember
            , Control control)
        {
            Binding bd = new Binding
                    ("Visible"
                    , dataSource
                    , dataMember
                    , true
                    , DataSourceUpdateMode.OnPropertyChanged);
            // Visible is stored inverted, so a true member hides the control.
            bd.Parse += (sender, e) =>
            {
                e.Value = !(bool)e.Value;
            };
            bd.Format += (sender, e) =>
            {
                e.Value = !(bool)e.Value;
            };
            control.DataBindings.Add(bd);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindText(object dataSource
            , string dataMember
            , Control textbox)
        {
            Binding bd = new Binding
                ("Text"
                , dataSource
                , dataMember
                , true
                , DataSourceUpdateMode.OnPropertyChanged);
            textbox.DataBindings.Add(bd);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindVersion(object dataSource
            , string dataMember
            , MaskedTextBox masktb)
        {
            Binding bd = new Binding
                ("Text"
                , dataSource
                , dataMember
                , true
                , DataSourceUpdateMode.OnPropertyChanged);
            masktb.DataBindings.Add(bd);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindValue(object dataSource
            , string dataMember
            , Control control)
        {
            // The control must have a Value property, for example NumericUpDown or DateTimePicker.
            // Otherwise adding the binding throws.
            Binding bd = new Binding
                ("Value"
                , dataSource
                , dataMember
                , true
                , DataSourceUpdateMode.OnPropertyChanged);
            control.DataBindings.Add(bd);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BindEvent(ICommand cmd, string eventName, object org)
        {
            // Non-public events are searched too. A name that names no event (the string table's
            // stand-in gives no real names) binds nothing, rather than throwing out of a Load.
            EventInfo ei = org.GetType().GetEvent(eventName
                , BindingFlags.Instance
                | BindingFlags.Public
                | BindingFlags.NonPublic
                );
            if (ei == null) return;
            // The handler is an EventHandler, so the event's delegate type must be EventHandler or
            // AddEventHandler throws. Each call adds another handler, and nothing here removes it,
            // so binding twice runs the command twice.
            Delegate d = new EventHandler((object sender, EventArgs args) =>
            {
                cmd.Execute(new CommandEventArgs { Sender = sender, Args = args });
            });
            ei.AddEventHandler(org, d);
        }
    }
}
