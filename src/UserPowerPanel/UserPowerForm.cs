namespace UserPowerPanel
{
	using ESPlus.Serialization;
	using VeldeLia;
	using VeldeLia.TaskCtrls;
	using Reflection3;
	using Resources3;
	using RoomCommands;
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Text;
	using System.Windows.Forms;

	internal class UserPowerForm : WorkSpace
	{
		private int currentPage;
		private UserPowerInfo selectedInfo;
		private IContainer components;
		private DataGridView gridPowers;
		private CCWin.SkinControl.SkinPanel panelTop;
		private CCWin.SkinControl.SkinTextBox txtKey;
		private CCWin.SkinControl.SkinButton btnNext;
		private CCWin.SkinControl.SkinButton btnPrev;
		private CCWin.SkinControl.SkinButton btnSearch;
		private DataGridViewTextBoxColumn colUserId;
		private DataGridViewTextBoxColumn colUserNo;
		private DataGridViewTextBoxColumn colRoomNick;
		private DataGridViewTextBoxColumn colCurNick;
		private DataGridViewTextBoxColumn colUpdateTime;
		private DataGridViewTextBoxColumn colPower;
		private DataGridViewButtonColumn colOperate;
		private CCWin.SkinControl.SkinLabel lblTime;
		private CCWin.SkinControl.SkinLabel lblTo;
		private DateTimePicker dtpStart;
		private DateTimePicker dtpEnd;
		private ContextMenuStrip menuRow;
		private ToolStripMenuItem menuEdit;
		private ToolStripMenuItem menuDelete;
		private DataGridViewTextBoxColumn colGroup;

		public UserPowerForm()
		{
			InitializeComponent();
			this.ClientSession.AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.HandleServerMessage));
		}

		protected override void OnLoad(EventArgs a)
		{
			// The designer skips the default range of two years back to two months ahead.
			if (!base.DesignMode)
			{
				this.dtpStart.Value = DateTime.Now.AddYears(-2);
				this.dtpEnd.Value = DateTime.Now.AddMonths(2);
			}
			base.OnLoad(a);
		}

		private void HandleServerMessage(string sourceId, int messageType, byte[] data)
		{
			if (messageType != 203)
			{
				return;
			}
			UserPowerInfoPage page = CompactPropertySerializer.Default.Deserialize<UserPowerInfoPage>(data, 0);
			// Only replies of the search type that QueryPage sends are shown.
			if ((page != null) && (page.UPISeachType == UPISeachType.NickError))
			{
				this.FillGrid(page);
			}
		}

		public void FillGrid(UserPowerInfoPage a)
		{
			try
			{
				// Pages are 1-based, so this is the count of rows up to the end of this page. With
				// PageSize 20 on page 3, a TotalCount of 60 gives 60 >= 60 and disables Next,
				// while 61 leaves it enabled.
				if ((a.PageIndex * a.PageSize) >= a.TotalCount)
				{
					this.btnNext.Enabled = false;
				}
				else
				{
					this.btnNext.Enabled = true;
				}
				if (a.PageIndex <= 1)
				{
					this.btnPrev.Enabled = false;
				}
				else
				{
					this.btnPrev.Enabled = true;
				}
				// The page index comes from the reply rather than the request, so Prev and Next
				// always step from the page actually shown.
				this.currentPage = a.PageIndex;
				this.gridPowers.Rows.Clear();
				foreach (UserPowerInfo info in a.UserPowerInfos)
				{
					DataGridViewRow row = new DataGridViewRow();
					row.CreateCells(this.gridPowers);
					// Cell indices follow the AddRange order in InitializeComponent, where index 6
					// is the operate button and index 7 is the group.
					row.Cells[0].Value = info.UserID;
					row.Cells[1].Value = info.UserNoInRoom;
					row.Cells[2].Value = info.RoomNick;
					row.Cells[3].Value = info.CurNick;
					row.Cells[4].Value = info.UpdateTime.ToString(StringTable.GetString(118020));
					row.Cells[5].Value = info.GetPowerString();
					row.Cells[6].Value = StringTable.GetString(15128);
					bool found = false;
					try
					{
						foreach (RoomGroup group in this.ClientSession.RoomGroups)
						{
							if (group.AutoID == info.GroupID)
							{
								row.Cells[7].Value = group.Name;
								found = true;
								break;
							}
						}
					}
					catch
					{
					}
					// This covers both no matching group and a failure while reading the groups.
					if (!found)
					{
						row.Cells[7].Value = StringTable.GetString(148728);
					}
					// CellClick and menuDelete read the record back from the Tag, and delete finds
					// the row by this reference.
					row.Tag = info;
					this.gridPowers.Rows.Add(row);
				}
			}
			catch (Exception)
			{
			}
		}

		public RoomCommandHandler ClientSession => 
			(RoomCommandHandler) RoomCommandHandler.GetInstance();

		public TBUser CurrentUser => 
			(TBUser) this.ClientSession.GetCurrentUser();

		private void btnSearch_Click(object sender, EventArgs e)
		{
			this.currentPage = 1;
			this.QueryPage(1, this.dtpStart.Value, this.dtpEnd.Value, this.txtKey.SkinTxt.Text);
		}

		private void btnPrev_Click(object sender, EventArgs e)
		{
			if (this.currentPage > 1)
			{
				this.QueryPage(this.currentPage - 1, this.dtpStart.Value, this.dtpEnd.Value, this.txtKey.SkinTxt.Text);
			}
			else
			{
				this.currentPage = 1;
				this.btnPrev.Enabled = false;
			}
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			this.QueryPage(this.currentPage + 1, this.dtpStart.Value, this.dtpEnd.Value, this.txtKey.SkinTxt.Text);
		}

		private void QueryPage(int pageIndex, DateTime startTime, DateTime endTime, string key)
		{
			uint userId = 0;
			// If the key is empty, not a number or beyond the uint range, TryParse leaves userId
			// at 0. The raw key is still sent for the keyword search.
			uint.TryParse(key, out userId);
			UserPowerInfoPage page = new UserPowerInfoPage();
			page.PageIndex = pageIndex;
			page.StartTime = startTime;
			page.EndTime = endTime;
			page.UserID = userId;
			page.Key = key;
			page.UPISeachType = UPISeachType.NickError;
			this.ClientSession.SendSerialized(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555386)), page, 203);
		}

		private void gridPowers_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if ((this.gridPowers.Rows == null) || (this.gridPowers.Rows.Count == 0))
			{
				return;
			}
			if ((e.RowIndex < 0) || (e.RowIndex >= this.gridPowers.Rows.Count))
			{
				return;
			}
			// Only the operate button column opens the row menu.
			if (e.ColumnIndex != 6)
			{
				return;
			}
			UserPowerInfo info = this.gridPowers.Rows[e.RowIndex].Tag as UserPowerInfo;
			if (info == null)
			{
				MessageBox.Show(StringTable.GetString(11088));
				return;
			}
			if (this.ClientSession.GetUserPowerInfo() == null)
			{
				MessageBox.Show(StringTable.GetString(11088));
				return;
			}
			this.selectedInfo = info;
			this.menuRow.Show(this.gridPowers, this.gridPowers.PointToClient(Control.MousePosition));
		}

		private void menuEdit_Click(object sender, EventArgs e)
		{
			if (this.selectedInfo == null)
			{
				MessageBox.Show(StringTable.GetString(11088));
				return;
			}
			App.UserPowers.UserPowerForm form = new App.UserPowers.UserPowerForm();
			try
			{
				form.SetUserInfo(this.selectedInfo);
				form.ApplyEnabledStates(UserPower.None);
				form.SetIsLocked(false);
				form.ShowDialog();
			}
			finally
			{
				if (form != null)
				{
					form.Dispose();
				}
			}
		}

		private void menuDelete_Click(object sender, EventArgs e)
		{
			if (this.selectedInfo == null)
			{
				MessageBox.Show(StringTable.GetString(11088));
				return;
			}
			if (!this.ClientSession.GetUserPowerInfo().IsManager())
			{
				MessageBox.Show(StringTable.GetString(40160));
				return;
			}
			// The row is removed locally without waiting for any reply to this packet.
			this.ClientSession.SendPacket(Encoding.UTF8.GetBytes(this.selectedInfo.UserID), 215);
			for (int i = 0; i < this.gridPowers.Rows.Count; i++)
			{
				if (this.gridPowers.Rows[i].Tag == this.selectedInfo)
				{
					this.gridPowers.Rows.RemoveAt(i);
					break;
				}
			}
			MessageBox.Show(StringTable.GetString(128638));
		}

		protected override void Dispose(bool a)
		{
			if (a && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(a);
		}

		private void InitializeComponent()
		{
			DataGridViewCellStyle alternatingStyle;
			DataGridViewCellStyle headerStyle;
			DataGridViewCellStyle cellStyle;
			this.components = new Container();
			alternatingStyle = new DataGridViewCellStyle();
			headerStyle = new DataGridViewCellStyle();
			cellStyle = new DataGridViewCellStyle();
			this.gridPowers = new DataGridView();
			this.colUserId = new DataGridViewTextBoxColumn();
			this.colUserNo = new DataGridViewTextBoxColumn();
			this.colRoomNick = new DataGridViewTextBoxColumn();
			this.colCurNick = new DataGridViewTextBoxColumn();
			this.colUpdateTime = new DataGridViewTextBoxColumn();
			this.colPower = new DataGridViewTextBoxColumn();
			this.colOperate = new DataGridViewButtonColumn();
			this.colGroup = new DataGridViewTextBoxColumn();
			this.panelTop = new CCWin.SkinControl.SkinPanel();
			this.lblTime = new CCWin.SkinControl.SkinLabel();
			this.lblTo = new CCWin.SkinControl.SkinLabel();
			this.dtpStart = new DateTimePicker();
			this.dtpEnd = new DateTimePicker();
			this.txtKey = new CCWin.SkinControl.SkinTextBox();
			this.btnNext = new CCWin.SkinControl.SkinButton();
			this.btnPrev = new CCWin.SkinControl.SkinButton();
			this.btnSearch = new CCWin.SkinControl.SkinButton();
			this.menuRow = new ContextMenuStrip(this.components);
			this.menuEdit = new ToolStripMenuItem();
			this.menuDelete = new ToolStripMenuItem();
			((ISupportInitialize) this.gridPowers).BeginInit();
			this.panelTop.SuspendLayout();
			this.txtKey.SuspendLayout();
			this.menuRow.SuspendLayout();
			this.SuspendLayout();
			this.gridPowers.AllowUserToAddRows = false;
			this.gridPowers.AllowUserToDeleteRows = false;
			this.gridPowers.AllowUserToOrderColumns = true;
			alternatingStyle.BackColor = Color.FromArgb(231, 246, 253);
			this.gridPowers.AlternatingRowsDefaultCellStyle = alternatingStyle;
			this.gridPowers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.gridPowers.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.gridPowers.BackgroundColor = SystemColors.Window;
			this.gridPowers.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.gridPowers.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			headerStyle.BackColor = Color.FromArgb(247, 246, 239);
			headerStyle.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			headerStyle.ForeColor = SystemColors.WindowText;
			headerStyle.SelectionBackColor = SystemColors.Highlight;
			headerStyle.SelectionForeColor = SystemColors.HighlightText;
			headerStyle.WrapMode = DataGridViewTriState.True;
			this.gridPowers.ColumnHeadersDefaultCellStyle = headerStyle;
			this.gridPowers.ColumnHeadersHeight = 26;
			this.gridPowers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.gridPowers.Columns.AddRange(new DataGridViewColumn[] { this.colUserId, this.colUserNo, this.colRoomNick, this.colCurNick, this.colUpdateTime, this.colPower, this.colOperate, this.colGroup });
			cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			cellStyle.BackColor = Color.White;
			cellStyle.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			cellStyle.ForeColor = SystemColors.ControlText;
			cellStyle.SelectionBackColor = Color.FromArgb(59, 188, 240);
			cellStyle.SelectionForeColor = Color.White;
			cellStyle.WrapMode = DataGridViewTriState.False;
			this.gridPowers.DefaultCellStyle = cellStyle;
			this.gridPowers.Dock = DockStyle.Fill;
			this.gridPowers.EnableHeadersVisualStyles = false;
			this.gridPowers.GridColor = SystemColors.GradientActiveCaption;
			this.gridPowers.Location = new Point(0, 53);
			this.gridPowers.Name = StringTable.GetString(15208);
			this.gridPowers.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			this.gridPowers.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.gridPowers.RowTemplate.Height = 23;
			this.gridPowers.Size = new Size(833, 510);
			this.gridPowers.TabIndex = 11;
			this.gridPowers.CellClick += new DataGridViewCellEventHandler(this.gridPowers_CellClick);
			this.colUserId.HeaderText = StringTable.GetString(128728);
			this.colUserId.Name = StringTable.GetString(87316);
			this.colUserId.ReadOnly = true;
			this.colUserNo.HeaderText = StringTable.GetString(148762);
			this.colUserNo.Name = StringTable.GetString(15408);
			this.colUserNo.ReadOnly = true;
			this.colRoomNick.HeaderText = StringTable.GetString(148750);
			this.colRoomNick.Name = StringTable.GetString(87364);
			this.colRoomNick.ReadOnly = true;
			this.colCurNick.HeaderText = StringTable.GetString(128740);
			this.colCurNick.Name = StringTable.GetString(15488);
			this.colUpdateTime.HeaderText = StringTable.GetString(148802);
			this.colUpdateTime.Name = StringTable.GetString(15440);
			this.colPower.HeaderText = StringTable.GetString(148738);
			this.colPower.Name = StringTable.GetString(15470);
			this.colOperate.HeaderText = StringTable.GetString(15128);
			this.colOperate.Name = StringTable.GetString(128780);
			this.colGroup.HeaderText = StringTable.GetString(148814);
			this.colGroup.Name = StringTable.GetString(128806);
			this.panelTop.BackColor = Color.Transparent;
			this.panelTop.Controls.Add(this.lblTime);
			this.panelTop.Controls.Add(this.lblTo);
			this.panelTop.Controls.Add(this.dtpStart);
			this.panelTop.Controls.Add(this.dtpEnd);
			this.panelTop.Controls.Add(this.txtKey);
			this.panelTop.Controls.Add(this.btnNext);
			this.panelTop.Controls.Add(this.btnPrev);
			this.panelTop.Controls.Add(this.btnSearch);
			this.panelTop.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.panelTop.Dock = DockStyle.Top;
			this.panelTop.DownBack = null;
			this.panelTop.Location = new Point(0, 0);
			this.panelTop.MouseBack = null;
			this.panelTop.Name = StringTable.GetString(7272);
			this.panelTop.NormlBack = null;
			this.panelTop.Size = new Size(833, 53);
			this.panelTop.TabIndex = 12;
			this.lblTime.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
			this.lblTime.AutoSize = true;
			this.lblTime.BackColor = Color.Transparent;
			this.lblTime.BorderColor = Color.White;
			this.lblTime.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblTime.Location = new Point(203, 15);
			this.lblTime.Name = StringTable.GetString(1026);
			this.lblTime.Size = new Size(44, 17);
			this.lblTime.TabIndex = 11;
			this.lblTime.Text = StringTable.GetString(26208);
			this.lblTo.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
			this.lblTo.AutoSize = true;
			this.lblTo.BackColor = Color.Transparent;
			this.lblTo.BorderColor = Color.White;
			this.lblTo.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.lblTo.Location = new Point(381, 15);
			this.lblTo.Name = StringTable.GetString(1060);
			this.lblTo.Size = new Size(20, 17);
			this.lblTo.TabIndex = 12;
			this.lblTo.Text = StringTable.GetString(26218);
			this.dtpStart.Location = new Point(253, 15);
			this.dtpStart.Name = StringTable.GetString(87492);
			this.dtpStart.Size = new Size(122, 21);
			this.dtpStart.TabIndex = 13;
			this.dtpEnd.Location = new Point(407, 15);
			this.dtpEnd.Name = StringTable.GetString(87518);
			this.dtpEnd.Size = new Size(122, 21);
			this.dtpEnd.TabIndex = 14;
			this.txtKey.BackColor = Color.Transparent;
			this.txtKey.Icon = null;
			this.txtKey.IconIsButton = false;
			this.txtKey.IconMouseState = CCWin.SkinClass.ControlState.Normal;
			this.txtKey.Location = new Point(17, 7);
			this.txtKey.Margin = new Padding(0);
			this.txtKey.MinimumSize = new Size(28, 28);
			this.txtKey.MouseBack = null;
			this.txtKey.MouseState = CCWin.SkinClass.ControlState.Normal;
			this.txtKey.Name = StringTable.GetString(128842);
			this.txtKey.NormlBack = null;
			this.txtKey.Padding = new Padding(5);
			this.txtKey.Size = new Size(177, 32);
			this.txtKey.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtKey.SkinTxt.Dock = DockStyle.Fill;
			this.txtKey.SkinTxt.Font = new Font(StringTable.GetString(1276), 9.75f);
			this.txtKey.SkinTxt.Location = new Point(5, 5);
			this.txtKey.SkinTxt.Name = StringTable.GetString(7378);
			this.txtKey.SkinTxt.Size = new Size(167, 18);
			this.txtKey.SkinTxt.TabIndex = 0;
			this.txtKey.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
			this.txtKey.SkinTxt.WaterText = StringTable.GetString(148774);
			this.txtKey.TabIndex = 6;
			this.btnNext.BackColor = Color.Transparent;
			this.btnNext.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btnNext.DownBack = null;
			this.btnNext.InheritColor = false;
			this.btnNext.Location = new Point(741, 16);
			this.btnNext.MouseBack = null;
			this.btnNext.Name = StringTable.GetString(87442);
			this.btnNext.NormlBack = null;
			this.btnNext.Size = new Size(75, 23);
			this.btnNext.TabIndex = 5;
			this.btnNext.Text = StringTable.GetString(13044);
			this.btnNext.UseVisualStyleBackColor = true;
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			this.btnPrev.BackColor = Color.Transparent;
			this.btnPrev.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btnPrev.DownBack = null;
			this.btnPrev.InheritColor = false;
			this.btnPrev.Location = new Point(660, 16);
			this.btnPrev.MouseBack = null;
			this.btnPrev.Name = StringTable.GetString(87468);
			this.btnPrev.NormlBack = null;
			this.btnPrev.Size = new Size(75, 23);
			this.btnPrev.TabIndex = 5;
			this.btnPrev.Text = StringTable.GetString(13222);
			this.btnPrev.UseVisualStyleBackColor = true;
			this.btnPrev.Click += new EventHandler(this.btnPrev_Click);
			this.btnSearch.BackColor = Color.Transparent;
			this.btnSearch.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.btnSearch.DownBack = null;
			this.btnSearch.InheritColor = false;
			this.btnSearch.Location = new Point(554, 16);
			this.btnSearch.MouseBack = null;
			this.btnSearch.Name = StringTable.GetString(42732);
			this.btnSearch.NormlBack = null;
			this.btnSearch.Size = new Size(75, 23);
			this.btnSearch.TabIndex = 4;
			this.btnSearch.Text = StringTable.GetString(26288);
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
			this.menuRow.Items.AddRange(new ToolStripItem[] { this.menuEdit, this.menuDelete });
			this.menuRow.Name = StringTable.GetString(15304);
			this.menuRow.Size = new Size(173, 70);
			this.menuEdit.Name = StringTable.GetString(128652);
			this.menuEdit.Size = new Size(172, 22);
			this.menuEdit.Text = StringTable.GetString(148872);
			this.menuEdit.Click += new EventHandler(this.menuEdit_Click);
			this.menuDelete.Name = StringTable.GetString(128692);
			this.menuDelete.Size = new Size(172, 22);
			this.menuDelete.Text = StringTable.GetString(148884);
			this.menuDelete.Click += new EventHandler(this.menuDelete_Click);
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.gridPowers);
			this.Controls.Add(this.panelTop);
			this.Name = StringTable.GetString(148968);
			this.Size = new Size(833, 563);
			((ISupportInitialize) this.gridPowers).EndInit();
			this.panelTop.ResumeLayout(false);
			this.panelTop.PerformLayout();
			this.txtKey.ResumeLayout(false);
			this.txtKey.PerformLayout();
			this.menuRow.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
