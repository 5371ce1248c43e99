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
                // item is skipped. Items are unchecked first, so earlier checks are cleared.
                foreach (CheckBoxComboBoxItem item in this.checkBoxItems.CheckBoxItems)
                {
                    item.Checked = false;
                }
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
            this.requiredCheckBox.Checked = selPage.Gender == 1;
            this.autoCheckBox.Checked = selPage.Gender == 2;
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

        // The designer part is lost: the controls the other parts use, one row each (label, inputs).
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.confirmButton = new CCWin.SkinControl.SkinButton();
            this.amountTextBox = new CCWin.SkinControl.SkinTextBox();
            this.equipmentComboBox = new CCWin.SkinControl.SkinComboBox();
            this.platformLabel = new CCWin.SkinControl.SkinLabel();
            this.equipmentLabel = new CCWin.SkinControl.SkinLabel();
            this.titleLabel = new CCWin.SkinControl.SkinLabel();
            this.nameTextBox = new CCWin.SkinControl.SkinTextBox();
            this.priceLabel = new CCWin.SkinControl.SkinLabel();
            this.remarkLabel = new CCWin.SkinControl.SkinLabel();
            this.codeTextBox = new CCWin.SkinControl.SkinTextBox();
            this.materialLabel = new CCWin.SkinControl.SkinLabel();
            this.remarkTextBox = new CCWin.SkinControl.SkinTextBox();
            this.activeCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.lockCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.printCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.itemsComboBox = new CCWin.SkinControl.SkinComboBox();
            this.categoryComboBox = new CCWin.SkinControl.SkinComboBox();
            this.categoryComboBox2 = new CCWin.SkinControl.SkinComboBox();
            this.autoCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.requiredCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.versionLabel = new CCWin.SkinControl.SkinLabel();
            this.checkBoxItems = new CheckBoxComboBox();
            this.addButton = new CCWin.SkinControl.SkinButton();
            this.removeButton = new CCWin.SkinControl.SkinButton();
            this.archivedCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.platformComboBox = new CCWin.SkinControl.SkinComboBox();
            this.pageLabel = new CCWin.SkinControl.SkinLabel();
            this.pickupCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.sourceComboBox = new CCWin.SkinControl.SkinComboBox();
            this.timeLabel = new CCWin.SkinControl.SkinLabel();
            this.stockLabel = new CCWin.SkinControl.SkinLabel();
            this.countLabel = new CCWin.SkinControl.SkinLabel();
            this.descriptionTextBox = new CCWin.SkinControl.SkinTextBox();
            this.sellerLabel = new CCWin.SkinControl.SkinLabel();
            this.cancelButton = new CCWin.SkinControl.SkinButton();
            this.SuspendLayout();

            // Lists in the order the code reads them: the enums by index, the scores as number text.
            this.platformComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (object v in Enum.GetValues(typeof(OtherTaskPlatform))) this.platformComboBox.Items.Add(v);
            this.equipmentComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (object v in Enum.GetValues(typeof(TaskEquipment))) this.equipmentComboBox.Items.Add(v);
            for (int i = 1; i <= 10; i++)
            {
                this.categoryComboBox2.Items.Add(i.ToString());
                this.categoryComboBox.Items.Add(i.ToString());
                this.itemsComboBox.Items.Add(i.ToString());
            }
            this.sourceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.nameTextBox.SkinTxt.Multiline = true;

            this.AddRow(0, this.titleLabel, this.codeTextBox);
            this.AddRow(1, this.priceLabel, this.amountTextBox);
            this.AddRow(2, this.countLabel, this.descriptionTextBox);
            this.AddRow(3, this.platformLabel, this.platformComboBox);
            this.AddRow(4, this.equipmentLabel, this.equipmentComboBox);
            this.AddRow(5, this.pageLabel, this.remarkTextBox);
            this.AddRow(6, this.versionLabel, this.printCheckBox, this.categoryComboBox2);
            this.AddRow(7, this.timeLabel, this.lockCheckBox, this.categoryComboBox);
            this.AddRow(8, this.stockLabel, this.activeCheckBox, this.itemsComboBox);
            this.AddRow(9, this.materialLabel, this.archivedCheckBox, this.checkBoxItems, this.addButton, this.removeButton);
            this.AddRow(10, this.sellerLabel, this.requiredCheckBox, this.autoCheckBox);
            this.AddRow(11, this.remarkLabel, this.nameTextBox);
            this.nameTextBox.Height = 60;
            this.AddRow(13, null, this.sourceComboBox, this.cancelButton);
            this.AddRow(14, null, this.pickupCheckBox, this.confirmButton);

            this.confirmButton.Click += new EventHandler(this.OnConfirmClick);
            this.amountTextBox.SkinTxt.KeyPress += new KeyPressEventHandler(this.OnPriceKeyPress);
            this.addButton.Click += new EventHandler(this.SelectAllItems);
            this.removeButton.Click += new EventHandler(this.DeselectAllItems);
            this.cancelButton.Click += new EventHandler(this.ShowReleasedTaskPage);
            this.platformComboBox.SelectedIndexChanged += new EventHandler(this.OnPlatformChanged);
            this.sourceComboBox.SelectedIndexChanged += new EventHandler(this.OnReleaseTaskTempChanged);

            WorkSpace.NameAfterFields(this);
            this.Name = "SendVirtualTempCtrl";
            this.Size = new System.Drawing.Size(640, 500);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void AddRow(int row, Control label, params Control[] inputs)
        {
            MTalk.SendingTasksCtrl.AddRow(this, row, label, inputs);
        }
    }
}
