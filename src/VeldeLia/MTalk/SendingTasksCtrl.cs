using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CCWin.SkinControl;
using ZenroNex.Controls.Combox;
using VeldeLia.TaskCtrls;
using RoomCommands;

namespace VeldeLia.MTalk
{
    public partial class SendingTasksCtrl : WorkSpace
    {
        private int Quantity;
        private ShareGroupPrices selectedPriceGroup;
        private IContainer components;
        private SkinLabel hintLabel;
        private SkinComboBox BonusSelector;
        private SkinLabel methodLabel;
        private SkinComboBox groupCombo;
        private SkinLabel groupLabel;
        private SkinLabel ratioLabel;
        private SkinTextBox AmountTextBox;
        private SkinLabel platformLabel;
        private TabControl mainTabControl;
        private TabPage basicTabPage;
        private SkinLabel generalLabel;
        private TabPage advancedTabPage;
        private SkinCheckBox autoReleaseCheck;
        private SkinCheckBox longRangeCheckBox;
        private SkinCheckBox realNameCheckBox;
        private SkinCheckBox extraCheckBox;
        private SkinCheckBox advancePayCheckBox;
        private SkinComboBox platformCombo;
        private SkinComboBox equipmentCombo;
        private SkinComboBox priorityCombo;
        private CheckBoxComboBox checkItemsBox;
        private SkinLabel intervalLabel;
        private SkinLabel countLabel;
        private SkinLabel timeoutLabel;
        private SkinCheckBox optionCheckBox;
        private SkinCheckBox noChaPingCheckBox;
        private SkinLabel accountLabel;
        private SkinTextBox accountTextBox;
        private SkinLabel passwordLabel;
        private SkinLabel addressLabel;
        private SkinComboBox TemplateComboBox;
        private SkinLabel taskLabel;
        private SkinLabel limitLabel;
        private SkinTextBox RateTextBox;
        private SkinLabel durationLabel;
        private SkinLabel quantityLabel;
        private SkinLabel quantityHintLabel;
        private SkinTextBox QuantityTextBox;
        private SkinLabel remarkLabel;
        private SkinLabel pathLabel;
        private SkinComboBox PrimarySelector;
        private SkinLabel startLabel;
        private SkinLabel resetLabel;
        private SkinComboBox ModeComboBox;
        private SkinCheckBox resetCheck;
        private SkinTextBox linkTextBox;
        private SkinButton saveButton;
        private SkinLabel saveLabel;
        private SkinLabel TotalLabel;
        private LinkLabel helpLink;
        private CheckBoxComboBox LevelSelector;
        private SkinLabel taskTypesLabel;
        private NumericUpDown countUpDown;
        private NumericUpDown delayUpDown;
        private NumericUpDown batchSize;
        private SkinLabel batchLabel;
        private SkinLabel retryLabel;
        private SkinLabel ErrorLabel;
        private SkinButton startButton;
        private SkinButton stopButton;
        private SkinLabel ResultLabel;
        private TabPage logTab;
        private SkinTextBox logTextBox;
        private SkinLabel logLabel;
        private SkinLabel logPathLabel;
        private SkinComboBox logLevelCombo;
        private SkinLabel logLevelLabel;
        private SkinComboBox groupComboBox;
        private SkinLabel priceGroupLabel;
        private SkinLabel separatorLabel;
        private SkinButton clearButton;
        private SkinCheckBox clearCheck;
        private SkinButton refreshButton;
        private SkinCheckBox aheadCheckBox;
        private SkinLabel refreshLabel;
        private TaskPlatform currentPlatform;
        private SkinCheckBox complaintCheckBox;
        private SkinCheckBox femaleCheckBox;
        private SkinTextBox commentTextBox;

        /// <summary>
        /// Ids 567 and 568 take the same path and rebuild the template list from the session's room
        /// handler. Any other id is ignored, and str and bytes are never read.
        /// </summary>
        void ReleaseTaskPages(String str, int id, byte[] bytes)
        {
            if (id == 567)
            {
                // A null result casts fine and is then ignored by FillTaskCombo. A result of
                // another type throws InvalidCastException here.
                this.FillTaskCombo((ReleasedTaskTempPage)GetRoomList(this.GetPriceGroupHolder()));
            }
            if (id == 568)
            {
                this.FillTaskCombo((ReleasedTaskTempPage)GetRoomList(this.GetPriceGroupHolder()));
            }
        }

