using ESBasic;
using ESPlus.Serialization;
using ZenroNex.Controls.Combox;
using RoomCommands;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace VeldeLia.TaskCtrls
{
    public partial class SendVirtualTempCtrl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private CCWin.SkinControl.SkinButton confirmButton;
        private CCWin.SkinControl.SkinTextBox amountTextBox;
        private CCWin.SkinControl.SkinComboBox equipmentComboBox;
        private CCWin.SkinControl.SkinLabel platformLabel;
        private CCWin.SkinControl.SkinLabel equipmentLabel;
        private CCWin.SkinControl.SkinLabel titleLabel;
        private CCWin.SkinControl.SkinTextBox nameTextBox;
        private CCWin.SkinControl.SkinLabel priceLabel;
        private CCWin.SkinControl.SkinLabel remarkLabel;
        private CCWin.SkinControl.SkinTextBox codeTextBox;
        private CCWin.SkinControl.SkinLabel materialLabel;
        private CCWin.SkinControl.SkinTextBox remarkTextBox;
        private CCWin.SkinControl.SkinCheckBox activeCheckBox;
        private CCWin.SkinControl.SkinCheckBox lockCheckBox;
        private CCWin.SkinControl.SkinCheckBox printCheckBox;
        private CCWin.SkinControl.SkinComboBox itemsComboBox;
        private CCWin.SkinControl.SkinComboBox categoryComboBox;
        private CCWin.SkinControl.SkinComboBox categoryComboBox2;
        private CCWin.SkinControl.SkinCheckBox autoCheckBox;
        private CCWin.SkinControl.SkinCheckBox requiredCheckBox;
        private CCWin.SkinControl.SkinLabel versionLabel;
        private ZenroNex.Controls.Combox.CheckBoxComboBox checkBoxItems;
        private CCWin.SkinControl.SkinButton addButton;
        private CCWin.SkinControl.SkinButton removeButton;
        private CCWin.SkinControl.SkinCheckBox archivedCheckBox;
        private CCWin.SkinControl.SkinComboBox platformComboBox;
        private CCWin.SkinControl.SkinLabel pageLabel;
        private CCWin.SkinControl.SkinCheckBox pickupCheckBox;
        private CCWin.SkinControl.SkinComboBox sourceComboBox;
        private CCWin.SkinControl.SkinLabel timeLabel;
        private CCWin.SkinControl.SkinLabel stockLabel;
        private CCWin.SkinControl.SkinLabel countLabel;
        private CCWin.SkinControl.SkinTextBox descriptionTextBox;
        private CCWin.SkinControl.SkinLabel sellerLabel;
        private CCWin.SkinControl.SkinButton cancelButton;

        #region  构造函数 

        public SendVirtualTempCtrl()
        {
            InitializeComponent();          
            ((RoomCommandHandler)GetCurrentSession()).AddPacketReceivedListener(new CbGeneric<string, int, byte[]>(this.HandleReleasedPageResponse));
        }

        #endregion

        #region  任务发送结果处理

        /// <summary>
        /// Only reply label 272 is handled. The page is read from the session, not from the content
        /// bytes.
        /// </summary>
        void HandleReleasedPageResponse(String pipeName, int label, byte[] content)
        {
            if (label == 272)//任务发送模板完成
            {
                FillReleaseTasks((OtherReleasedTaskTempPage)ExtractSessionData(GetCurrentSession())); 
            }
        }

        /// <summary>
        /// If the page or its list is null, the combo box keeps its current items. Otherwise index
        /// 0 is always the fixed placeholder string and template i sits at index i + 1.
        /// </summary>
        private void FillReleaseTasks(OtherReleasedTaskTempPage page)
        {
            if (page == null || page.ReleaseTasks == null) return;

            this.sourceComboBox.Items.Clear();
            this.sourceComboBox.Items.Add(Resources3.StringTable.GetString(136464));

            OtherReleasedTaskTempPage orPage = page as OtherReleasedTaskTempPage;
            foreach (OtherReleaseTaskTemp oItem in orPage.ReleaseTasks)
            {
                this.sourceComboBox.Items.Add(oItem);                     
            }

            // The placeholder is preselected, so no template is picked until the user chooses one.
            this.sourceComboBox.SelectedIndex = 0;
        }

        #endregion

        #region  控件事件


        /// <summary>
        /// 页面加载时，对任务申请页面所有的控件进行初始化、赋初始值
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            SetWaterText(GetSkinTextValue(this.nameTextBox), Resources3.StringTable.GetString(143478));
            // These indexes assume the design-time item lists are not empty. The platform starts
            // at index 1, not 0.
            this.equipmentComboBox.SelectedIndex = 0;
            this.categoryComboBox2.SelectedIndex = 0;
            this.categoryComboBox.SelectedIndex = 0;
            this.itemsComboBox.SelectedIndex = 0;
            this.platformComboBox.SelectedIndex = 1;
            // Every check item starts checked, which matches what SelectAllItems does.
            foreach (CheckBoxComboBoxItem cComboBox in (List<CheckBoxComboBoxItem>)GetCheckBoxItems(this.checkBoxItems))
            {
                SetCheckBoxChecked(cComboBox, true);
            }
            // This runs after the defaults are set, so load listeners see the initial selections.
            RaiseUserControlLoad(this, e);
        }

        /// <summary>
        /// 根据任务号是否为空、发送平台类型、任务类型，进行任务申请当前平台的申请
        /// </summary>
        private void OnConfirmClick(Object sender, EventArgs e)
        {
            // Checks run in this order: code, amount, room, power, then the text in nameTextBox.
            // The first failure shows its message and nothing is sent.
            if (IsTextEmpty(GetControlText(GetSkinTextValue(this.codeTextBox))))
            {
                ShowMessage(Resources3.StringTable.GetString(143534));
                return;
            }
            if (IsTextEmpty(GetControlText(GetSkinTextValue(this.amountTextBox))))
            {
                ShowMessage(Resources3.StringTable.GetString(143554));
                return;
            }
            if (GetCurrentBelongRoom(LoadReleaseTasks(GetCurrentSession())) == null)
            {
                ShowMessage(Resources3.StringTable.GetString(31130));
                return;
            }
            if (!CheckUserPower(GetCurrentSession(), UserPower.SendTask))
            {
                ShowMessage(Resources3.StringTable.GetString(143574));
                return;
            }
            if (IsTextEmpty(GetControlText(GetSkinTextValue(this.nameTextBox))))
            {
                ShowConfirmMessage(Resources3.StringTable.GetString(136892), ResolveDefaultService());
                return;
            }
            if (GetCurrentBelongRoom(LoadReleaseTasks(GetCurrentSession())) == null)
            {
                ShowConfirmMessage(Resources3.StringTable.GetString(143598), ResolveDefaultService());
                return;
            }

            // Any exception while parsing or sending shows the single message in the catch block,
            // and no task is sent.
            try
            {
                OtherReleaseTask oTask = new OtherReleaseTask();

                SetTaskName(oTask, GetControlText(GetSkinTextValue(this.codeTextBox)));
                SetTaskRoomId(oTask, GetRoomId(GetCurrentBelongRoom(LoadReleaseTasks(GetCurrentSession()))));
                SetTaskCreateTime(oTask, GetCurrentTime());
                SetTaskCreatorId(oTask, GetUserId(LoadReleaseTasks(GetCurrentSession())));
                // The selected index is cast straight to the enum, so the item order in the combo
                // box must match the declaration order of OtherTaskPlatform.
                SetTaskPlatform(oTask, (OtherTaskPlatform)GetSelectedIndex(this.platformComboBox));
                SetBuyersCount(oTask, ParseInt(GetControlText(GetSkinTextValue(this.descriptionTextBox))));
                // The limit address is the check box combo's text only when archivedCheckBox is
                // checked. Otherwise it is an empty string, never left unset.
                if (IsCheckBoxChecked(this.archivedCheckBox))
                {
                    SetLimitAddress(oTask, GetControlText(this.checkBoxItems));
                }
                else
                {
                    SetLimitAddress(oTask, string.Empty);
                }
                SetTaskMoney(oTask, ParseDecimal(GetControlText(GetSkinTextValue(this.amountTextBox))));
                // This check comes after parsing, so "0.5" stops here and "1" passes. The task
                // built so far is discarded and nothing is sent.
                if (IsLessThan(GetTaskMoney(oTask), new decimal(1)))
                {
                    ShowMessage(Resources3.StringTable.GetString(143638));
                    return;
                }
                SetTaskRemark(oTask, GetControlText(GetSkinTextValue(this.nameTextBox)));
                SetTaskEquipment(oTask, (TaskEquipment)GetSelectedIndex(this.equipmentComboBox));
                // Each optional score is set only when its box is checked. Otherwise the field
                // keeps the value OtherReleaseTask starts with.
                if (IsCheckBoxChecked(this.printCheckBox))
                {
                    SetTaskScore(oTask, ParseInt(GetControlText(this.categoryComboBox2)));
                }
                if (IsCheckBoxChecked(this.lockCheckBox))
                {
                    SetComplaintCount(oTask, ParseInt(GetControlText(this.categoryComboBox)));
                }
                if (IsCheckBoxChecked(this.activeCheckBox))
                {
                    SetSatisfactionScore(oTask, ParseInt(GetControlText(this.itemsComboBox)));
                }
                // Both boxes give mode 0, required only gives 1, and auto only gives 2. With
                // neither box checked, no mode is set.
                if (IsCheckBoxChecked(this.requiredCheckBox) && IsCheckBoxChecked(this.autoCheckBox))
                {
                    SetTaskMode(oTask, 0);
                }
                else if (IsCheckBoxChecked(this.requiredCheckBox))
                {
                    SetTaskMode(oTask, 1);
                }
                else if (IsCheckBoxChecked(this.autoCheckBox))
                {
                    SetTaskMode(oTask, 2);
                }
                // The value comes from remarkTextBox, which OnPlatformChanged may have filled and
                // locked.
                SetTaskUrl(oTask, GetControlText(GetSkinTextValue(this.remarkTextBox)));

                // With pickup checked, the template is sent with command 271 and also appended to
                // the session page. The page is created if it is missing, so the local list holds
                // the template before any 272 reply.
                if (IsCheckBoxChecked(this.pickupCheckBox))
                {
                    QueryCustomizeOutter(GetPassiveCustomizeOutter(GetOwnedRoomList(GetCurrentSession())), 271, ((ICompactSerializer)GetDefaultSerializer()).Serialize<OtherReleaseTaskTemp>((OtherReleaseTaskTemp)GetReleaseTaskTemp(oTask)));
                    if (ExtractSessionData(GetCurrentSession()) == null)
                    {
                        AddReleasedTaskPage(GetCurrentSession(), new OtherReleasedTaskTempPage());
                        ((OtherReleasedTaskTempPage)ExtractSessionData(GetCurrentSession())).ReleaseTasks = new List<OtherReleaseTaskTemp>();
                    }
                    ((OtherReleasedTaskTempPage)ExtractSessionData(GetCurrentSession())).ReleaseTasks.Add((OtherReleaseTaskTemp)GetReleaseTaskTemp(oTask));
                }

                // The task itself always goes out with command 273, whether or not a template was
                // sent.
                SendTaskCommand(GetCurrentSession(), Type.GetTypeFromHandle(ResolveTypeHandle(33555416)), oTask, 273);
            }
            catch (System.Exception)
            {
                ShowConfirmMessage(Resources3.StringTable.GetString(137132), ResolveDefaultService());
            }
        }

        private void OnPriceKeyPress(Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Typed keys are limited to the digits '0' to '9' (48 to 57), '.' and backspace (8).
            // Pasted text is not filtered here.
            if (!((e.KeyChar >= 48 && e.KeyChar <= 57) || e.KeyChar == '.' || e.KeyChar == (char)8))
            {
                e.Handled = true;
            }
        }

        private void SelectAllItems(Object sender, EventArgs e)
        {
            foreach (CheckBoxComboBoxItem cComboBox in (List<CheckBoxComboBoxItem>)GetCheckBoxItems(this.checkBoxItems))
            {
                SetCheckBoxChecked(cComboBox, true);
            }
        }

        private void DeselectAllItems(Object sender, EventArgs e)
        {
            foreach (CheckBoxComboBoxItem cComboBox in (List<CheckBoxComboBoxItem>)GetCheckBoxItems(this.checkBoxItems))
            {
                SetCheckBoxChecked(cComboBox, false);
            }
        }

        private void OnPlatformChanged(Object sender, EventArgs e)
        {
            // The index is cast to the enum here, the same way as when the task is built.
            OtherTaskPlatform oType = (OtherTaskPlatform)GetSelectedIndex(this.platformComboBox);
            switch (oType)
            {
                // These three platforms put fixed text in remarkTextBox and disable it. Any other
                // platform clears the box and enables it again.
                case OtherTaskPlatform.MeiliShuo:
                    SetControlText(GetSkinTextValue(this.remarkTextBox), Resources3.StringTable.GetString(143662));
                    SetControlEnabled(this.remarkTextBox, false);
                    break;

                case OtherTaskPlatform.Mogujie:
                    SetControlText(GetSkinTextValue(this.remarkTextBox), Resources3.StringTable.GetString(143716));
                    SetControlEnabled(this.remarkTextBox, false);
                    break;

                case OtherTaskPlatform.PaiPai:
                    SetControlText(GetSkinTextValue(this.remarkTextBox), Resources3.StringTable.GetString(143764));
                    SetControlEnabled(this.remarkTextBox, false);
                    break;

                default:
                    SetControlText(GetSkinTextValue(this.remarkTextBox), string.Empty);
                    SetControlEnabled(this.remarkTextBox, true);
                    break;
            }
        }
        #endregion
    }
}
