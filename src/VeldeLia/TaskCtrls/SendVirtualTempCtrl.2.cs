using System;
using System.Windows.Forms;
using ZenroNex.Controls.Combox;

namespace VeldeLia.TaskCtrls
{
    public partial class SendVirtualTempCtrl : UserControl
    {
        private void ShowReleasedTaskPage(object sender, EventArgs e)
        {
            var selPage = new OtherReleasedTaskTempPage();

            // Opens the current user's released tasks from one year before now to one year after,
            // starting at the first page.
            selPage.PageIndex = 1;
            selPage.StartTime = DateTime.Now.AddYears(-1);
            selPage.EndTime = DateTime.Now.AddYears(1);
            selPage.UserID = (string)GetUserId(LoadReleaseTasks(GetCurrentSession()));
            SendSerializedRequest(GetCurrentSession(), GetTypeFromHandle(ResolveTypeHandle(33555375)), selPage, 272);
        }


        private void OnReleaseTaskTempChanged(object sender, EventArgs e)
        {
            OtherReleaseTaskTemp sel = this.sourceComboBox.SelectedItem as OtherReleaseTaskTemp;
            // Nothing is filled when no template is selected.
            if (sel == null)
            {
                return;
            }

            FillFormFromTask(sel);
        }

        #region 显示一条计划到界面上
        /// <summary>
        /// 显示该计划到界面上;
        /// </summary>
        /// <param name="selPage"></param>
        private void FillFormFromTask(OtherReleaseTaskTemp selPage)
        {
            // The equipment value is used directly as an index, so the enum order must match the
            // list's item order.
            this.equipmentComboBox.SelectedIndex = (int)selPage.TaskEquipment;
            this.descriptionTextBox.SkinTxt.Text = selPage.BuyersCount.ToString();
            this.codeTextBox.SkinTxt.Text = selPage.Name;
            this.amountTextBox.SkinTxt.Text = selPage.Money.ToString();
            //
            if (selPage.Scroe > 0)
            {
                // The score is matched against each item's text, so the list must hold the
                // number's exact string form. If nothing matches, the previous selection stays
                // while the switch is still turned on.
                string taskScore = selPage.Scroe.ToString();
                foreach (var k in this.categoryComboBox2.Items)
                {
                    if (string.Equals(k.ToString(), taskScore))
                    {
                        this.categoryComboBox2.SelectedItem = k;
                        break;
                    }
                }
                this.printCheckBox.Checked = true;
            }
            else
            {
                // Zero or below means the option is off, so the first item is selected.
                this.categoryComboBox2.SelectedIndex = 0;
                this.printCheckBox.Checked = false;
            }
            //
            if (selPage.Complaint > 0)
            {
                string complaintCount = selPage.Complaint.ToString();
                this.lockCheckBox.Checked = true;
                foreach (var k in this.categoryComboBox.Items)
                {
                    if (string.Equals(k.ToString(), complaintCount))
                    {
                        this.categoryComboBox.SelectedItem = k;
                        break;
                    }
                }
            }
            else
            {
                this.categoryComboBox.SelectedIndex = 0;
                this.lockCheckBox.Checked = false;
            }
            //
            if (selPage.Satisfaction > 0)
            {
                string satisfactionScore = selPage.Satisfaction.ToString();
                this.activeCheckBox.Checked = true;
                foreach (var k in this.itemsComboBox.Items)
                {
                    if (string.Equals(k.ToString(), satisfactionScore))
                    {
                        this.itemsComboBox.SelectedItem = k;
                        break;
                    }
                }
            }
            else
            {
                this.itemsComboBox.SelectedIndex = 0;
                this.activeCheckBox.Checked = false;
            }
            //
            if (string.IsNullOrEmpty(selPage.LimitAddress))
            {
                this.archivedCheckBox.Checked = false;
                foreach (CheckBoxComboBoxItem item in this.checkBoxItems.CheckBoxItems)
                {
                    item.Checked = true;
                }
            }
            else
            {
                this.archivedCheckBox.Checked = true;
                // LimitAddress holds region names joined by "||"; empty pieces are dropped, and
                // each name checks the item whose text matches exactly. A name with no matching
                // item is skipped, and items are only ever set checked here, never cleared.
                string[] limitAddressArray = selPage.LimitAddress.Split(new string[] { "||" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string address in limitAddressArray)
                {
                    foreach (CheckBoxComboBoxItem item in this.checkBoxItems.CheckBoxItems)
                    {
                        if (string.Equals(item.Text, address))
                        {
                            item.Checked = true;
                            break;
                        }
                    }
                }
            }
            //
            if (selPage.Gender == 1)
            {
                this.requiredCheckBox.Checked = true;
            }
            else if (selPage.Gender == 2)
            {
                this.autoCheckBox.Checked = true;
            }
            //
            this.nameTextBox.SkinTxt.Text = selPage.Remark;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