        //刷新模板名称
        void FillTaskCombo(ReleasedTaskTempPage page)
        {
            // If the page or its ReleaseTasks is null, the combo keeps its old entries instead of
            // being emptied.
            if (page != null && page.ReleaseTasks != null)
            {
                ClearComboItems(GetComboItems(TemplateComboBox));
                // The fixed text entry goes in first, so index 0 always exists before
                // SelectedIndex is set below.
                AddComboItem(GetComboItems(TemplateComboBox), Resources3.StringTable.GetString(136464));
                foreach (ReleaseTaskTemp item in page.ReleaseTasks)
                {
                    AddComboItem(GetComboItems(TemplateComboBox), item);
                }
                // Index 0 is the fixed text entry, not a template, so a refill never picks a
                // template by itself.
                TemplateComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The session state must be a RoomCommandHandler, or this cast throws
        /// InvalidCastException.
        /// </summary>
        private RoomCommandHandler GetPriceGroupHolder()
        {
            return (RoomCommandHandler)ReadSessionState();
        }

        protected override void OnLoad(EventArgs e)
        {
            SetWaterText(GetSkinTextBoxText(accountTextBox), ConcatStrings(new string[]
            {
                Resources3.StringTable.GetString(136478),
                (string)GetNewLine(),
                Resources3.StringTable.GetString(136548),
                (string)GetNewLine(),
                Resources3.StringTable.GetString(136620)
            }));
            // These indexes run before LevelSelector is cleared and refilled below, so they depend
            // on the items each combo already holds. An index past a combo's item count throws
            // ArgumentOutOfRangeException.
            LevelSelector.SelectedIndex = 1;
            ModeComboBox.SelectedIndex = 0;
            BonusSelector.SelectedIndex = 0;
            PrimarySelector.SelectedIndex = 0;
            SetChecked(((List<CheckBoxComboBoxItem>)GetCheckBoxItems(LevelSelector))[1], true);
            priorityCombo.SelectedIndex = 0;
            equipmentCombo.SelectedIndex = 0;
            platformCombo.SelectedIndex = 0;
            TemplateComboBox.SelectedIndex = 0;
            logLevelCombo.SelectedIndex = 3;

            // Both traffic-package platforms hide the same options and drop the log tab. Quantity
            // is set to 4 only on this path; on every other platform it keeps its default of 0.
            if (this.TaskPlatform == TaskPlatform.JDLiuLiang || this.TaskPlatform == TaskPlatform.TBLiuLiang)
            {
                platformLabel.Visible = false;
                startLabel.Visible = false;
                resetLabel.Visible = false;
                ModeComboBox.Visible = false;
                hintLabel.Visible = false;
                BonusSelector.Visible = false;
                quantityLabel.Visible = false;
                PrimarySelector.Visible = false;
                pathLabel.Visible = false;
                advancedTabPage.Text = Resources3.StringTable.GetString(136648);
                accountTextBox.Enabled = false;
                LevelSelector.Visible = false;
                generalLabel.Visible = false;
                timeoutLabel.Visible = false;
                delayUpDown.Visible = false;
                countLabel.Visible = false;
                countUpDown.Visible = false;
                intervalLabel.Visible = false;
                batchSize.Visible = false;
                refreshLabel.Visible = false;
                mainTabControl.TabPages.Remove(logTab);
                Quantity = 4;
            }

            // The level list is rebuilt for each platform. JingDong and JDLiuLiang share the
            // five-entry list, and every other platform gets the eleven-entry list.
            ClearComboItems(GetCheckBoxComboItems(LevelSelector));
            if (this.TaskPlatform == TaskPlatform.JDLiuLiang || this.TaskPlatform == TaskPlatform.JingDong)
            {
                AddComboItems(GetCheckBoxComboItems(LevelSelector), new object[]
                {
                    Resources3.StringTable.GetString(131104),
                    Resources3.StringTable.GetString(136662),
                    Resources3.StringTable.GetString(136670),
                    Resources3.StringTable.GetString(136678),
                    Resources3.StringTable.GetString(131148)
                });
            }
            else
            {
                AddComboItems(GetCheckBoxComboItems(LevelSelector), new object[]
                {
                    Resources3.StringTable.GetString(131104),
                    Resources3.StringTable.GetString(131112),
                    Resources3.StringTable.GetString(131120),
                    Resources3.StringTable.GetString(136686),
                    Resources3.StringTable.GetString(136694),
                    Resources3.StringTable.GetString(131140),
                    Resources3.StringTable.GetString(131148),
                    Resources3.StringTable.GetString(131156),
                    Resources3.StringTable.GetString(131164),
                    Resources3.StringTable.GetString(131172),
                    Resources3.StringTable.GetString(131180)
                });
            }

            // Every item in checkItemsBox starts out checked.
            foreach (CheckBoxComboBoxItem item in (List<CheckBoxComboBoxItem>)GetCheckBoxItems(checkItemsBox))
            {
                SetChecked(item, true);
            }
            // base.OnLoad runs last, so Load handlers see the controls already set up for the
            // platform.
            base.OnLoad(e);
        }

        public void FillPriceGroups()
        {
            // The list is cleared first. If the holder has no price groups (null), it stays empty
            // and SelectedIndex is left unchanged.
            ClearComboItems(GetComboItems(groupComboBox));
            if (this.GetPriceGroupHolder().GetShareGroupPrices() != null)
            {
                foreach (ShareGroupPrices spirce in this.GetPriceGroupHolder().GetShareGroupPrices())
                {
                    // Inside the switch, continue skips the Add for a group that fails the
                    // platform's name test. Platforms without a case here list every group
                    // unfiltered.
                    switch (this.TaskPlatform)
                    {
                        case TaskPlatform.Taobao:
                            {
                                // Taobao and JingDong match on a name prefix.
                                if (!StartsWithText(GetShareGroupName(spirce), Resources3.StringTable.GetString(136710)))
                                {
                                    continue;
                                }
                                break;
                            }
                        case TaskPlatform.JingDong:
                            {
                                if (!StartsWithText(GetShareGroupName(spirce), Resources3.StringTable.GetString(136718)))
                                {
                                    continue;
                                }
                                break;
                            }
                        case TaskPlatform.TBLiuLiang:
                        case TaskPlatform.JDLiuLiang:
                            {
                                // The two traffic platforms match on text anywhere in the name,
                                // using the same test for both.
                                if (!ContainsText(GetShareGroupName(spirce), Resources3.StringTable.GetString(136702)))
                                {
                                    continue;
                                }
                                break;
                            }
                    }
                    AddComboItem(GetComboItems(groupComboBox), spirce);
                }
                if (GetComboItemCount(GetComboItems(groupComboBox)) > 0)
                {
                    groupComboBox.SelectedIndex = 0;
                }
                else
                {
                    // When no group matched, -1 clears the selection so no stale group stays
                    // selected.
                    groupComboBox.SelectedIndex = -1;
                }
            }
        }

        private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        { }

    }
}
