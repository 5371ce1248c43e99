using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;



using VeldeLia;
using VeldeLia.TaskCtrls;
using PasswordDialogs2;



using ZenroNex;
using ZenroNex.Controls;

using PaintFramework;
using ZenroNex.Controls.Combox;

namespace App.TaskRows

{
    internal partial class CallForwarders : WorkSpace
    {
        /// <summary>
        /// Publishes a task for the current account, filtered by the checked levels and the
        /// selected device and payment method.
        /// </summary>
        private void SubmitTask(int Status)
        {
            if (User == null)
            {
                return;
            }

            int code = 0;
            for (int i = 0; i < CountCheckBoxItems(GetCheckBoxItems(comboItemsSource)); i++)
            {
                if (IsChecked(((List<CheckBoxComboBoxItem>) GetCheckBoxItems(comboItemsSource))[i]))
                {
                    // Each checked item sets the bit at its own position. For example, checking
                    // items 0 and 2 gives 5.
                    code |= 1 << i;
                }
            }

            if (code == 0)
            {
                // When nothing is checked, all 16 low bits are set, so the task is open to every
                // level.
                code = 65535;
            }


            // The selected indexes are cast straight to the enums, so the order of each combo box
            // must match the enum values.
            PublishTask(Account, Status, (AccountLevel) code, (TaskEquipment) GetSelectedIndex(amountBox), (TaskPayMethods) GetSelectedIndex(channelBox), GetPlatform());
        }

        private void HandleCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (GetGridRows(rowSource) == null)
            {
                return;
            }
            if (CountGridRows(GetGridRows(rowSource)) == 0)
            {
                return;
            }
            if (ReadRowIndex(e) < 0)
            {
                return;
            }
            if (ReadRowIndex(e) >= CountGridRows(GetGridRows(rowSource)))
            {
                return;
            }
            // Only column 9 acts. Header clicks (index -1) and out-of-range rows are ignored.
            if (ReadColumnIndex(e) != 9)
            {
                return;
            }

            // A row tag is tried as a reward task first, then as a release task.
            HongBaoTask task = GetBandTag(GetGridRowAt(GetGridRows(rowSource), ReadRowIndex(e))) as HongBaoTask;
            if (task != null)
            {
                ShowRewardDialog(task);
                return;
            }

            ReleaseTask releaseTask = GetBandTag(GetGridRowAt(GetGridRows(rowSource), ReadRowIndex(e))) as ReleaseTask;
            if (releaseTask != null)
            {
                GrabTask(releaseTask);
                return;
            }

            ShowMessage(Resources3.StringTable.GetString(132204));
        }

        private void ShowRewardDialog(HongBaoTask task)
        {
            if (IsTextEmpty(GetUserPasswordHash(GetPublisherSummary(Account))))
            {
                ShowMessage(Resources3.StringTable.GetString(132906));
                return;
            }

            // Nothing here clears isBusy, so once the password has matched, later clicks skip the
            // dialog.
            if (!isBusy)
            {
                PasswordDialog f = new PasswordDialog();

                DialogResult rt = ShowFormDialog(f);

                if (rt == DialogResult.OK)
                {
                    // An empty entry is rejected even if the stored value matches it.
                    if (!IsTextEmpty(ReadProviderValue(f)) && AreStringsEqual(GetUserPasswordHash(GetPublisherSummary(Account)), ReadProviderValue(f)))
                    {
                        isBusy = true;
                    }
                }
            }

            if (!isBusy)
            {
                ShowMessage(Resources3.StringTable.GetString(132950));
                return;
            }

            // Equal counts mean every slot has been taken.
            if (ReadHongBaoTakeOver(task) == ReadHongBaoTotalCount(task))
            {
                ShowMessage(Resources3.StringTable.GetString(132986));
                return;
            }

            if (GetAccountInfo(Account) == null)
            {
                ShowMessage(Resources3.StringTable.GetString(133016));
                return;
            }

            if (GetCurrentBelongRoom(User) == null)
            {
                ShowMessage(Resources3.StringTable.GetString(132474));
                return;
            }


            string hbno = (string) FindAccountRecord(Account, ReadHongBaoAutoId(task));
            // Only a non-empty result is shown.
            if (!IsTextEmpty(hbno))
            {
                ShowMessage(hbno);
            }
        }
    }
}
