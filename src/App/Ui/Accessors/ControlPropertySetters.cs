using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ESBasic;
using VeldeLia;
using FileDialogs;
using Forms2;
using Resources3;

namespace App.Ui.Accessors
{
    internal partial class ControlPropertySetters : SkinFormBase
    {
        private int forbidLogCount;
        private object nameTextBox;
        private NavigationCommand currentCommand;
        private int pageIndex;
        private object roomIdTextBox;
        private object descriptionTextBox;
        private object ownerLabel;
        private object lblPageInfo;
        private object addButton;
        private object resultValueLabel;
        private object btnBanMember;
        private object roomBindingSource;
        private object pageSizeBox;
        private object cancelButton;
        private object okButton;
        private object titleLabel;
        private object statusLabel;
        private object btnNextPage;
        private object refreshButton;
        private object previousPageButton;
        private object btnLeaveRoom;
        private object gridView;
        private object filterComboBox;
        private object exportButton;
        private object printButton;
        private object rowCountLabel;
        private object adminPanel;
        private object banButton;
        private object unbanButton;
        private object muteButton;
        private object userIdBox;
        private object kickButton;
        private object inviteButton;
        private object moderatorCheckBox;
        private object lblSelectedName;
        private object btnSetLevel;
        private object logoPictureBox;
        private object headerPanel;
        private object pageGrid;
        private object footerPanel;
        private object dateFromPicker;
        private object dateToPicker;
        private object tooltipHelper;
        private object errorLabel;
        private object reasonTextBox;
        private object durationBox;
        private object resetButton;
        private object applyButton;
        private object loadingIndicator;
        private object autoRefreshCheckBox;
        private object confirmDialog;
        private object selectionCombo;
        private object searchButton;
        private object exportPathBox;
        private object refreshTimer;
        private object contextMenu;
        private object toolStrip;
        private object acmeJRSUJK;
        private Room currentRoom;

        public Room CurrentRoom
        {
            get { return currentRoom; }
            set { currentRoom = value; }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Unregistering stops server replies from reaching this form's controls after it
            // closes. A new delegate for the same method and target compares equal, so it matches
            // the registered one.
            GetClientSession().UnregisterCallback(new CbGeneric<string, int, byte[]>(PopulateRoomData));
            base.OnClosed(e);
        }

