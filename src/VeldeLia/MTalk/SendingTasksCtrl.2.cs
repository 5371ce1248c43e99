using ZenroNex.Controls.Combox;
using VeldeLia.TaskCtrls;
using System;
using System.Text;
using System.Windows.Forms;

namespace VeldeLia.MTalk
{
    public partial class SendingTasksCtrl : WorkSpace
    {
        /// <summary>
        /// Runs every check in order; the first failing check shows its message and returns, so
        /// nothing is submitted until all of them pass.
        /// </summary>
        private void SubmitTasks(object sender, EventArgs e)
        {
            if (GetCurrentBelongRoom(GetRoomInfo(ReadSessionState())) == null)
            {
                ShowMessage(Resources3.StringTable.GetString(31130));
                return;
            }

            if (selectedPriceGroup == null)
            {
                ShowMessage(Resources3.StringTable.GetString(136726));
                return;
            }

            // Any platform other than Taobao and JingDong needs the SendLL right.
            switch (TaskPlatform)
            {
                case TaskPlatform.Taobao:
                    if (!CheckUserPower(GetPriceGroupHolder(), UserPower.SendTask))
                    {
                        ShowMessage(Resources3.StringTable.GetString(136768));
                        return;
                    }
                    break;
                case TaskPlatform.JingDong:
                    if (!CheckUserPower(GetPriceGroupHolder(), UserPower.SendJD))
                    {
                        ShowMessage(Resources3.StringTable.GetString(136746));
                        return;
                    }
                    break;
                default:
                    if (!CheckUserPower(GetPriceGroupHolder(), UserPower.SendLL))
                    {
                        ShowMessage(Resources3.StringTable.GetString(136790));
                        return;
                    }
                    break;
            }

            if (resetCheck.Checked && string.IsNullOrEmpty(linkTextBox.Text))
            {
                ShowMessageEx(Resources3.StringTable.GetString(136812), GetDefaultAccount());
                return;
            }

            if (string.IsNullOrEmpty(AmountTextBox.Text))
            {
                ShowMessageEx(Resources3.StringTable.GetString(136832), GetDefaultAccount());
                return;
            }

            if (string.IsNullOrEmpty(QuantityTextBox.Text))
            {
                ShowMessageEx(Resources3.StringTable.GetString(136852), GetDefaultAccount());
                return;
            }

            if (string.IsNullOrEmpty(accountTextBox.Text))
            {
                ShowMessageEx(Resources3.StringTable.GetString(136892), GetDefaultAccount());
                this.mainTabControl.SelectTab(this.advancedTabPage);
                return;
            }

            ReleaseTask task = new ReleaseTask();

            // Builds the account-level bitmask: checked item i sets bit i, so checking items 0 and
            // 2 gives 1 | 4 = 5.
            int al = 0;
            for (int i = 0; i < LevelSelector.CheckBoxItems.Count; i++)
            {
                if (LevelSelector.CheckBoxItems[i].Checked)
                {
                    al |= (1 << i);
                }
            }

            // A mask of zero means no level was checked.
            if (al == 0)
            {
                ShowMessageEx(Resources3.StringTable.GetString(136912), GetDefaultAccount());
                this.mainTabControl.SelectTab(this.basicTabPage);
                return;
            }

            if (GetCurrentBelongRoom(GetRoomInfo(ReadSessionState())) == null)
            {
                ShowMessageEx(Resources3.StringTable.GetString(136938), GetDefaultAccount());
                return;
            }

            // Any exception inside, such as a non-numeric entry in a parsed field, ends in the
            // generic failure message.
            try
            {
                SetRoomID(task, GetRoomID(GetCurrentBelongRoom(GetRoomInfo(ReadSessionState()))));
                SetAccountLevel(task, (AccountLevel)al);
                SetCreateTime(task, GetNow());
                SetCreatorID(task, GetUserID(GetRoomInfo(ReadSessionState())));
                // Buyer count is set here because the flow-platform minimum below reads it before
                // the rest of the task is filled in.
                SetBuyersCount(task, ParseInt(QuantityTextBox.Text));

                if (autoReleaseCheck.Checked)
                    SetLimitAddress(task, checkItemsBox.Text);
                else
                    SetLimitAddress(task, string.Empty);

                SetMaxDay(task, ParseInt(logLevelCombo.Text));
                SetPeiceGroupID(task, GetAutoID(selectedPriceGroup));
                SetIsAllowSeler(task, clearCheck.Checked);
                SetMaxTasksOfDay(task, ToInt(delayUpDown.Value));
                SetMaxTasksOfWeek(task, ToInt(countUpDown.Value));
                SetMaxTasksOfMonth(task, ToInt(batchSize.Value));
                SetTaskPayMethods(task, (TaskPayMethods)ModeComboBox.SelectedIndex);

                // Only LongRange and Advance get the computed money; other pay methods leave Money
                // unset.
                switch (GetTaskPayMethods(task))
                {
                    case TaskPayMethods.LongRange:
                    case TaskPayMethods.Advance:
                        SetMoney(task, new decimal(CalculateLevelBonus()));
                        break;
                }

                // This check comes after the pay method is set, because it blocks Advance tasks
                // only for holders with NotSendAdvanceTask.
                if (GetTaskPayMethods(task) == TaskPayMethods.Advance
                    && CheckUserPower(GetPriceGroupHolder(), UserPower.NotSendAdvanceTask))
                {
                    ShowMessage(Resources3.StringTable.GetString(136974));
                    return;
                }

                // Flow-traffic platforms require at least 10 buyers.
                if (TaskPlatform == TaskPlatform.JDLiuLiang || TaskPlatform == TaskPlatform.TBLiuLiang)
                {
                    if (GetBuyersCount(task) < 10)
                    {
                        ShowMessage(Resources3.StringTable.GetString(136996));
                        return;
                    }
                }

                SetRemark(task, accountTextBox.Text);
                SetComment(task, krdq2Dibsec.Text);
                SetShopPrice(task, ParseDecimal(AmountTextBox.Text));
                // The selector index is zero-based, so index 0 means one item.
                SetGoodsCount(task, BonusSelector.SelectedIndex + 1);
                SetTaskEquipment(task, (TaskEquipment)PrimarySelector.SelectedIndex);
                SetTaskPlatform(task, TaskPlatform);

                // An empty extra amount counts as zero.
                if (string.IsNullOrEmpty(RateTextBox.Text))
                    SetAddedMoney(task, new decimal(0));
                else
                    SetAddedMoney(task, ParseDecimal(RateTextBox.Text));

                SetBuyersCount(task, ParseInt(QuantityTextBox.Text));

                if (advancePayCheckBox.Checked)
                    SetScore(task, ParseInt(priorityCombo.Text));
                if (Du2q7Zias6Y.Checked)
                    SetComplaint(task, ParseInt(equipmentCombo.Text));
                if (realNameCheckBox.Checked)
                    SetSatisfaction(task, ParseInt(platformCombo.Text));
                if (longRangeCheckBox.Checked)
                    SetTaskRequire(task, GetTaskRequire(task) | TaskRequrie.RealNameAuthe);
                if (aheadCheckBox.Checked)
                    SetTaskRequire(task, GetTaskRequire(task) | TaskRequrie.NoChaPing);

                // Gender is 0 when both boxes are checked, 1 for noChaPingCheckBox only and 2 for
                // Vthq7NDivTO only; with neither checked it is left unset.
                if (noChaPingCheckBox.Checked && Vthq7NDivTO.Checked)
                    SetGender(task, 0);
                else if (noChaPingCheckBox.Checked)
                    SetGender(task, 1);
                else if (Vthq7NDivTO.Checked)
                    SetGender(task, 2);

                // The point balance must cover buyers times Quantity; for example, 10 buyers with
                // Quantity 3 needs at least 30 points.
                if (GetFabuPoint(GetAccountInfo(ReadSessionState())) < GetBuyersCount(task) * Quantity)
                {
                    ShowMessageEx(Resources3.StringTable.GetString(137104), GetDefaultAccount());
                    return;
                }

                // The template is sent before the task. Its name is nonempty because the earlier
                // check rejects an empty link box when this box is checked.
                if (resetCheck.Checked)
                {
                    ReleaseTaskTemp template = (ReleaseTaskTemp)GetTaskTemplate(task);
                    SetTemplateName(template, linkTextBox.Text);
                    InvokeWithArgs(ReadSessionState(), Type.GetTypeFromHandle(ResolveTypeHandle(33555418)), template, 567);
                }

                InvokeWithArgs(ReadSessionState(), Type.GetTypeFromHandle(ResolveTypeHandle(33555413)), task, 560);
            }
            catch (Exception)
            {
                ShowMessageEx(Resources3.StringTable.GetString(137132), GetDefaultAccount());
            }
        }

        /// <summary>
        /// Accepts only digits and backspace (8); every other typed key is swallowed.
        /// </summary>
        private void FilterIntegerKeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same as the integer filter, but it also lets '.' through.
        /// </summary>
        private void FilterDecimalKeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.')
                if (e.KeyChar != 8)
                    e.Handled = true;
        }

        private void ForwardToInit(object sender, EventArgs e)
        {
            CalculateTotal();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return Reflection3.TypeHandleResolver.ResolveHandle(token);
        }
    }
}
