using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ESBasic;
using ESPlus.Serialization;
using VeldeLia;
using RoomCommands;
using App.UserPowers;
using Resources3;

namespace UserPowerManagement5
{
    /// <summary>
    /// Back-office grid of users' room rights, paged by date range and ID, with a context menu to
    /// grant or revoke rights or delete an account.
    /// </summary>
    internal class UserPowerControl : UserControl
    {
        #region Class Variable

        //记录当前索引
        private int m_iStartIndex = 1;

        //当前选中的权限信息
        private UserPowerInfo m_selectedPower;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor

        public UserPowerControl()
        {
            this.InitializeComponent();

            // Runs after InitializeComponent so it overrides the designer's WrapMode of False;
            // moving it earlier would lose the wrapping.
            m_dataGridView_data.DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            // Replies to the page query arrive through this receiver, not as a return value of
            // DoSearch.
            this.ServiceProxy.AddPacketReceivedListener( new CbGeneric<string, int, byte[]>( this.ReceivePager ) );
        }
        #endregion

        #region Override

        protected override void OnLoad(EventArgs e)
        {
            // Guarded so the designer does not set the picker values while editing the control.
            if ( !this.DesignMode )
            {
                //默认查询2年
                this.m_dpStartDate.Value = DateTime.Now.AddYears( -2 );
                // The default window runs from two years back to two months ahead of now.
                this.m_dpEndDate.Value = DateTime.Now.AddMonths( 2 );
            }

            // The dates are set before base.OnLoad so Load handlers already see the default range.
            base.OnLoad( e );
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Receive Server
        private void ReceivePager( string cmdId, int subCmdId, byte[] data )
        {
            // 203 is the same command id DoSearch sends with; other replies are ignored here.
            if ( subCmdId != 203 )
                return;

            UserPowerInfoPage p = CompactPropertySerializer.Default.Deserialize<UserPowerInfoPage>( data, 0 );
            // DoSearch always sends UPISeachType.None, so pages from other search types are
            // dropped.
            if ( p == null || p.UPISeachType != UPISeachType.None )
                return;

            this.BindPowerPage( p );
        }
        #endregion

        #region Event
        public void BindPowerPage( UserPowerInfoPage iPage )
        {
            try
            {
                // Page numbers are 1-based: with PageSize 20 and TotalCount 60, page 3 gives 60 >=
                // 60 and disables Next, while TotalCount 61 keeps it enabled.
                if ( iPage.PageIndex * iPage.PageSize >= iPage.TotalCount )
                    this.m_btnNextPage.Enabled = false;
                else this.m_btnNextPage.Enabled = true;

                if ( iPage.PageIndex <= 1 )
                    this.m_btnPrevPage.Enabled = false;
                else this.m_btnPrevPage.Enabled = true;

                // Tracks the page the server returned, so Prev and Next step from what is shown,
                // not from what was requested.
                m_iStartIndex = iPage.PageIndex;
                m_dataGridView_data.Rows.Clear();

                foreach ( UserPowerInfo item in iPage.UserPowerInfos )
                {
                    DataGridViewRow iRow = new DataGridViewRow();
                    iRow.CreateCells( this.m_dataGridView_data );
                    iRow.Cells[0].Value = item.UserID;
                    iRow.Cells[1].Value = item.UserNoInRoom;
                    iRow.Cells[2].Value = item.RoomNick;
                    iRow.Cells[3].Value = item.CurNick;
                    iRow.Cells[4].Value = item.UpdateTime.ToString("G");
                    iRow.Cells[5].Value = item.GetPowerString();
                    // Column 6 is the button column; CellClick only reacts to this index, so it
                    // must stay in step with the column order in InitializeComponent.
                    iRow.Cells[6].Value = "权限信息";
                    bool bFound = false;
                    try
                    {
                        // Any failure while reading RoomGroups leaves bFound false, and the row
                        // then shows "无分组".
                        foreach ( RoomGroup itemG in this.ServiceProxy.RoomGroups )
                        {
                            if ( itemG.AutoID != item.GroupID )
                                continue;

                            iRow.Cells[7].Value = itemG.Name;
                            bFound = true;
                            break;
                        }
                    }
                    catch ( Exception ) { }

                    if ( !bFound )
                        iRow.Cells[7].Value = "无分组";

                    // The row keeps its record so CellClick can read it back and the revoke
                    // handler can find the row by reference.
                    iRow.Tag = item;
                    this.m_dataGridView_data.Rows.Add( iRow );
                }
            }
            catch ( System.Exception )
            { }
        }
        /// <summary>
        /// Fetched from RoomCommandHandler.GetInstance on every access rather than cached.
        /// </summary>
        public RoomCommandHandler ServiceProxy
        {
            get
            {
                return RoomCommandHandler.GetInstance();
            }
        }
        public TBUser CurrentUser
        {
            get
            {
                return this.ServiceProxy.GetCurrentUser();
            }
        }
        private void m_btnSearch_Click(object sender, EventArgs e)
        {
            // A new search always restarts at page 1.
            m_iStartIndex = 1;
            this.DoSearch( 1, m_dpStartDate.Value, m_dpEndDate.Value, m_skinTBxSearch.SkinTxt.Text );
        }

        private void m_btnPrevPage_Click(object sender, EventArgs e)
        {
            if ( m_iStartIndex <= 1 )
            {
                m_iStartIndex = 1;
                this.m_btnPrevPage.Enabled = false;
                return;
            }

            this.DoSearch( m_iStartIndex - 1, m_dpStartDate.Value, m_dpEndDate.Value, m_skinTBxSearch.SkinTxt.Text );
        }
        private void m_btnNextPage_Click(object sender, EventArgs e)
        {
            this.DoSearch( m_iStartIndex + 1, m_dpStartDate.Value, m_dpEndDate.Value, m_skinTBxSearch.SkinTxt.Text );
        }
        private void DoSearch( int iStartIndex, DateTime iStartDate, DateTime iEndate, string strKey )
        {
            uint iUserID = 0;
            // Text that is not a number leaves UserID at 0, but the raw text is still sent as Key.
            uint.TryParse( strKey, out iUserID );

            UserPowerInfoPage iPage = new UserPowerInfoPage();
            iPage.PageIndex = iStartIndex;
            iPage.StartTime = iStartDate;
            iPage.EndTime = iEndate;
            iPage.UserID = iUserID;
            iPage.Key = strKey;
            iPage.UPISeachType = UPISeachType.None;

            this.ServiceProxy.SendSerialized( typeof( UserPowerInfoPage ), iPage, 203 );
        }

        private void m_dataGridView_data_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ( m_dataGridView_data.Rows == null || m_dataGridView_data.Rows.Count == 0 )
                return;

            // A header click reports RowIndex -1.
            if ( e.RowIndex < 0 || e.RowIndex >= m_dataGridView_data.Rows.Count )
                return;

            if ( e.ColumnIndex != 6 )
                return;

            UserPowerInfo iPower = this.m_dataGridView_data.Rows[e.RowIndex].Tag as UserPowerInfo;
            // Rows without a record, or a missing owner record, stop here before the menu opens.
            if ( iPower == null || this.ServiceProxy.GetUserPowerInfo() == null )
            {
                MessageBox.Show( StringTable.GetString( 11088 ) );
                return;
            }

            // Set before the menu opens so every menu handler acts on the clicked row.
            m_selectedPower = iPower;

            this.m_contextMenuStrip.Show( m_dataGridView_data, this.m_dataGridView_data.PointToClient( MousePosition ) );
        }