        /// <summary>
        /// This callback is shared across replies and routed by sequence number: 510 carries a
        /// member page and 511 a ban-record page. Any other number is ignored, so at most one of
        /// the two pages is set.
        /// </summary>
        private void PopulateRoomData(string clientData, int seqNo, byte[] jsonBytes)
        {
            UserBelongRoomPage page = null;
            ForbidLogPage forbidpage = null;
            if(seqNo == 510)
            {
                page = GetDefaultSerializer().Deserialize<UserBelongRoomPage>(jsonBytes, 0);
            }
            else if (seqNo == 511)
            {
                forbidpage = GetDefaultSerializer().Deserialize<ForbidLogPage>(jsonBytes, 0);
            }
            else
            {
                return;
            }
            if(forbidpage != null)
            {
                UpdatePagingState(forbidpage);
                return;
            }

            if(page == null)
            {
                return;
            }
            // A member page without a room ID is dropped before the grid is cleared, so the rows
            // already shown stay.
            if(IsNullOrEmptyString(GetPageRoomId(page)))
            {
                return;
            }
            // Clearing first makes each reply replace the grid rather than append to it.
            ClearGridRows(GetGridRows(this.pageGrid));
            foreach (UserBelongRoom item in page.UserBelongRooms)
            {
                DataGridViewRow dr = new DataGridViewRow();
                CreateRowCells(dr, pageGrid);
                dr.Cells[0].Value = GetUserId(item);
                dr.Cells[1].Value = GetUserNick(item);
                // Admin and SubAdmin are mapped in the default branch. Any role not listed leaves
                // the role cell empty.
                switch (GetMemberVip(item))
                {
                    case MemberVIP.MainMgr:
                        dr.Cells[2].Value = GetResourceValue3();
                        break;
                    case MemberVIP.Guest:
                        dr.Cells[2].Value = GetResourceValue2();
                        break;
                    case MemberVIP.Member:
                        dr.Cells[2].Value = GetResourceValue4();
                        break;
                    case MemberVIP.SubMgr:
                        dr.Cells[2].Value = GetResourceValue7();
                        break;
                    case MemberVIP.None:
                        dr.Cells[2].Value = GetResourceValue5();
                        break;
                    default:
                        switch (GetMemberVip(item))
                        {
                            case MemberVIP.SubAdmin:
                                dr.Cells[2].Value = GetResourceValue6();
                                break;
                            case MemberVIP.Admin:
                                dr.Cells[2].Value = GetResourceValue1();
                                break;
                        }
                        break;
                }
                dr.Cells[3].Value = GetOperatorId(item);
                dr.Cells[4].Value = GetUpdateTime(item).ToString();
                dr.Cells[5].Value = StringTable.GetString(15128);
                // The tag keeps the source record so a row can be traced back to it.
                dr.Tag = item;
                AddGridRow(GetGridRows(pageGrid), dr);
            }
        }
        public void UpdatePagingState(ForbidLogPage logs)
        {
            try
            {
                // Enabled while the pages up to this index don't cover the total. For example,
                // index 2 with size 20 and total 45 gives 40 < 45, so it is enabled; index 3 gives
                // 60 ≥ 45, so it is disabled.
                if((GetPageIndex(logs) * GetPageSize(logs)) < GetTotalCount(logs))
                {
                    SetControlEnabled(previousPageButton, true);
                }
                else
                {
                    SetControlEnabled(previousPageButton, false);
                }

                // Page indexes start at 1, so this is disabled on the first page.
                if(GetPageIndex(logs) <= 1)
                {
                    SetControlEnabled(btnLeaveRoom, false);
                }
                else
                {
                    SetControlEnabled(btnLeaveRoom, true);
                }

                // The next RequestForbidLogPage asks for the index stored here.
                this.forbidLogCount = GetPageIndex(logs);
                ClearGridRows(GetGridRows(this.gridView));
                foreach(ForbidLog item in logs.ForbidLogs)
                {
                    DataGridViewRow dr = CreateForbidLogRow(item);
                    AddGridRow(GetGridRows(gridView), dr);
                }
            }
            catch(Exception e)
            {}
        }
        private DataGridViewRow CreateForbidLogRow(ForbidLog item)
        {
            DataGridViewRow dr = new DataGridViewRow();
            CreateRowCells(dr, gridView);
            dr.Cells[0].Value = GetForbidUserId(item);
            dr.Cells[1].Value = GetOperatorNick(item);
            dr.Cells[2].Value = GetCreateTime(item).ToString();
            dr.Cells[3].Value = StringTable.GetString(4516);
            dr.Tag = item;
            return dr;
        }
        protected override void OnLoad(EventArgs e)
        {
            SetControlText(GetSkinText(roomBindingSource), GetRoomName(CurrentRoom));
            SetCheckBoxChecked(banButton, IsRoomShareBuyer(CurrentRoom));
            SetCheckBoxChecked(adminPanel, IsRoomShareSeller(CurrentRoom));
            SetControlEnabled(banButton, false);
            SetControlEnabled(adminPanel, false);
            SetControlVisible(autoRefreshCheckBox, false);
            SetNumericValue(userIdBox, ConvertIntToDecimal(GetExtensionPercent(CurrentRoom)));
            SetCheckBoxChecked(loadingIndicator, IsRoomTakeCarsh(CurrentRoom));
            SetControlVisible(loadingIndicator, false);
            // An external ID is shown when present; otherwise the room ID is shown.
            SetControlText(titleLabel, IsNullOrEmptyString(GetExternalId(CurrentRoom)) ? GetRoomId(CurrentRoom) : GetExternalId(CurrentRoom));
            // Only MemberVIP.Admin can edit the sharing flags and see the extra check box.
            // SubAdmin is treated like any other user.
            if(GetSessionData(GetClientSession()) != null && GetMemberVip(GetSessionData(GetClientSession())) == MemberVIP.Admin)
            {
                SetControlVisible(autoRefreshCheckBox, true);
                SetControlEnabled(banButton, true);
                SetControlEnabled(adminPanel, true);
            }
            else
            {
                SetControlBackgroundImage(resultValueLabel, GetResourceValue8());
            }
            // The load asks for ban records only. Member rows arrive when a 510 reply comes in.
            RequestForbidLogPage();
            SetCommand(default(NavigationCommand));
            base.OnLoad(e);
        }
        /// <summary>
        /// This is sent with 511, whose reply PopulateRoomData hands to UpdatePagingState.
        /// </summary>
        private void RequestForbidLogPage()
        {
            ForbidLogPage page = new ForbidLogPage();
            SetForbidPageUserId(page, GetTbUserId(GetSessionInfo(GetClientSession())));
            SetForbidPageIndex(page, forbidLogCount);
            SetForbidPageRoomId(page, GetRoomId(CurrentRoom));
            InvokeSessionMethod(GetClientSession(), GetTypeFromHandle(ResolveTypeHandle(33555380)), page, 511);
        }

        private void OnBrowseClicked(object sender, EventArgs e)
        {
            using (ImagePartSelectionForm frm = new ImagePartSelectionForm())
            {
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The chosen image is stored, converted, in the outgoing room info, and the
                    // preview shows it at once.
                    SetRoomHeadData(nameTextBox, ConvertImage(GetPlatformHost(frm)));
                    SetControlBackgroundImage(resultValueLabel, GetPlatformHost(frm));
                }
            }
        }

        /// <summary>
        /// Room ID and operator come from the current room and the session, not from editable
        /// fields. The form closes with OK right after sending, without waiting for the 513 reply.
        /// </summary>
        private void OnApplyClicked(object sender, EventArgs e)
        {
            SetRoomInfoName(nameTextBox, GetControlText(GetSkinText(roomBindingSource)));
            SetRoomInfoShareBuyer(nameTextBox, IsCheckBoxChecked(banButton));
            SetRoomInfoShareSeller(nameTextBox, IsCheckBoxChecked(adminPanel));
            SetRoomInfoRoomId(nameTextBox, GetRoomId(CurrentRoom));
            SetRoomInfoOperatorId(nameTextBox, GetTbUserId(GetSessionInfo(GetClientSession())));
            SetRoomInfoTakeCarsh(nameTextBox, IsCheckBoxChecked(loadingIndicator));
            // The percent passes through a decimal numeric box, matching the conversion made on
            // load.
            SetRoomInfoExtensionPercent(nameTextBox, ConvertDecimalToInt(GetNumericValue(userIdBox)));
            InvokeSessionMethod(GetClientSession(), GetTypeFromHandle(ResolveTypeHandle(33555335)), nameTextBox, 513);
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }
    }
}
