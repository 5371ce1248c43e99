using System;
using System.Text;
using System.Data;
using System.Windows.Forms;

namespace UserPowerManagement
{
    partial class UserPowerForm : VeldeLia.TaskCtrls.WorkSpace
    {
        int currentPageIndex = 0;
        public UserPowerForm()
        {
            InitializeComponent();
            GetConnection().AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(HandleInformation));
        }

        /// <summary>
        /// This is set by a click on the operate cell and read by the context-menu handlers.
        /// </summary>
        VeldeLia.UserPowerInfo selectedPowerInfo = null;

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnLoad(EventArgs e)
        {
            if (!this.DesignMode)
            {
                // The default range runs from two years back to two months ahead. It is set only
                // at run time and before base.OnLoad, so Load handlers see it.
                startTimePicker.Value = DateTime.Now.AddYears(-2);
                endTimePicker.Value = DateTime.Now.AddMonths(2);
            }
            base.OnLoad(e);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleInformation(string commondKey, int nReqLength, byte[] info)
        {
            switch (nReqLength)
            {
                // 203 is the same command code that QueryPage sends.
                case 203:
                    {
                        //. 查询所有的用户操作列表
                        VeldeLia.UserPowerInfoPage pageInfo = ESPlus.Serialization.CompactPropertySerializer.Default.Deserialize<VeldeLia.UserPowerInfoPage>(info, 0);
                        if (pageInfo == null)
                        {
                            break;
                        }
                        // Replies for other search types are ignored, because this page only sends
                        // SendTaskMgr queries.
                        if (pageInfo.UPISeachType != VeldeLia.UPISeachType.SendTaskMgr)
                        {
                            break;
                        }
                        BindPageToGrid(pageInfo);
                        break;
                    }
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void BindPageToGrid(VeldeLia.UserPowerInfoPage pageInfo)
        {
            try
            {
                // Page numbers are 1-based. Next is disabled once the pages so far cover
                // TotalCount. With PageSize 20 and TotalCount 45, page 2 gives 40 < 45 (enabled)
                // and page 3 gives 60 >= 45 (disabled). A TotalCount of 0 disables it at once.
                if ((pageInfo.PageIndex * pageInfo.PageSize) >= pageInfo.TotalCount)
                {
                    nextPageButton.Enabled = false;
                }
                else
                {
                    nextPageButton.Enabled = true;
                }

                if (pageInfo.PageIndex <= 1)
                {
                    prevPageButton.Enabled = false;
                }
                else
                {
                    prevPageButton.Enabled = true;
                }
                // The page index comes from the reply, not the request, so prev and next step from
                // the page actually shown.
                currentPageIndex = pageInfo.PageIndex;
                powerGrid.Rows.Clear();
                DataGridViewRow newRow = null;
                foreach (VeldeLia.UserPowerInfo curUPInfo in pageInfo.UserPowerInfos)
                {
                    newRow = new DataGridViewRow();
                    newRow.CreateCells(powerGrid);
                    // Cells are filled by position, so this order must follow the column order in
                    // the designer's AddRange.
                    newRow.Cells[0].Value = curUPInfo.UserID;
                    newRow.Cells[1].Value = curUPInfo.UserNoInRoom;
                    newRow.Cells[2].Value = curUPInfo.RoomNick;
                    newRow.Cells[3].Value = curUPInfo.CurNick;
                    newRow.Cells[4].Value = curUPInfo.UpdateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    newRow.Cells[5].Value = curUPInfo.GetPowerString();
                    newRow.Cells[6].Value = "操作";

                    bool bFindGroupStatus = false;
                    try
                    {
                        // If RoomGroups throws or has no group with this id, the cell falls
                        // through to "已删除".
                        foreach (VeldeLia.RoomGroup curGroup in GetConnection().RoomGroups)
                        {
                            if (curGroup.AutoID == curUPInfo.GroupID)
                            {
                                bFindGroupStatus = true;
                                newRow.Cells[7].Value = curGroup.Name;
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                    if (bFindGroupStatus == false)
                    {
                        newRow.Cells[7].Value = "已删除";
                    }
                    
                    // The menu handlers find this row again by reference to this object, so the
                    // Tag must be the same instance.
                    newRow.Tag = curUPInfo;
                    powerGrid.Rows.Add(newRow);

                }
            }
            catch (System.Exception)
            {
            }
        }

        public RoomCommands.RoomCommandHandler GetConnection()
        {
            return RoomCommands.RoomCommandHandler.GetInstance();
        }

        public VeldeLia.TBUser GetCurrentUser()
        {
            return GetConnection().GetCurrentUser();
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void searchButton_Click(object sender, EventArgs e)
        {
            // This is provisional until the reply arrives; BindPageToGrid overwrites it.
            this.currentPageIndex = 1;
            QueryPage(1, startTimePicker.Value, endTimePicker.Value, userIdTextBox.SkinTxt.Text);
            
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void prevPageButton_Click(object sender, EventArgs e)
        {
            // This guards a click that arrives while the index is still 0 or 1, such as before any
            // reply has come.
            if (this.currentPageIndex <= 1)
            {
                this.currentPageIndex = 1;
                prevPageButton.Enabled = false;
                return;
            }
            this.QueryPage(currentPageIndex - 1, startTimePicker.Value, endTimePicker.Value, userIdTextBox.SkinTxt.Text);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void nextPageButton_Click(object sender, EventArgs e)
        {
            this.QueryPage(this.currentPageIndex + 1, startTimePicker.Value, endTimePicker.Value, userIdTextBox.SkinTxt.Text);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void QueryPage(int index, DateTime st, DateTime et, string userid)
        {
            uint u64UserID;
            // If parsing fails, including on empty text, the id stays 0. The raw text is still
            // sent in Key.
            uint.TryParse(userid, out u64UserID);

            VeldeLia.UserPowerInfoPage pageInfo = new VeldeLia.UserPowerInfoPage();
            //. 返回指定用户，指定时间范围内使用权限的情况
            pageInfo.UPISeachType = (VeldeLia.UPISeachType.SendTaskMgr);
            pageInfo.StartTime = st;
            pageInfo.EndTime = et;
            pageInfo.PageIndex = index;
            pageInfo.UserID = u64UserID;
            pageInfo.Key = userid;
            GetConnection().SendSerialized(typeof(VeldeLia.UserPowerInfoPage), pageInfo, 203);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void powerGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (powerGrid.Rows == null)
            {
                return;
            }
            if (powerGrid.Rows.Count <= 0)
            {
                return;
            }
            if (e.RowIndex < 0 || e.RowIndex >= powerGrid.Rows.Count)
            {
                return;
            }
            // Only column 6, the operate button column, opens the menu. This index must change if
            // the columns are reordered in the designer.
            if (e.ColumnIndex != 6)
            {
                return;
            }
            VeldeLia.UserPowerInfo curUPInfo = powerGrid.Rows[e.RowIndex].Tag as VeldeLia.UserPowerInfo;
            if (curUPInfo == null || GetConnection().GetUserPowerInfo() == null)
            {
                MessageBox.Show(Resources3.StringTable.GetString(11088));
                return;
            }
            // This is the only place selectedPowerInfo is set. All three menu items act on it.
            this.selectedPowerInfo = curUPInfo;
            contextMenuStrip.Show(powerGrid, powerGrid.PointToClient(MousePosition));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (this.selectedPowerInfo == null)
            {
                MessageBox.Show(Resources3.StringTable.GetString(11088));
                return;
            }
            App.UserPowers.UserPowerForm u64UserInRoom = new App.UserPowers.UserPowerForm();
            try
            {
                u64UserInRoom.SetUserInfo(this.selectedPowerInfo);
                // None enables no power checkboxes, so the dialog is only for viewing.
                u64UserInRoom.ApplyEnabledStates(VeldeLia.UserPower.None);
                u64UserInRoom.SetIsLocked(false);
                u64UserInRoom.ShowDialog();
            }
            finally
            {
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                u64UserInRoom.Dispose();
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (this.selectedPowerInfo == null)
            {
                MessageBox.Show(Resources3.StringTable.GetString(11088));
                return;
            }
            if (!GetConnection().GetUserPowerInfo().IsManager())
            {
                MessageBox.Show(Resources3.StringTable.GetString(40160));
                return;
            }

            //. 向服务器发送删除消息
            this.GetConnection().SendPacket(Encoding.UTF8.GetBytes(this.selectedPowerInfo.UserID.ToString()), 215);

            // The row is removed locally without waiting for a server reply. Only the first row
            // holding this exact object is removed.
            int index = 0;
            while (index < powerGrid.Rows.Count)
            {
                if (powerGrid.Rows[index].Tag == this.selectedPowerInfo)
                {
                    //. 删除该记录
                    powerGrid.Rows.RemoveAt(index);
                    break;
                }
                index++;
            }
            MessageBox.Show(Resources3.StringTable.GetString(128638));
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            // The mask collects the powers the current user may grant. Each manager power the user
            // holds adds its own set, and the sets are combined. Holding none of them leaves None.
            VeldeLia.UserPower up = VeldeLia.UserPower.None;
            if (GetConnection().GetUserPowerInfo() == null)
            {
                MessageBox.Show(Resources3.StringTable.GetString(148852));
                return;
            }

            if (GetConnection().GetUserPowerInfo().Containt(VeldeLia.UserPower.ManagerMgr))
            {
                up |= VeldeLia.UserPower.Recharge;
                up |= VeldeLia.UserPower.Verify;

                up |= VeldeLia.UserPower.ManagerRecvTask;
                up |= VeldeLia.UserPower.ManagerSendTask;
                up |= VeldeLia.UserPower.ManagerMgr;
            }

            if (GetConnection().GetUserPowerInfo().Containt(VeldeLia.UserPower.ManagerRecvTask))
            {
                up |= VeldeLia.UserPower.RecvTask;
                up |= VeldeLia.UserPower.RecvAdvanceTask;
            }

            if (GetConnection().GetUserPowerInfo().Containt(VeldeLia.UserPower.ManagerSendTask))
            {
                up |= VeldeLia.UserPower.SendTask;
                up |= VeldeLia.UserPower.NotSendAdvanceTask;
            }

            App.UserPowers.UserPowerForm setPUIForm = new App.UserPowers.UserPowerForm();
            try
            {
                setPUIForm.SetUserInfo(this.selectedPowerInfo);
                setPUIForm.ApplyEnabledStates(up);
                setPUIForm.SetIsLocked(false);
                setPUIForm.ShowDialog();
            }
            finally
            {
                setPUIForm.Dispose();
            }
        }
    }
}