        private void m_tsmiRemovePower_Click(object sender, EventArgs e)
        {
            if ( m_selectedPower == null )
            {
                MessageBox.Show( StringTable.GetString( 11088 ) );
                return;
            }

            UserPowerInfo iOwner = this.ServiceProxy.GetUserPowerInfo();
            if ( !iOwner.IsManager() )
            {
                MessageBox.Show( StringTable.GetString( 40160 ) );
                return;
            }

            // The user ID is sent as UTF-8 bytes with command 215; the row is then removed locally
            // without waiting for a reply.
            this.ServiceProxy.SendPacket( Encoding.UTF8.GetBytes( m_selectedPower.UserID ), 215 );

            for ( int i = 0; i < m_dataGridView_data.Rows.Count; i++ )
            {
                // Matches by reference to the object stored in Tag.
                if ( m_dataGridView_data.Rows[i].Tag != (object)m_selectedPower )
                    continue;

                m_dataGridView_data.Rows.RemoveAt( i );
                break;
            }

            MessageBox.Show( StringTable.GetString( 128638 ) );
        }

        private void m_tsmiPointUser_Click(object sender, EventArgs e)
        {
            UserPowerInfo iOwner = this.ServiceProxy.GetUserPowerInfo();
            if ( iOwner == null )
            {
                MessageBox.Show( StringTable.GetString( 148852 ) );
                return;
            }

            // The grantable mask is the union of what each owner power allows. An owner with only
            // ManagerSendTask, for example, gets SendTask | NotSendAdvanceTask.
            UserPower iPower = UserPower.None;
            if ( iOwner.Containt( UserPower.ManagerMgr ) )
            {
                iPower |= UserPower.Recharge;
                iPower |= UserPower.Verify;
                iPower |= UserPower.ManagerRecvTask;
                iPower |= UserPower.ManagerSendTask;
                iPower |= UserPower.ManagerMgr;
            }
            if ( iOwner.Containt( UserPower.ManagerRecvTask ) )
            {
                iPower |= UserPower.RecvTask;
                iPower |= UserPower.RecvAdvanceTask;
            }
            if ( iOwner.Containt( UserPower.ManagerSendTask ) )
            {
                iPower |= UserPower.SendTask;
                iPower |= UserPower.NotSendAdvanceTask;
            }

            using ( UserPowerForm iForm = new UserPowerForm() )
            {
                iForm.SetUserInfo( m_selectedPower );
                // Hands the form the mask built above.
                iForm.ApplyEnabledStates( iPower );
                iForm.SetIsLocked( false );
                iForm.ShowDialog();
            }
        }
        private void m_tsmiDelUser_Click(object sender, EventArgs e)
        {
            UserPowerInfo iOwner = this.ServiceProxy.GetUserPowerInfo();
            if ( iOwner == null )
            {
                MessageBox.Show( "不是管理员，无此权限。" );
                return;
            }

            // Deletion needs Admin; a missing owner record gets the same message.
            if ( !iOwner.Containt( UserPower.Admin ) )
            {
                MessageBox.Show( "不是管理员，无此权限。" );
                return;
            }

            DeleteUserVerInfoPacket iPacket = new DeleteUserVerInfoPacket();
            iPacket.UPID = m_selectedPower.AutoID;
            iPacket.UserID = m_selectedPower.UserID;
            // Command 208 is sent through Query, and the reply bytes are shown as UTF-8 text.
            byte[] pkg = this.ServiceProxy.GetRapidEngine().CustomizeOutter.Query( 208, CompactPropertySerializer.Default.Serialize<DeleteUserVerInfoPacket>( iPacket ) ) as byte[];
            MessageBox.Show( System.Text.Encoding.UTF8.GetString( pkg ) );
        }
        #endregion

