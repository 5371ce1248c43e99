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
        private ChangeRoomInfoReq nameTextBox;
        private NavigationCommand currentCommand;
        private int pageIndex;
        private UserBelongRoom roomIdTextBox;
        private object descriptionTextBox;
        private object ownerLabel;
        private CCWin.SkinControl.SkinLabel lblPageInfo;
        private CCWin.SkinControl.SkinLabel addButton;
        private CCWin.SkinControl.SkinPictureBox resultValueLabel;
        private CCWin.SkinControl.SkinPanel btnBanMember;
        private CCWin.SkinControl.SkinTextBox roomBindingSource;
        private object pageSizeBox;
        private CCWin.SkinControl.SkinButton cancelButton;
        private CCWin.SkinControl.SkinButton okButton;
        private CCWin.SkinControl.SkinLabel titleLabel;
        private object statusLabel;
        private CCWin.SkinControl.SkinPanel btnNextPage;
        private object refreshButton;
        private CCWin.SkinControl.SkinButton previousPageButton;
        private CCWin.SkinControl.SkinButton btnLeaveRoom;
        private DataGridView gridView;
        private object filterComboBox;
        private CCWin.SkinControl.SkinButton exportButton;
        private CCWin.SkinControl.SkinButton printButton;
        private object rowCountLabel;
        private CCWin.SkinControl.SkinCheckBox adminPanel;
        private CCWin.SkinControl.SkinCheckBox banButton;
        private object unbanButton;
        private object muteButton;
        private NumericUpDown userIdBox;
        private object kickButton;
        private object inviteButton;
        private object moderatorCheckBox;
        private CCWin.SkinControl.SkinLabel lblSelectedName;
        private CCWin.SkinControl.SkinPanel btnSetLevel;
        private object logoPictureBox;
        private object headerPanel;
        private DataGridView pageGrid;
        private ContextMenuStrip footerPanel;
        private object dateFromPicker;
        private object dateToPicker;
        private object tooltipHelper;
        private object errorLabel;
        private object reasonTextBox;
        private object durationBox;
        private object resetButton;
        private object applyButton;
        private CCWin.SkinControl.SkinCheckBox loadingIndicator;
        private CCWin.SkinControl.SkinButton autoRefreshCheckBox;
        private object confirmDialog;
        private object selectionCombo;
        private CCWin.SkinControl.SkinButton searchButton;
        private object exportPathBox;
        private object refreshTimer;
        private object contextMenu;
        private object toolStrip;
        private CCWin.SkinControl.SkinTextBox memberSearchBox;
        private Room currentRoom;

        public Room CurrentRoom
        {
            get { return currentRoom; }
            set { currentRoom = value; }
        }

        public ControlPropertySetters()
        {
            InitializeComponent();
            // The room change request that OnBrowseClicked and OnApplyClicked fill and send.
            this.nameTextBox = new ChangeRoomInfoReq();
            // The ban log's pages start at 1, as the member pages do.
            this.forbidLogCount = 1;
            // Member (510) and ban-log (511) pages come back through the room handler; OnClosed
            // removes this listener.
            GetClientSession().AddPacketReceivedListener(new CbGeneric<string, int, byte[]>(PopulateRoomData));
        }

        // The designer part is lost: three header labels switch three pages (room settings,
        // member pages, ban log); the member grid's action column opens the rank/ban menu.
        private void InitializeComponent()
        {
            this.addButton = new CCWin.SkinControl.SkinLabel();
            this.lblPageInfo = new CCWin.SkinControl.SkinLabel();
            this.lblSelectedName = new CCWin.SkinControl.SkinLabel();
            this.btnBanMember = new CCWin.SkinControl.SkinPanel();
            this.btnNextPage = new CCWin.SkinControl.SkinPanel();
            this.btnSetLevel = new CCWin.SkinControl.SkinPanel();
            this.titleLabel = new CCWin.SkinControl.SkinLabel();
            this.roomBindingSource = new CCWin.SkinControl.SkinTextBox();
            this.banButton = new CCWin.SkinControl.SkinCheckBox();
            this.adminPanel = new CCWin.SkinControl.SkinCheckBox();
            this.loadingIndicator = new CCWin.SkinControl.SkinCheckBox();
            this.userIdBox = new NumericUpDown();
            this.resultValueLabel = new CCWin.SkinControl.SkinPictureBox();
            this.autoRefreshCheckBox = new CCWin.SkinControl.SkinButton();
            this.okButton = new CCWin.SkinControl.SkinButton();
            this.cancelButton = new CCWin.SkinControl.SkinButton();
            this.memberSearchBox = new CCWin.SkinControl.SkinTextBox();
            this.searchButton = new CCWin.SkinControl.SkinButton();
            this.exportButton = new CCWin.SkinControl.SkinButton();
            this.printButton = new CCWin.SkinControl.SkinButton();
            this.pageGrid = new DataGridView();
            this.gridView = new DataGridView();
            this.btnLeaveRoom = new CCWin.SkinControl.SkinButton();
            this.previousPageButton = new CCWin.SkinControl.SkinButton();
            this.footerPanel = new ContextMenuStrip();
            this.SuspendLayout();

            // Header labels, one per page.
            this.PlaceAt(this, this.addButton, 10, 40);
            this.PlaceAt(this, this.lblPageInfo, 140, 40);
            this.PlaceAt(this, this.lblSelectedName, 270, 40);
            foreach (Panel page in new Panel[] { this.btnBanMember, this.btnNextPage, this.btnSetLevel })
            {
                page.Location = new System.Drawing.Point(4, 66);
                page.Size = new System.Drawing.Size(592, 330);
                this.Controls.Add(page);
            }

            // Room settings page.
            this.PlaceAt(this.btnBanMember, this.titleLabel, 10, 10);
            this.PlaceAt(this.btnBanMember, this.roomBindingSource, 10, 40);
            this.PlaceAt(this.btnBanMember, this.banButton, 10, 76);
            this.PlaceAt(this.btnBanMember, this.adminPanel, 10, 104);
            this.PlaceAt(this.btnBanMember, this.loadingIndicator, 10, 132);
            this.userIdBox.Maximum = 100;
            this.PlaceAt(this.btnBanMember, this.userIdBox, 10, 160);
            this.resultValueLabel.BackgroundImageLayout = ImageLayout.Stretch;
            this.resultValueLabel.Size = new System.Drawing.Size(80, 80);
            this.PlaceAt(this.btnBanMember, this.resultValueLabel, 300, 10);
            this.PlaceAt(this.btnBanMember, this.autoRefreshCheckBox, 300, 100);
            this.PlaceAt(this.btnBanMember, this.okButton, 370, 290);
            this.PlaceAt(this.btnBanMember, this.cancelButton, 480, 290);

            // Member pages: user id to look for, first/previous/next page, the member grid.
            this.PlaceAt(this.btnNextPage, this.memberSearchBox, 10, 6);
            this.PlaceAt(this.btnNextPage, this.searchButton, 260, 6);
            this.PlaceAt(this.btnNextPage, this.exportButton, 370, 6);
            this.PlaceAt(this.btnNextPage, this.printButton, 480, 6);
            this.BuildGrid(this.pageGrid, "UserID", "UserNick", null, "OperatorID", "UpDateTime", "Action");
            this.PlaceAt(this.btnNextPage, this.pageGrid, 10, 40);

            // Ban log: the grid and its previous/next page buttons.
            this.BuildGrid(this.gridView, "UserID", "OperatorNick", "CreateTime", "Action");
            this.PlaceAt(this.btnSetLevel, this.gridView, 10, 6);
            this.PlaceAt(this.btnSetLevel, this.btnLeaveRoom, 370, 290);
            this.PlaceAt(this.btnSetLevel, this.previousPageButton, 480, 290);

            // The rank and ban menu of a member row.
            this.AddMenuItem(VeldeLia.MemberVIP.SubAdmin.ToString(), this.OnSetSubAdmin);
            this.AddMenuItem(VeldeLia.MemberVIP.MainMgr.ToString(), this.OnSetMainManager);
            this.AddMenuItem(VeldeLia.MemberVIP.SubMgr.ToString(), this.OnSetSubManager);
            this.AddMenuItem(VeldeLia.MemberVIP.Member.ToString(), this.OnSetMember);
            this.AddMenuItem(VeldeLia.MemberVIP.Guest.ToString(), this.OnSetGuest);
            this.AddMenuItem(VeldeLia.MemberVIP.None.ToString(), this.OnSetNoLevel);
            this.AddMenuItem("BanMember", this.OnBanMember);
            this.AddMenuItem("ConfirmBan", this.OnConfirmBan);

            this.addButton.Click += new EventHandler(this.OnFirstCommand);
            this.lblPageInfo.Click += new EventHandler(this.OnSecondCommand);
            this.lblSelectedName.Click += new EventHandler(this.OnThirdCommand);
            this.autoRefreshCheckBox.Click += new EventHandler(this.OnBrowseClicked);
            this.okButton.Click += new EventHandler(this.OnApplyClicked);
            this.cancelButton.Click += new EventHandler(this.btnCancel_Click);
            this.searchButton.Click += new EventHandler(this.OnGoToFirstPage);
            this.exportButton.Click += new EventHandler(this.OnGoToPreviousPage);
            this.printButton.Click += new EventHandler(this.OnGoToNextPage);
            this.pageGrid.CellClick += new DataGridViewCellEventHandler(this.OnPageGridCellClick);
            this.gridView.CellClick += new DataGridViewCellEventHandler(this.OnMemberGridCellClick);
            this.btnLeaveRoom.Click += new EventHandler(this.OnLeaveRoom);
            this.previousPageButton.Click += new EventHandler(this.OnEnterRoom);

            // Each control is named after its field; labels, check boxes and buttons show that name.
            foreach (System.Reflection.FieldInfo f in typeof(ControlPropertySetters).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic))
            {
                Control c = f.GetValue(this) as Control;
                if (c == null) continue;
                c.Name = f.Name;
                if (c is Label || c is ButtonBase) c.Text = f.Name;
            }
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Name = "ControlPropertySetters";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void PlaceAt(Control parent, Control c, int x, int y)
        {
            if (c is Label || c is CheckBox) c.AutoSize = true;
            else if (c is ButtonBase) c.Size = new System.Drawing.Size(100, 26);
            else if (c is DataGridView) c.Size = new System.Drawing.Size(570, 240);
            else if (c is TextBoxBase || c is CCWin.SkinControl.SkinTextBox) c.Size = new System.Drawing.Size(240, 28);
            c.Location = new System.Drawing.Point(x, y);
            parent.Controls.Add(c);
        }

        /// <summary>A read-only grid with one column per name; a null name is the image column of the rank.</summary>
        private void BuildGrid(DataGridView grid, params string[] columns)
        {
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            foreach (string name in columns)
            {
                DataGridViewColumn column = name == null ? new DataGridViewImageColumn() : new DataGridViewTextBoxColumn();
                column.Name = name ?? "MemberVip";
                column.HeaderText = column.Name;
                grid.Columns.Add(column);
            }
        }

        private void AddMenuItem(string text, EventHandler handler)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text);
            item.Click += handler;
            this.footerPanel.Items.Add(item);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Unregistering stops server replies from reaching this form's controls after it
            // closes. A new delegate for the same method and target compares equal, so it matches
            // the registered one.
            GetClientSession().RemovePacketReceivedListener(new CbGeneric<string, int, byte[]>(PopulateRoomData));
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
