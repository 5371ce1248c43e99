using System;
using System.Text;
using System.Windows.Forms;
using ZenroNex.Controls.Combox;
using ZenroNex.Controls;
using ESBasic;

namespace VeldeLia.MTalk
{
    public partial class SendingTasksCtrl : VeldeLia.TaskCtrls.WorkSpace
    {
        private void ResetCheckedItems(object sender, EventArgs e)
        {
            foreach (CheckBoxComboBoxItem item in checkItemsBox.CheckBoxItems)
            {
                item.Checked = false;
            }
        }

        private void RefreshPriceControls(object sender, EventArgs e)
        {
            this.selectedPriceGroup = groupComboBox.SelectedItem as ShareGroupPrices;

            // These platforms take the account text from the group's remarks and assume an item is
            // selected.
            if (this.TaskPlatform == TaskPlatform.JDLiuLiang || this.TaskPlatform == TaskPlatform.TBLiuLiang)
            {
                this.accountTextBox.SkinTxt.Text = this.selectedPriceGroup.Remarks;
                // On the two traffic platforms, a group name containing this lookup string selects
                // the second option; any other name selects the first.
                if (this.selectedPriceGroup.Name.Contains(Resources3.StringTable.GetString(137318)))
                {
                    PrimarySelector.SelectedIndex = 1;
                }
                else
                {
                    PrimarySelector.SelectedIndex = 0;
                }
            }
            // Runs after the selector is set, so the total reflects the newly chosen option on
            // every platform.
            CalculateTotal();
        }

        private void ApplyPlatformSettings(object sender, EventArgs e)
        {
            ApplyPriceGroupHolder(GetPriceGroupHolder());
        }

        /// <summary>
        /// 刷新价格组
        /// </summary>
        private void OnFillPriceGroupsRequested(object sender, EventArgs e)
        {
            FillPriceGroups();
        }

        private void OnResetRequested(object sender, EventArgs e)
        {
            CalculateTotal();
        }

        private void OnSpacerClick(object sender, EventArgs e)
        {
        }

        private void OnSpacerChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                 components.Dispose();
            }

            ((RoomCommands.RoomCommandHandler)ReadSessionState()).Unregister(new CbGeneric<string, int, byte[]>(ReleaseTaskPages));

            base.Dispose(disposing);
        }

    }
}
