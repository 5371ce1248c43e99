// Stands in for the lost combo box whose drop-down shows a check box per item; its Text lists the
// checked items, separated by commas.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ZenroNex.Controls.Combox
{
    public class CheckBoxComboBox : ComboBox
    {
        private readonly List<CheckBoxComboBoxItem> checkBoxItems = new List<CheckBoxComboBoxItem>();
        private readonly ToolStripDropDown popup = new ToolStripDropDown();
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel();

        public CheckBoxComboBox()
        {
            this.panel.FlowDirection = FlowDirection.TopDown;
            this.panel.WrapContents = false;
            this.panel.AutoSize = true;
            this.popup.Items.Add(new ToolStripControlHost(this.panel));
        }

        /// <summary>One check box per entry of Items, in the same order.</summary>
        public List<CheckBoxComboBoxItem> CheckBoxItems
        {
            get
            {
                this.Synchronize();
                return this.checkBoxItems;
            }
        }

        /// <summary>Brings the check boxes in line with Items, keeping the state of items that stay.</summary>
        private void Synchronize()
        {
            for (int i = 0; i < this.Items.Count; i++)
            {
                object item = this.Items[i];
                if (i < this.checkBoxItems.Count && object.Equals(this.checkBoxItems[i].ComboBoxItem, item))
                {
                    continue;
                }
                CheckBoxComboBoxItem box = new CheckBoxComboBoxItem(this, item);
                if (i < this.checkBoxItems.Count)
                {
                    this.checkBoxItems[i] = box;
                }
                else
                {
                    this.checkBoxItems.Add(box);
                }
            }
            if (this.checkBoxItems.Count > this.Items.Count)
            {
                this.checkBoxItems.RemoveRange(this.Items.Count, this.checkBoxItems.Count - this.Items.Count);
            }
        }

        internal void OnItemCheckedChanged()
        {
            StringBuilder sb = new StringBuilder();
            foreach (CheckBoxComboBoxItem box in this.checkBoxItems)
            {
                if (box.Checked)
                {
                    if (sb.Length > 0)
                    {
                        sb.Append(',');
                    }
                    sb.Append(box.Text);
                }
            }
            this.Text = sb.ToString();
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            this.BeginInvoke(new MethodInvoker(this.ShowCheckBoxes));
        }

        private void ShowCheckBoxes()
        {
            this.DroppedDown = false;
            this.panel.Controls.Clear();
            foreach (CheckBoxComboBoxItem box in this.CheckBoxItems)
            {
                this.panel.Controls.Add(box);
            }
            this.popup.Show(this, new Point(0, this.Height));
        }
    }

    public class CheckBoxComboBoxItem : CheckBox
    {
        private readonly CheckBoxComboBox owner;

        public CheckBoxComboBoxItem(CheckBoxComboBox owner, object comboBoxItem)
        {
            this.owner = owner;
            this.ComboBoxItem = comboBoxItem;
            this.Text = comboBoxItem == null ? string.Empty : comboBoxItem.ToString();
            this.AutoSize = true;
        }

        /// <summary>The entry of the combo box's Items this check box stands for.</summary>
        public object ComboBoxItem { get; private set; }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            this.owner.OnItemCheckedChanged();
        }

        public override string ToString()
        {
            return this.Text;
        }
    }
}
