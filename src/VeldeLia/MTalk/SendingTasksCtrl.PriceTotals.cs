using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZenroNex.Controls.Combox;

namespace VeldeLia.MTalk
{
    /// <summary>
    /// 发布任务控制界面
    /// </summary>
    public partial class SendingTasksCtrl : VeldeLia.TaskCtrls.WorkSpace
    {
        public TaskPlatform TaskPlatform
        {
            get { return currentPlatform; }
            set { currentPlatform = value; }
        }

        /// <summary>
        /// Only LongRange and Advance produce a total. Other modes return 0 and leave TotalLabel as
        /// it was.
        /// </summary>
        private double CalculateTotal()
        {
            double res = 0;
            TaskPayMethods method = (TaskPayMethods)ModeComboBox.SelectedIndex;
            double tmp = 0;
            int count;
            switch (method)
            {
                case TaskPayMethods.LongRange:
                case TaskPayMethods.Advance:
                    res = CalculateLevelBonus();

                    // Advance adds the entered amount to each unit's price, and LongRange does
                    // not. For example, a level bonus of 3, an amount of 100, a rate of 2 and a
                    // quantity of 5 give (3+100+2)*5 = 525.
                    if (method == TaskPayMethods.Advance)
                    {
                        try
                        {
                            tmp = double.Parse(AmountTextBox.SkinTxt.Text);
                            res += tmp;
                        }
                        catch (Exception) { }
                    }

                    // A field that fails to parse adds nothing, and no message is shown for it.
                    try
                    {
                        if (!string.IsNullOrEmpty(RateTextBox.SkinTxt.Text))
                        {
                            tmp = double.Parse(RateTextBox.SkinTxt.Text);
                            res += tmp;
                        }
                    }
                    catch (Exception) { }

                    // If the quantity is empty or not a whole number, the per-unit price is
                    // returned without multiplying.
                    try
                    {
                        if (!string.IsNullOrEmpty(QuantityTextBox.SkinTxt.Text))
                        {
                            count = int.Parse(QuantityTextBox.SkinTxt.Text);
                            res *= count;
                        }
                    }
                    catch (Exception) { }

                    this.TotalLabel.Text = string.Format(Resources3.StringTable.GetString(137190), res) + Resources3.StringTable.GetString(132798);
                    break;

                default:
                    break;
            }

            try
            {
                if (!string.IsNullOrEmpty(QuantityTextBox.SkinTxt.Text))
                {
                    count = int.Parse(QuantityTextBox.SkinTxt.Text);
                    // The label changes only for a positive quantity. Zero, negative or empty
                    // input keeps the previous text.
                    if (count > 0)
                        this.ErrorLabel.Text = string.Format(Resources3.StringTable.GetString(137204), count * Quantity) + Resources3.StringTable.GetString(137214);
                }
            }
            catch (Exception)
            {
                this.ErrorLabel.Text = Resources3.StringTable.GetString(137220);
            }

            RefreshSummary();

            return res;
        }

        private void RefreshSummary()
        {
            double bonus = 0, value = 0;

            bonus += BonusSelector.SelectedIndex;
            // The primary selection counts here only on the default platform, while
            // CalculateLevelBonus always counts it.
            if (this.TaskPlatform == default(TaskPlatform))
                bonus += PrimarySelector.SelectedIndex;

            try
            {
                if (!string.IsNullOrEmpty(AmountTextBox.SkinTxt.Text))
                {
                    value = double.Parse(AmountTextBox.SkinTxt.Text);
                    // Mode 1 adds one for each started 200 above 300. For example, 500 adds 1, 650
                    // adds 2 and 300 adds 0.
                    if (ModeComboBox.SelectedIndex == 1 && value > 300d)
                        bonus += (float)Math.Ceiling((value - 300d) / 200d);
                }
            }
            catch (Exception) { }

            if (!string.IsNullOrEmpty(RateTextBox.SkinTxt.Text))
            {
                try
                {
                    value = double.Parse(RateTextBox.SkinTxt.Text);
                    bonus += value;
                }
                catch (Exception) { }
            }

            this.ResultLabel.Text = string.Empty;

            for (int i = 0; i < LevelSelector.CheckBoxItems.Count; i++)
            {
                if (!LevelSelector.CheckBoxItems[i].Checked) continue;
                // Checkbox i maps to the level flag 1<<i, so the order of the items must follow
                // the AccountLevel bits.
                AccountLevel level = (AccountLevel)(1 << i);
                this.ResultLabel.Text = string.Concat(
                    this.ResultLabel.Text,
                    GetAccountNameFor(level, VeldeLia.TaskPlatform.Taobao),
                    Resources3.StringTable.GetString(106376),
                    (GetMoneyOfAccount(level, selectedPriceGroup) + bonus).ToString(),
                    Resources3.StringTable.GetString(137230));
            }
        }

        private double CalculateLevelBonus()
        {
            double res = 0;

            res += BonusSelector.SelectedIndex;
            res += PrimarySelector.SelectedIndex;

            int acLvs = 0;

            for (int i = 0; i < LevelSelector.CheckBoxItems.Count; i++)
            {
                if (!LevelSelector.CheckBoxItems[i].Checked) continue;
                // If items 0 and 2 are checked, the mask is 5, and the price used is the highest
                // among those levels.
                acLvs |= (1 << i);
            }
            res += GetMaxMoneyOfLevel((AccountLevel)acLvs, selectedPriceGroup);

            double num = 0d;
            try
            {
                if (!string.IsNullOrEmpty(AmountTextBox.SkinTxt.Text))
                {
                    num = double.Parse(AmountTextBox.SkinTxt.Text);
                    if (ModeComboBox.SelectedIndex == 1 && num > 300d)
                        res += (float)Math.Ceiling((num - 300d) / 200d);
                }
            }
            catch (Exception) { }

            return res;
        }

        private void HandleInputChanged(object sender, EventArgs e)
        {
            CalculateTotal();
        }

        private void HandleModeChanged(object sender, EventArgs e)
        {
            // Modes above index 1 need a known owner who has agreed to pay. Otherwise the
            // selection goes back to mode 0.
            if (ModeComboBox.SelectedIndex > 1)
            {
                if (GetOwnerInfo(GetPriceGroupHolder()) == null || !GetAgreeToPay(GetOwnerInfo(GetPriceGroupHolder())))
                {
                    ShowMessage(Resources3.StringTable.GetString(137244));
                    ModeComboBox.SelectedIndex = 0;
                }
            }
            CalculateTotal();
        }

        private void HandlePriceChanged(object sender, EventArgs e)
        {
            CalculateTotal();
        }

        private void HandleTemplateChanged(object sender, EventArgs e)
        {
           ReleaseTaskTemp tmpTemp = TemplateComboBox.SelectedItem as ReleaseTaskTemp;
           // A selection that is not a ReleaseTaskTemp is ignored.
           if (tmpTemp != null) 
                ApplyReleaseTaskSettings(tmpTemp);
        }
    }
}
