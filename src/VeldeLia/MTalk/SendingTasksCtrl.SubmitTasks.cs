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
                SetComment(task, commentTextBox.Text);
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
                if (complaintCheckBox.Checked)
                    SetComplaint(task, ParseInt(equipmentCombo.Text));
                if (realNameCheckBox.Checked)
                    SetSatisfaction(task, ParseInt(platformCombo.Text));
                if (longRangeCheckBox.Checked)
                    SetTaskRequire(task, GetTaskRequire(task) | TaskRequrie.RealNameAuthe);
                if (aheadCheckBox.Checked)
                    SetTaskRequire(task, GetTaskRequire(task) | TaskRequrie.NoChaPing);

                // Gender is 0 when both boxes are checked, 1 for noChaPingCheckBox only and 2 for
                // femaleCheckBox only; with neither checked it is left unset.
                if (noChaPingCheckBox.Checked && femaleCheckBox.Checked)
                    SetGender(task, 0);
                else if (noChaPingCheckBox.Checked)
                    SetGender(task, 1);
                else if (femaleCheckBox.Checked)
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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ReadSessionState() { return RoomCommands.RoomCommandHandler.GetInstance(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRoomList(object a) { return ((RoomCommands.RoomCommandHandler)a).GetReleasedTaskTempPage(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyPriceGroupHolder(object a) { ((RoomCommands.RoomCommandHandler)a).SaveTaskDraft(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRoomInfo(object a) { return ((RoomCommands.RoomCommandHandler)a).GetCurrentUser(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetAccountInfo(object a) { return ((RoomCommands.RoomCommandHandler)a).AccountInfo; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOwnerInfo(object a) { return ((RoomCommands.RoomCommandHandler)a).GetRoom(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetAgreeToPay(object a) { return ((Room)a).AgreeToPay; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckUserPower(object a, UserPower b) { return ((RoomCommands.RoomCommandHandler)a).HasPower(b); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InvokeWithArgs(object a, Type b, object c, int d) { ((RoomCommands.RoomCommandHandler)a).SendSerialized(b, c, d); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentBelongRoom(object a) { return ((TBUser)a).CurrentBelongRoom; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserID(object a) { return ((TBUser)a).UserID; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRoomID(object a) { return ((UserBelongRoom)a).RoomID; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetFabuPoint(object a) { return ((AccountInfo)a).FabuPoint; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object a) { return MessageBox.Show((string)a); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageEx(object a, object b) { return MessageBox.Show((string)a, (string)b); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetDefaultAccount() { return ClientCore.ClientState.GetAppTitle(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime GetNow() { return DateTime.Now; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ParseInt(object a) { return int.Parse((string)a); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal ParseDecimal(object a) { return decimal.Parse((string)a); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ToInt(decimal a) { return decimal.ToInt32(a); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object a) { return ((ComboBox)a).Items; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCheckBoxComboItems(object a) { return ((CheckBoxComboBox)a).Items; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCheckBoxItems(object a) { return ((CheckBoxComboBox)a).CheckBoxItems; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearComboItems(object a) { ((ComboBox.ObjectCollection)a).Clear(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddComboItem(object a, object b) { return ((ComboBox.ObjectCollection)a).Add(b); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object a, object[] b) { ((ComboBox.ObjectCollection)a).AddRange(b); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetComboItemCount(object a) { return ((ComboBox.ObjectCollection)a).Count; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(object a, int b) { ((ListControl)a).SelectedIndex = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectedItem(object a, object b) { ((ComboBox)a).SelectedItem = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetChecked(object a, bool b) { ((CheckBox)a).Checked = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSkinTextBoxText(object a) { return ((CCWin.SkinControl.SkinTextBox)a).SkinTxt; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWaterText(object a, object b) { ((CCWin.SkinControl.SkinWaterTextBox)a).WaterText = (string)b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object a, object b) { ((Control)a).Text = (string)b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlText(object a) { return ((Control)a).Text; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal GetNumericValue(object a) { return ((NumericUpDown)a).Value; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNumericValue(object a, decimal b) { ((NumericUpDown)a).Value = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNewLine() { return Environment.NewLine; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(string[] a) { return string.Concat(a); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool StartsWithText(object a, object b) { return ((string)a).StartsWith((string)b); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ContainsText(object a, object b) { return ((string)a).Contains((string)b); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object a, object b) { return (string)a == (string)b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNullOrEmptyText(object a) { return string.IsNullOrEmpty((string)a); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object SplitString(object a, string[] b, StringSplitOptions c) { return ((string)a).Split(b, c); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetShareGroupName(object a) { return ((ShareGroupPrices)a).Name; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetAutoID(object a) { return ((ShareGroupPrices)a).AutoID; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRoomID(object a, object b) { ((ReleaseTask)a).RoomID = (string)b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAccountLevel(object a, AccountLevel b) { ((ReleaseTask)a).AccountLevel = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCreateTime(object a, DateTime b) { ((ReleaseTask)a).CreateTime = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCreatorID(object a, object b) { ((ReleaseTask)a).CreatorID = (string)b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBuyersCount(object a, int b) { ((ReleaseTask)a).BuyersCount = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetBuyersCount(object a) { return ((ReleaseTask)a).BuyersCount; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLimitAddress(object a, object b) { ((ReleaseTask)a).LimitAddress = (string)b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaxDay(object a, int b) { ((ReleaseTask)a).MaxDay = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPeiceGroupID(object a, int b) { ((ReleaseTask)a).PeiceGroupID = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIsAllowSeler(object a, bool b) { ((ReleaseTask)a).IsAllowSeler = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaxTasksOfDay(object a, int b) { ((ReleaseTask)a).MaxTasksOfDay = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaxTasksOfWeek(object a, int b) { ((ReleaseTask)a).MaxTasksOfWeek = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaxTasksOfMonth(object a, int b) { ((ReleaseTask)a).MaxTasksOfMonth = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTaskPayMethods(object a, TaskPayMethods b) { ((ReleaseTask)a).TaskPayMethods = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TaskPayMethods GetTaskPayMethods(object a) { return ((ReleaseTask)a).TaskPayMethods; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMoney(object a, decimal b) { ((ReleaseTask)a).Money = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRemark(object a, object b) { ((ReleaseTask)a).Remark = (string)b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetComment(object a, object b) { ((ReleaseTask)a).Comment = (string)b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetShopPrice(object a, decimal b) { ((ReleaseTask)a).ShopPrice = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGoodsCount(object a, int b) { ((ReleaseTask)a).GoodsCount = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTaskEquipment(object a, TaskEquipment b) { ((ReleaseTask)a).TaskEquipment = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTaskPlatform(object a, TaskPlatform b) { ((ReleaseTask)a).TaskPlatform = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAddedMoney(object a, decimal b) { ((ReleaseTask)a).AddedMoney = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetScore(object a, int b) { ((ReleaseTask)a).Scroe = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetComplaint(object a, int b) { ((ReleaseTask)a).Complaint = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSatisfaction(object a, int b) { ((ReleaseTask)a).Satisfaction = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGender(object a, int b) { ((ReleaseTask)a).Gender = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTaskRequire(object a, TaskRequrie b) { ((ReleaseTask)a).TaskRequrie = b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TaskRequrie GetTaskRequire(object a) { return ((ReleaseTask)a).TaskRequrie; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTemplateName(object a, object b) { ((ReleaseTaskTemp)a).Name = (string)b; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal GetShopPrice(object a) { return ((ReleaseTaskTemp)a).ShopPrice; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TaskPayMethods GetPayMethods(object a) { return ((ReleaseTaskTemp)a).TaskPayMethods; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetGoodsCount(object a) { return ((ReleaseTaskTemp)a).GoodsCount; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TaskEquipment GetTaskEquipment(object a) { return ((ReleaseTaskTemp)a).TaskEquipment; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetTemplateBuyersCount(object a) { return ((ReleaseTaskTemp)a).BuyersCount; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static decimal GetAddedMoney(object a) { return ((ReleaseTaskTemp)a).AddedMoney; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetMaxDay(object a) { return ((ReleaseTaskTemp)a).MaxDay; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetIsAllowSeler(object a) { return ((ReleaseTaskTemp)a).IsAllowSeler; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetPeiceGroupID(object a) { return ((ReleaseTaskTemp)a).PeiceGroupID; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetScore(object a) { return ((ReleaseTaskTemp)a).Scroe; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetComplaint(object a) { return ((ReleaseTaskTemp)a).Complaint; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSatisfaction(object a) { return ((ReleaseTaskTemp)a).Satisfaction; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TaskRequrie GetTaskRequirement(object a) { return ((ReleaseTaskTemp)a).TaskRequrie; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetLimitAddress(object a) { return ((ReleaseTaskTemp)a).LimitAddress; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetGender(object a) { return ((ReleaseTaskTemp)a).Gender; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetMaxTasksOfDay(object a) { return ((ReleaseTaskTemp)a).MaxTasksOfDay; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetMaxTasksOfWeek(object a) { return ((ReleaseTaskTemp)a).MaxTasksOfWeek; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetMaxTasksOfMonth(object a) { return ((ReleaseTaskTemp)a).MaxTasksOfMonth; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRemark(object a) { return ((ReleaseTaskTemp)a).Remark; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetComment(object a) { return ((ReleaseTaskTemp)a).Comment; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckAccountLevel(object a, AccountLevel b) { return ((ReleaseTaskTemp)a).ContantsAccountLevel(b); }

        /// <summary>
        /// The template part of a task, as a separate ReleaseTaskTemp: renaming it leaves the task
        /// as it is, and the buyer count is the task's own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetTaskTemplate(object a)
        {
            ReleaseTask t = (ReleaseTask)a;
            ReleaseTaskTemp r = new ReleaseTaskTemp();
            r.TaskPayMethods = t.TaskPayMethods; r.TaskEquipment = t.TaskEquipment; r.Name = t.Name;
            r.CreatorID = t.CreatorID; r.CreateTime = t.CreateTime; r.TaskPlatform = t.TaskPlatform;
            r.Money = t.Money; r.AddedMoney = t.AddedMoney; r.BuyersCount = t.BuyersCount;
            r.ShopPrice = t.ShopPrice; r.TaskRequrie = t.TaskRequrie; r.Remark = t.Remark; r.Comment = t.Comment;
            r.AccountLevel = t.AccountLevel; r.LimitAddress = t.LimitAddress; r.MaxTasksOfDay = t.MaxTasksOfDay;
            r.MaxTasksOfWeek = t.MaxTasksOfWeek; r.MaxTasksOfMonth = t.MaxTasksOfMonth; r.GoodsCount = t.GoodsCount;
            r.Scroe = t.Scroe; r.Complaint = t.Complaint; r.Satisfaction = t.Satisfaction; r.Gender = t.Gender;
            r.MaxDay = t.MaxDay; r.GroupPrice = t.GroupPrice; r.PeiceGroupID = t.PeiceGroupID; r.IsAllowSeler = t.IsAllowSeler;
            return r;
        }

        /// <summary>The display name of one account level (the platform is kept on the template that names it).</summary>
        internal static string GetAccountNameFor(AccountLevel level, TaskPlatform platform)
        {
            ReleaseTaskTemp t = new ReleaseTaskTemp();
            t.TaskPlatform = platform;
            return t.GetAccountName(level);
        }

        /// <summary>The price group's price for one account level; no group means no price.</summary>
        internal static float GetMoneyOfAccount(AccountLevel level, ShareGroupPrices group)
        {
            if (group == null) return 0f;
            ReleaseTaskTemp t = new ReleaseTaskTemp();
            t.GroupPrice = group;
            return t.GetMoneyOfAccout(level);
        }

        /// <summary>The highest price among the levels set in the mask (levels are the flags 1 &lt;&lt; i).</summary>
        internal static double GetMaxMoneyOfLevel(AccountLevel levels, ShareGroupPrices group)
        {
            double max = 0;
            for (int i = 0; i < 16; i++)
            {
                AccountLevel level = (AccountLevel)(1 << i);
                if ((levels & level) == level)
                    max = Math.Max(max, GetMoneyOfAccount(level, group));
            }
            return max;
        }
    }
}
