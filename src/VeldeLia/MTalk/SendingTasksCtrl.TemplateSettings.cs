using ZenroNex.Controls.Combox;
using VeldeLia.MTalk;
using VeldeLia.TaskCtrls;
using System;
using System.Collections;
using System.Collections.Generic;

namespace VeldeLia.MTalk
{
	
	public partial class SendingTasksCtrl : WorkSpace
	{
		/// <summary>
		/// Fills every form field from a saved template.
		/// </summary>
		private void ApplyReleaseTaskSettings(ReleaseTaskTemp task)
		{
			SetSelectedIndex(this.LevelSelector, 1);
			SetControlText(GetSkinTextBoxText(this.AmountTextBox), GetShopPrice(task).ToString());
			SetSelectedIndex(this.ModeComboBox, (int)GetPayMethods(task));
			// Goods count starts at 1, so a count of 1 selects index 0.
			SetSelectedIndex(this.BonusSelector, GetGoodsCount(task) - 1);
			SetSelectedIndex(this.PrimarySelector, (int)GetTaskEquipment(task));
			List<CheckBoxComboBoxItem> levelItems = (List<CheckBoxComboBoxItem>)GetCheckBoxItems(this.LevelSelector);
			SetChecked(levelItems[1], true);
			SetControlText(GetSkinTextBoxText(this.QuantityTextBox), GetTemplateBuyersCount(task).ToString());
			// Zero or negative added money leaves the box blank rather than showing 0.
			if (GetAddedMoney(task) > 0m)
			{
				SetControlText(GetSkinTextBoxText(this.RateTextBox), GetAddedMoney(task).ToString());
			}
			else
			{
				SetControlText(GetSkinTextBoxText(this.RateTextBox), string.Empty);
			}
			SetControlText(this.logLevelCombo, GetMaxDay(task).ToString());
			SetChecked(this.clearCheck, GetIsAllowSeler(task));

			// If no group matches the template's ID, the current selection stays.
			foreach (object item in (IEnumerable)GetComboItems(this.groupComboBox))
			{
				ShareGroupPrices group = item as ShareGroupPrices;
				if (group != null && GetAutoID(group) == GetPeiceGroupID(task))
				{
					SetSelectedItem(this.groupComboBox, item);
					break;
				}
			}

			// With no matching entry, the combo keeps its selection but the checkbox is still
			// checked.
			if (GetScore(task) > 0)
			{
				string score = GetScore(task).ToString();
				foreach (object item in (IEnumerable)GetComboItems(this.priorityCombo))
				{
					if (AreStringsEqual(item.ToString(), score))
					{
						SetSelectedItem(this.priorityCombo, item);
						break;
					}
				}
				SetChecked(this.advancePayCheckBox, true);
			}
			else
			{
				SetSelectedIndex(this.priorityCombo, 0);
				SetChecked(this.advancePayCheckBox, false);
			}

			if (GetComplaint(task) > 0)
			{
				string complaint = GetComplaint(task).ToString();
				SetChecked(this.complaintCheckBox, true);
				foreach (object item in (IEnumerable)GetComboItems(this.equipmentCombo))
				{
					if (AreStringsEqual(item.ToString(), complaint))
					{
						SetSelectedItem(this.equipmentCombo, item);
						break;
					}
				}
			}
			else
			{
				SetSelectedIndex(this.equipmentCombo, 0);
				SetChecked(this.complaintCheckBox, false);
			}

			if (GetSatisfaction(task) > 0)
			{
				string satisfaction = GetSatisfaction(task).ToString();
				SetChecked(this.realNameCheckBox, true);
				foreach (object item in (IEnumerable)GetComboItems(this.platformCombo))
				{
					if (AreStringsEqual(item.ToString(), satisfaction))
					{
						SetSelectedItem(this.platformCombo, item);
						break;
					}
				}
			}
			else
			{
				SetSelectedIndex(this.platformCombo, 0);
				SetChecked(this.realNameCheckBox, false);
			}

			SetChecked(this.longRangeCheckBox, (GetTaskRequirement(task) & TaskRequrie.RealNameAuthe) == TaskRequrie.RealNameAuthe);
			SetChecked(this.aheadCheckBox, (GetTaskRequirement(task) & TaskRequrie.NoChaPing) == TaskRequrie.NoChaPing);

			// These platforms set only the first five level entries. The others set eleven, so
			// their level list must hold at least eleven items or indexing throws.
			if (this.TaskPlatform == TaskPlatform.JingDong || this.TaskPlatform == TaskPlatform.JDLiuLiang)
			{
				SetChecked(levelItems[0], CheckAccountLevel(task, AccountLevel.None));
				SetChecked(levelItems[1], CheckAccountLevel(task, AccountLevel.One));
				SetChecked(levelItems[2], CheckAccountLevel(task, AccountLevel.Two));
				SetChecked(levelItems[3], CheckAccountLevel(task, AccountLevel.Three));
				SetChecked(levelItems[4], CheckAccountLevel(task, AccountLevel.Four));
			}
			else
			{
				SetChecked(levelItems[0], CheckAccountLevel(task, AccountLevel.None));
				SetChecked(levelItems[1], CheckAccountLevel(task, AccountLevel.One));
				SetChecked(levelItems[2], CheckAccountLevel(task, AccountLevel.Two));
				SetChecked(levelItems[3], CheckAccountLevel(task, AccountLevel.Three));
				SetChecked(levelItems[4], CheckAccountLevel(task, AccountLevel.Four));
				SetChecked(levelItems[5], CheckAccountLevel(task, AccountLevel.Five));
				SetChecked(levelItems[6], CheckAccountLevel(task, AccountLevel.Drill));
				SetChecked(levelItems[7], CheckAccountLevel(task, AccountLevel.DoubleDrill));
				SetChecked(levelItems[8], CheckAccountLevel(task, AccountLevel.ThreeDrill));
				SetChecked(levelItems[9], CheckAccountLevel(task, AccountLevel.FourDrill));
				SetChecked(levelItems[10], CheckAccountLevel(task, AccountLevel.FileDrill));
			}

			// An empty limit address means no region limit, so every region is checked.
			if (IsNullOrEmptyText(GetLimitAddress(task)))
			{
				SetChecked(this.autoReleaseCheck, false);
				foreach (CheckBoxComboBoxItem item in (List<CheckBoxComboBoxItem>)GetCheckBoxItems(this.checkItemsBox))
				{
					SetChecked(item, true);
				}
			}
			else
			{
				SetChecked(this.autoReleaseCheck, true);
				// Addresses are split on a separator from the string table, with empty pieces
				// dropped. Region items are unchecked first, so earlier checks are cleared, and an
				// address matching no item is ignored.
				foreach (CheckBoxComboBoxItem item in (List<CheckBoxComboBoxItem>)GetCheckBoxItems(this.checkItemsBox))
				{
					SetChecked(item, false);
				}
				string[] addresses = (string[])SplitString(GetLimitAddress(task), new string[] { Resources3.StringTable.GetString(85778) }, StringSplitOptions.RemoveEmptyEntries);
				foreach (string address in addresses)
				{
					foreach (CheckBoxComboBoxItem item in (List<CheckBoxComboBoxItem>)GetCheckBoxItems(this.checkItemsBox))
					{
						if (AreStringsEqual(GetControlText(item), address))
						{
							SetChecked(item, true);
							break;
						}
					}
				}
			}

			// Only 1 and 2 check a checkbox; any other gender value leaves both unchecked.
			SetChecked(this.noChaPingCheckBox, GetGender(task) == 1);
			SetChecked(this.femaleCheckBox, GetGender(task) == 2);

			SetNumericValue(this.delayUpDown, GetMaxTasksOfDay(task));
			SetNumericValue(this.countUpDown, GetMaxTasksOfWeek(task));
			SetNumericValue(this.batchSize, GetMaxTasksOfMonth(task));
			SetControlText(GetSkinTextBoxText(this.accountTextBox), GetRemark(task));
			SetControlText(GetSkinTextBoxText(this.commentTextBox), GetComment(task));
		}
		/// <summary>
		/// Keeps the weekly and monthly limits at or above the daily one. For example, daily 10
		/// with weekly 4 makes weekly 20, and monthly 8 becomes 50.
		/// </summary>
		private void SyncPriceLimits(object sender, EventArgs e)
		{
			if (GetNumericValue(this.countUpDown) < GetNumericValue(this.delayUpDown))
			{
				SetNumericValue(this.countUpDown, GetNumericValue(this.delayUpDown) * 2m);
			}
			if (GetNumericValue(this.batchSize) < GetNumericValue(this.delayUpDown))
			{
				SetNumericValue(this.batchSize, GetNumericValue(this.delayUpDown) * 5m);
			}
		}
		/// <summary>
		/// Keeps the monthly limit at or above the weekly one. For example, weekly 20 with monthly
		/// 15 makes monthly 60.
		/// </summary>
		private void RaiseFloorPriceOnChange(object sender, EventArgs e)
		{
			if (GetNumericValue(this.batchSize) < GetNumericValue(this.countUpDown))
			{
				SetNumericValue(this.batchSize, GetNumericValue(this.countUpDown) * 3m);
			}
		}
		/// <summary>
		/// Same rule as the change handler, run when a value is selected.
		/// </summary>
		private void RaiseFloorPriceOnSelect(object sender, EventArgs e)
		{
			if (GetNumericValue(this.batchSize) < GetNumericValue(this.countUpDown))
			{
				SetNumericValue(this.batchSize, GetNumericValue(this.countUpDown) * 3m);
			}
		}
		private void HandleIgnoredChange(object sender, EventArgs e)
		{
		}
		private void CheckAllItems(object sender, EventArgs e)
		{
			foreach (CheckBoxComboBoxItem item in (List<CheckBoxComboBoxItem>)GetCheckBoxItems(this.checkItemsBox))
			{
				SetChecked(item, true);
			}
		}
	}
}