        #region Windows Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_tsmiPointUser = new System.Windows.Forms.ToolStripMenuItem();
            this.m_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_tsmiRemovePower = new System.Windows.Forms.ToolStripMenuItem();
            this.m_tsmiDelUser = new System.Windows.Forms.ToolStripMenuItem();
            this.m_skinLabel1 = new CCWin.SkinControl.SkinLabel();
            this.m_skinLabel2 = new CCWin.SkinControl.SkinLabel();
            this.m_dpStartDate = new System.Windows.Forms.DateTimePicker();
            this.m_dpEndDate = new System.Windows.Forms.DateTimePicker();
            this.m_skinTBxSearch = new CCWin.SkinControl.SkinTextBox();
            this.m_btnNextPage = new CCWin.SkinControl.SkinButton();
            this.m_btnPrevPage = new CCWin.SkinControl.SkinButton();
            this.m_btnSearch = new CCWin.SkinControl.SkinButton();
            this.m_dataGridView_data = new System.Windows.Forms.DataGridView();
            this.DG_UserID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DG_AdminID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DG_RoomNick = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DG_UserNick = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DG_UpdateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DG_PowerInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DG_UserPowerInfo = new System.Windows.Forms.DataGridViewButtonColumn();
            this.DG_Group = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.skinPanel1 = new CCWin.SkinControl.SkinPanel();
            this.m_contextMenuStrip.SuspendLayout();
            this.m_skinTBxSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView_data)).BeginInit();
            this.skinPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tsmiPointUser
            // 
            this.m_tsmiPointUser.Name = "m_tsmiPointUser";
            this.m_tsmiPointUser.Size = new System.Drawing.Size(172, 22);
            this.m_tsmiPointUser.Text = "分配权限";
            this.m_tsmiPointUser.Click += new System.EventHandler(this.m_tsmiPointUser_Click);
            // 
            // m_contextMenuStrip
            // 
            this.m_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_tsmiRemovePower,
            this.m_tsmiPointUser,
            this.m_tsmiDelUser});
            this.m_contextMenuStrip.Name = "m_contextMenuStrip";
            this.m_contextMenuStrip.Size = new System.Drawing.Size(173, 70);
            // 
            // m_tsmiRemovePower
            // 
            this.m_tsmiRemovePower.Name = "m_tsmiRemovePower";
            this.m_tsmiRemovePower.Size = new System.Drawing.Size(172, 22);
            this.m_tsmiRemovePower.Text = StringTable.GetString(148884);
            this.m_tsmiRemovePower.Click += new System.EventHandler(this.m_tsmiRemovePower_Click);
            // 
            // m_tsmiDelUser
            // 
            this.m_tsmiDelUser.Name = "m_tsmiDelUser";
            this.m_tsmiDelUser.Size = new System.Drawing.Size(172, 22);
            this.m_tsmiDelUser.Text = "删除该账号";
            this.m_tsmiDelUser.Click += new System.EventHandler(this.m_tsmiDelUser_Click);
            // 
            // m_skinLabel1
            // 
            this.m_skinLabel1.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.m_skinLabel1.AutoSize = true;
            this.m_skinLabel1.BackColor = System.Drawing.Color.Transparent;
            this.m_skinLabel1.BorderColor = System.Drawing.Color.White;
            this.m_skinLabel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_skinLabel1.Location = new System.Drawing.Point(189, 18);
            this.m_skinLabel1.Name = "m_skinLabel1";
            this.m_skinLabel1.Size = new System.Drawing.Size(44, 17);
            this.m_skinLabel1.TabIndex = 19;
            this.m_skinLabel1.Text = "开始:";
            // 
            // m_skinLabel2
            // 
            this.m_skinLabel2.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.m_skinLabel2.AutoSize = true;
            this.m_skinLabel2.BackColor = System.Drawing.Color.Transparent;
            this.m_skinLabel2.BorderColor = System.Drawing.Color.White;
            this.m_skinLabel2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_skinLabel2.Location = new System.Drawing.Point(367, 18);
            this.m_skinLabel2.Name = "m_skinLabel2";
            this.m_skinLabel2.Size = new System.Drawing.Size(20, 17);
            this.m_skinLabel2.TabIndex = 20;
            this.m_skinLabel2.Text = "至";
            // 
            // m_dpStartDate
            // 
            this.m_dpStartDate.Location = new System.Drawing.Point(239, 18);
            this.m_dpStartDate.Name = "m_dpStartDate";
            this.m_dpStartDate.Size = new System.Drawing.Size(122, 21);
            this.m_dpStartDate.TabIndex = 21;
            // 
            // m_dpEndDate
            // 
            this.m_dpEndDate.Location = new System.Drawing.Point(393, 18);
            this.m_dpEndDate.Name = "m_dpEndDate";
            this.m_dpEndDate.Size = new System.Drawing.Size(122, 21);
            this.m_dpEndDate.TabIndex = 22;
            // 
            // m_skinTBxSearch
            // 
            this.m_skinTBxSearch.BackColor = System.Drawing.Color.Transparent;
            this.m_skinTBxSearch.Icon = null;
            this.m_skinTBxSearch.IconIsButton = false;
            this.m_skinTBxSearch.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.m_skinTBxSearch.Location = new System.Drawing.Point(3, 10);
            this.m_skinTBxSearch.Margin = new System.Windows.Forms.Padding(0);
            this.m_skinTBxSearch.MinimumSize = new System.Drawing.Size(28, 28);
            this.m_skinTBxSearch.MouseBack = null;
            this.m_skinTBxSearch.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.m_skinTBxSearch.Name = "m_skinTBxSearch";
            this.m_skinTBxSearch.NormlBack = null;
            this.m_skinTBxSearch.Padding = new System.Windows.Forms.Padding(5);
            this.m_skinTBxSearch.Size = new System.Drawing.Size(177, 32);
            // 
            // 
            // 
            this.m_skinTBxSearch.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_skinTBxSearch.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_skinTBxSearch.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.m_skinTBxSearch.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.m_skinTBxSearch.SkinTxt.Name = "BaseText";
            this.m_skinTBxSearch.SkinTxt.Size = new System.Drawing.Size(167, 18);
            this.m_skinTBxSearch.SkinTxt.TabIndex = 0;
            this.m_skinTBxSearch.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.m_skinTBxSearch.SkinTxt.WaterText = "输入ID";
            this.m_skinTBxSearch.TabIndex = 18;
            // 
            // m_btnNextPage
            // 
            this.m_btnNextPage.BackColor = System.Drawing.Color.Transparent;
            this.m_btnNextPage.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.m_btnNextPage.DownBack = null;
            this.m_btnNextPage.InheritColor = false;
            this.m_btnNextPage.Location = new System.Drawing.Point(727, 19);
            this.m_btnNextPage.MouseBack = null;
            this.m_btnNextPage.Name = "m_btnNextPage";
            this.m_btnNextPage.NormlBack = null;
            this.m_btnNextPage.Size = new System.Drawing.Size(75, 23);
            this.m_btnNextPage.TabIndex = 16;
            this.m_btnNextPage.Text = "下一页";
            this.m_btnNextPage.UseVisualStyleBackColor = true;
            this.m_btnNextPage.Click += new System.EventHandler(this.m_btnNextPage_Click);
            // 
            // m_btnPrevPage
            // 
            this.m_btnPrevPage.BackColor = System.Drawing.Color.Transparent;
            this.m_btnPrevPage.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.m_btnPrevPage.DownBack = null;
            this.m_btnPrevPage.InheritColor = false;
            this.m_btnPrevPage.Location = new System.Drawing.Point(646, 19);
            this.m_btnPrevPage.MouseBack = null;
            this.m_btnPrevPage.Name = "m_btnPrevPage";
            this.m_btnPrevPage.NormlBack = null;
            this.m_btnPrevPage.Size = new System.Drawing.Size(75, 23);
            this.m_btnPrevPage.TabIndex = 17;
            this.m_btnPrevPage.Text = "上一页";
            this.m_btnPrevPage.UseVisualStyleBackColor = true;
            this.m_btnPrevPage.Click += new System.EventHandler(this.m_btnPrevPage_Click);
            // 
            // m_btnSearch
            // 
            this.m_btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.m_btnSearch.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.m_btnSearch.DownBack = null;
            this.m_btnSearch.InheritColor = false;
            this.m_btnSearch.Location = new System.Drawing.Point(540, 19);
            this.m_btnSearch.MouseBack = null;
            this.m_btnSearch.Name = "m_btnSearch";
            this.m_btnSearch.NormlBack = null;
            this.m_btnSearch.Size = new System.Drawing.Size(75, 23);
            this.m_btnSearch.TabIndex = 15;
            this.m_btnSearch.Text = "搜索";
            this.m_btnSearch.UseVisualStyleBackColor = true;
            this.m_btnSearch.Click += new System.EventHandler(this.m_btnSearch_Click);
            // 
            // m_dataGridView_data
            // 
            this.m_dataGridView_data.AllowUserToAddRows = false;
            this.m_dataGridView_data.AllowUserToDeleteRows = false;
            this.m_dataGridView_data.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.m_dataGridView_data.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dataGridView_data.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridView_data.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.m_dataGridView_data.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView_data.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView_data.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(239)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridView_data.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dataGridView_data.ColumnHeadersHeight = 26;
            this.m_dataGridView_data.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dataGridView_data.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DG_UserID,
            this.DG_AdminID,
            this.DG_RoomNick,
            this.DG_UserNick,
            this.DG_UpdateTime,
            this.DG_PowerInfo,
            this.DG_UserPowerInfo,
            this.DG_Group});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(188)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dataGridView_data.DefaultCellStyle = dataGridViewCellStyle3;
            this.m_dataGridView_data.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dataGridView_data.EnableHeadersVisualStyles = false;
            this.m_dataGridView_data.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.m_dataGridView_data.Location = new System.Drawing.Point(0, 53);
            this.m_dataGridView_data.Name = "m_dataGridView_data";
            this.m_dataGridView_data.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.m_dataGridView_data.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_dataGridView_data.RowTemplate.Height = 23;
            this.m_dataGridView_data.Size = new System.Drawing.Size(944, 562);
            this.m_dataGridView_data.TabIndex = 17;
            this.m_dataGridView_data.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridView_data_CellClick);
            // 
            // DG_UserID
            // 
            this.DG_UserID.HeaderText = StringTable.GetString(128728);
            this.DG_UserID.Name = "DG_UserID";
            this.DG_UserID.ReadOnly = true;
            // 
            // DG_AdminID
            // 
            this.DG_AdminID.HeaderText = StringTable.GetString(148762);
            this.DG_AdminID.Name = "DG_AdminID";
            this.DG_AdminID.ReadOnly = true;
            // 
            // DG_RoomNick
            // 
            this.DG_RoomNick.HeaderText = "房间名称";
            this.DG_RoomNick.Name = "DG_RoomNick";
            this.DG_RoomNick.ReadOnly = true;
            // 
            // DG_UserNick
            // 
            this.DG_UserNick.HeaderText = "用户昵称";
            this.DG_UserNick.Name = "DG_UserNick";
            // 
            // DG_UpdateTime
            // 
            this.DG_UpdateTime.HeaderText = "更改/发布时间";
            this.DG_UpdateTime.Name = "DG_UpdateTime";
            // 
            // DG_PowerInfo
            // 
            this.DG_PowerInfo.HeaderText = StringTable.GetString(148738);
            this.DG_PowerInfo.Name = "DG_PowerInfo";
            // 
            // DG_UserPowerInfo
            // 
            this.DG_UserPowerInfo.HeaderText = "权限信息";
            this.DG_UserPowerInfo.Name = "DG_UserPowerInfo";
            // 
            // DG_Group
            // 
            this.DG_Group.HeaderText = "分组";
            this.DG_Group.Name = "DG_Group";
            // 
            // skinPanel1
            // 
            this.skinPanel1.BackColor = System.Drawing.Color.Transparent;
            this.skinPanel1.Controls.Add(this.m_skinLabel1);
            this.skinPanel1.Controls.Add(this.m_skinLabel2);
            this.skinPanel1.Controls.Add(this.m_dpStartDate);
            this.skinPanel1.Controls.Add(this.m_dpEndDate);
            this.skinPanel1.Controls.Add(this.m_skinTBxSearch);
            this.skinPanel1.Controls.Add(this.m_btnNextPage);
            this.skinPanel1.Controls.Add(this.m_btnPrevPage);
            this.skinPanel1.Controls.Add(this.m_btnSearch);
            this.skinPanel1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.skinPanel1.DownBack = null;
            this.skinPanel1.Location = new System.Drawing.Point(0, 0);
            this.skinPanel1.MouseBack = null;
            this.skinPanel1.Name = "skinPanel1";
            this.skinPanel1.NormlBack = null;
            this.skinPanel1.Size = new System.Drawing.Size(944, 53);
            this.skinPanel1.TabIndex = 16;
            // 
            // UserPowerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_dataGridView_data);
            this.Controls.Add(this.skinPanel1);
            this.Name = "UserPowerControl";
            this.Size = new System.Drawing.Size(944, 615);
            this.m_contextMenuStrip.ResumeLayout(false);
            this.m_skinTBxSearch.ResumeLayout(false);
            this.m_skinTBxSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView_data)).EndInit();
            this.skinPanel1.ResumeLayout(false);
            this.skinPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiRemovePower;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiPointUser;
        private System.Windows.Forms.ToolStripMenuItem m_tsmiDelUser;
        private System.Windows.Forms.DataGridViewTextBoxColumn DG_UserID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DG_AdminID;
        private System.Windows.Forms.DataGridViewTextBoxColumn DG_RoomNick;
        private System.Windows.Forms.DataGridViewTextBoxColumn DG_UserNick;
        private System.Windows.Forms.DataGridViewTextBoxColumn DG_UpdateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn DG_PowerInfo;
        private System.Windows.Forms.DataGridViewButtonColumn DG_UserPowerInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn DG_Group;
        private CCWin.SkinControl.SkinLabel m_skinLabel2;
        private System.Windows.Forms.DataGridView m_dataGridView_data;
        private CCWin.SkinControl.SkinPanel skinPanel1;
        private System.Windows.Forms.DateTimePicker m_dpStartDate;
        private CCWin.SkinControl.SkinButton m_btnSearch;
        private System.Windows.Forms.DateTimePicker m_dpEndDate;
        private CCWin.SkinControl.SkinLabel m_skinLabel1;
        private CCWin.SkinControl.SkinTextBox m_skinTBxSearch;
        private CCWin.SkinControl.SkinButton m_btnPrevPage;
        private CCWin.SkinControl.SkinButton m_btnNextPage;
        #endregion
    }
}
