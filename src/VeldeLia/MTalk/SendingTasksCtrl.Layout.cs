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
        public SendingTasksCtrl()
        {
            InitializeComponent();
            // Template pages (567 / 568) come back through the room handler; Dispose removes this listener.
            GetPriceGroupHolder().AddPacketReceivedListener(new CbGeneric<string, int, byte[]>(ReleaseTaskPages));
        }

        // The designer part is lost: the controls the other parts use, in three tab pages, one row
        // each (label, inputs), with the totals and the send button below.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.hintLabel = new CCWin.SkinControl.SkinLabel();
            this.BonusSelector = new CCWin.SkinControl.SkinComboBox();
            this.methodLabel = new CCWin.SkinControl.SkinLabel();
            this.groupCombo = new CCWin.SkinControl.SkinComboBox();
            this.groupLabel = new CCWin.SkinControl.SkinLabel();
            this.ratioLabel = new CCWin.SkinControl.SkinLabel();
            this.AmountTextBox = new CCWin.SkinControl.SkinTextBox();
            this.platformLabel = new CCWin.SkinControl.SkinLabel();
            this.mainTabControl = new TabControl();
            this.basicTabPage = new TabPage();
            this.generalLabel = new CCWin.SkinControl.SkinLabel();
            this.advancedTabPage = new TabPage();
            this.autoReleaseCheck = new CCWin.SkinControl.SkinCheckBox();
            this.longRangeCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.realNameCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.extraCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.advancePayCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.platformCombo = new CCWin.SkinControl.SkinComboBox();
            this.equipmentCombo = new CCWin.SkinControl.SkinComboBox();
            this.priorityCombo = new CCWin.SkinControl.SkinComboBox();
            this.checkItemsBox = new CheckBoxComboBox();
            this.intervalLabel = new CCWin.SkinControl.SkinLabel();
            this.countLabel = new CCWin.SkinControl.SkinLabel();
            this.timeoutLabel = new CCWin.SkinControl.SkinLabel();
            this.optionCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.noChaPingCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.accountLabel = new CCWin.SkinControl.SkinLabel();
            this.accountTextBox = new CCWin.SkinControl.SkinTextBox();
            this.passwordLabel = new CCWin.SkinControl.SkinLabel();
            this.addressLabel = new CCWin.SkinControl.SkinLabel();
            this.TemplateComboBox = new CCWin.SkinControl.SkinComboBox();
            this.taskLabel = new CCWin.SkinControl.SkinLabel();
            this.limitLabel = new CCWin.SkinControl.SkinLabel();
            this.RateTextBox = new CCWin.SkinControl.SkinTextBox();
            this.durationLabel = new CCWin.SkinControl.SkinLabel();
            this.quantityLabel = new CCWin.SkinControl.SkinLabel();
            this.quantityHintLabel = new CCWin.SkinControl.SkinLabel();
            this.QuantityTextBox = new CCWin.SkinControl.SkinTextBox();
            this.remarkLabel = new CCWin.SkinControl.SkinLabel();
            this.pathLabel = new CCWin.SkinControl.SkinLabel();
            this.PrimarySelector = new CCWin.SkinControl.SkinComboBox();
            this.startLabel = new CCWin.SkinControl.SkinLabel();
            this.resetLabel = new CCWin.SkinControl.SkinLabel();
            this.ModeComboBox = new CCWin.SkinControl.SkinComboBox();
            this.resetCheck = new CCWin.SkinControl.SkinCheckBox();
            this.linkTextBox = new CCWin.SkinControl.SkinTextBox();
            this.saveButton = new CCWin.SkinControl.SkinButton();
            this.saveLabel = new CCWin.SkinControl.SkinLabel();
            this.TotalLabel = new CCWin.SkinControl.SkinLabel();
            this.helpLink = new LinkLabel();
            this.LevelSelector = new CheckBoxComboBox();
            this.taskTypesLabel = new CCWin.SkinControl.SkinLabel();
            this.countUpDown = new NumericUpDown();
            this.delayUpDown = new NumericUpDown();
            this.batchSize = new NumericUpDown();
            this.batchLabel = new CCWin.SkinControl.SkinLabel();
            this.retryLabel = new CCWin.SkinControl.SkinLabel();
            this.ErrorLabel = new CCWin.SkinControl.SkinLabel();
            this.startButton = new CCWin.SkinControl.SkinButton();
            this.stopButton = new CCWin.SkinControl.SkinButton();
            this.ResultLabel = new CCWin.SkinControl.SkinLabel();
            this.logTab = new TabPage();
            this.logTextBox = new CCWin.SkinControl.SkinTextBox();
            this.logLabel = new CCWin.SkinControl.SkinLabel();
            this.logPathLabel = new CCWin.SkinControl.SkinLabel();
            this.logLevelCombo = new CCWin.SkinControl.SkinComboBox();
            this.logLevelLabel = new CCWin.SkinControl.SkinLabel();
            this.groupComboBox = new CCWin.SkinControl.SkinComboBox();
            this.priceGroupLabel = new CCWin.SkinControl.SkinLabel();
            this.separatorLabel = new CCWin.SkinControl.SkinLabel();
            this.clearButton = new CCWin.SkinControl.SkinButton();
            this.clearCheck = new CCWin.SkinControl.SkinCheckBox();
            this.refreshButton = new CCWin.SkinControl.SkinButton();
            this.aheadCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.refreshLabel = new CCWin.SkinControl.SkinLabel();
            this.complaintCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.femaleCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.commentTextBox = new CCWin.SkinControl.SkinTextBox();
            this.SuspendLayout();

            // Lists as the other parts read them: the enums by index, the counts and scores as
            // number text, the eleven account levels and the template placeholder at index 0.
            this.ModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (object v in Enum.GetValues(typeof(TaskPayMethods))) this.ModeComboBox.Items.Add(v);
            this.PrimarySelector.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (object v in Enum.GetValues(typeof(TaskEquipment))) this.PrimarySelector.Items.Add(v);
            this.BonusSelector.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = 1; i <= 10; i++)
            {
                this.BonusSelector.Items.Add(i.ToString());
                this.priorityCombo.Items.Add(i.ToString());
                this.equipmentCombo.Items.Add(i.ToString());
                this.platformCombo.Items.Add(i.ToString());
                this.logLevelCombo.Items.Add(i.ToString());
            }
            this.LevelSelector.Items.AddRange(new object[]
            {
                Resources3.StringTable.GetString(131104), Resources3.StringTable.GetString(131112),
                Resources3.StringTable.GetString(131120), Resources3.StringTable.GetString(136686),
                Resources3.StringTable.GetString(136694), Resources3.StringTable.GetString(131140),
                Resources3.StringTable.GetString(131148), Resources3.StringTable.GetString(131156),
                Resources3.StringTable.GetString(131164), Resources3.StringTable.GetString(131172),
                Resources3.StringTable.GetString(131180)
            });
            this.TemplateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.TemplateComboBox.Items.Add(Resources3.StringTable.GetString(136464));
            this.groupComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (NumericUpDown n in new NumericUpDown[] { this.delayUpDown, this.countUpDown, this.batchSize })
            {
                n.Maximum = 1000000;
            }
            this.accountTextBox.SkinTxt.Multiline = true;
            this.logTextBox.SkinTxt.Multiline = true;

            this.mainTabControl.Location = new System.Drawing.Point(0, 0);
            this.mainTabControl.Size = new System.Drawing.Size(660, 470);
            this.mainTabControl.TabPages.AddRange(new TabPage[] { this.basicTabPage, this.advancedTabPage, this.logTab });

            AddRow(this.basicTabPage, 0, this.priceGroupLabel, this.groupComboBox, this.refreshButton, this.groupCombo);
            AddRow(this.basicTabPage, 1, this.taskLabel, this.TemplateComboBox, this.saveButton);
            AddRow(this.basicTabPage, 2, this.platformLabel, this.ModeComboBox, this.startLabel, this.resetLabel);
            AddRow(this.basicTabPage, 3, this.hintLabel, this.BonusSelector);
            AddRow(this.basicTabPage, 4, this.quantityLabel, this.PrimarySelector, this.pathLabel);
            AddRow(this.basicTabPage, 5, this.generalLabel, this.LevelSelector);
            AddRow(this.basicTabPage, 6, this.methodLabel, this.AmountTextBox);
            AddRow(this.basicTabPage, 7, this.ratioLabel, this.RateTextBox);
            AddRow(this.basicTabPage, 8, this.quantityHintLabel, this.QuantityTextBox);
            AddRow(this.basicTabPage, 9, this.durationLabel, this.logLevelCombo);
            AddRow(this.basicTabPage, 10, this.groupLabel, this.clearCheck);
            AddRow(this.basicTabPage, 11, this.saveLabel, this.resetCheck, this.linkTextBox);

            AddRow(this.advancedTabPage, 0, this.accountLabel, this.accountTextBox);
            this.accountTextBox.Height = 60;
            AddRow(this.advancedTabPage, 2, this.remarkLabel, this.commentTextBox);
            AddRow(this.advancedTabPage, 3, this.limitLabel, this.advancePayCheckBox, this.priorityCombo);
            AddRow(this.advancedTabPage, 4, this.retryLabel, this.complaintCheckBox, this.equipmentCombo);
            AddRow(this.advancedTabPage, 5, this.batchLabel, this.realNameCheckBox, this.platformCombo);
            AddRow(this.advancedTabPage, 6, this.taskTypesLabel, this.longRangeCheckBox, this.aheadCheckBox, this.optionCheckBox, this.extraCheckBox);
            AddRow(this.advancedTabPage, 7, this.addressLabel, this.autoReleaseCheck, this.checkItemsBox, this.stopButton, this.clearButton);
            AddRow(this.advancedTabPage, 8, this.passwordLabel, this.noChaPingCheckBox, this.femaleCheckBox);
            AddRow(this.advancedTabPage, 9, this.timeoutLabel, this.delayUpDown);
            AddRow(this.advancedTabPage, 10, this.countLabel, this.countUpDown);
            AddRow(this.advancedTabPage, 11, this.intervalLabel, this.batchSize, this.refreshLabel);

            AddRow(this.logTab, 0, this.logLabel, this.logTextBox);
            this.logTextBox.Height = 200;
            AddRow(this.logTab, 7, this.logPathLabel, this.helpLink);
            AddRow(this.logTab, 8, this.logLevelLabel, this.separatorLabel);

            this.Controls.Add(this.mainTabControl);
            AddRow(this, 15, this.TotalLabel, this.ErrorLabel);
            AddRow(this, 16, this.ResultLabel, this.startButton);

            this.startButton.Click += new EventHandler(this.SubmitTasks);
            this.saveButton.Click += new EventHandler(this.ApplyPlatformSettings);
            this.refreshButton.Click += new EventHandler(this.OnFillPriceGroupsRequested);
            this.stopButton.Click += new EventHandler(this.CheckAllItems);
            this.clearButton.Click += new EventHandler(this.ResetCheckedItems);
            this.helpLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnHelpLinkClicked);
            this.QuantityTextBox.SkinTxt.KeyPress += new KeyPressEventHandler(this.FilterIntegerKeyPress);
            this.AmountTextBox.SkinTxt.KeyPress += new KeyPressEventHandler(this.FilterDecimalKeyPress);
            this.RateTextBox.SkinTxt.KeyPress += new KeyPressEventHandler(this.FilterDecimalKeyPress);
            this.AmountTextBox.SkinTxt.TextChanged += new EventHandler(this.HandlePriceChanged);
            this.RateTextBox.SkinTxt.TextChanged += new EventHandler(this.HandleInputChanged);
            this.QuantityTextBox.SkinTxt.TextChanged += new EventHandler(this.HandleInputChanged);
            this.LevelSelector.TextChanged += new EventHandler(this.HandleInputChanged);
            this.BonusSelector.SelectedIndexChanged += new EventHandler(this.ForwardToInit);
            this.PrimarySelector.SelectedIndexChanged += new EventHandler(this.OnResetRequested);
            this.ModeComboBox.SelectedIndexChanged += new EventHandler(this.HandleModeChanged);
            this.TemplateComboBox.SelectedIndexChanged += new EventHandler(this.HandleTemplateChanged);
            this.groupComboBox.SelectedIndexChanged += new EventHandler(this.RefreshPriceControls);
            this.delayUpDown.ValueChanged += new EventHandler(this.SyncPriceLimits);
            this.countUpDown.ValueChanged += new EventHandler(this.RaiseFloorPriceOnChange);
            this.batchSize.ValueChanged += new EventHandler(this.RaiseFloorPriceOnSelect);
            this.logLevelCombo.SelectedIndexChanged += new EventHandler(this.HandleIgnoredChange);
            this.separatorLabel.Click += new EventHandler(this.OnSpacerClick);
            this.logTextBox.SkinTxt.TextChanged += new EventHandler(this.OnSpacerChanged);

            NameAfterFields(this);
            this.Name = "SendingTasksCtrl";
            this.Size = new System.Drawing.Size(660, 540);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>Puts one row into a page: its label and its inputs left to right.</summary>
        internal static void AddRow(Control parent, int row, Control label, params Control[] inputs)
        {
            int y = 8 + row * 32;
            if (label != null)
            {
                label.AutoSize = true;
                label.Location = new System.Drawing.Point(8, y + 5);
                parent.Controls.Add(label);
            }
            int x = 130;
            foreach (Control c in inputs)
            {
                if (c is CheckBox || c is Label) c.AutoSize = true;
                else if (c is ButtonBase) c.Size = new System.Drawing.Size(100, 26);
                else if (c is ComboBox || c is NumericUpDown) c.Width = 120;
                else c.Size = new System.Drawing.Size(240, 28);
                c.Location = new System.Drawing.Point(x, y);
                parent.Controls.Add(c);
                x += c.Width + 8;
            }
        }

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

            ((RoomCommands.RoomCommandHandler)ReadSessionState()).RemovePacketReceivedListener(new CbGeneric<string, int, byte[]>(ReleaseTaskPages));

            base.Dispose(disposing);
        }

    }
}
