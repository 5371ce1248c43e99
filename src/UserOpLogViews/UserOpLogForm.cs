using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;
using CCWin.SkinControl;
using ESPlus.Serialization;
using VeldeLia;
using VeldeLia.TaskCtrls;
using Reflection3;
using Resources3;
using RoomCommands;

namespace UserOpLogViews
{
	internal class UserOpLogForm : WorkSpace
	{
		private const int UserOpLogMessageType = 201;

		private int currentPageIndex;

		private IContainer components;

		private DataGridView logGrid;

		private SkinPanel topPanel;

		private SkinTextBox keyTextBox;

		private SkinButton nextButton;

		private SkinButton prevButton;

		private SkinButton searchButton;

		private DataGridViewTextBoxColumn userIdColumn;

		private DataGridViewTextBoxColumn createTimeColumn;

		private DataGridViewTextBoxColumn remarkColumn;

		private SkinLabel timeLabel;

		private SkinLabel toLabel;

		private DateTimePicker startDatePicker;

		private DateTimePicker endDatePicker;

		public UserOpLogForm()
		{
			InitializeComponent();
			this.GetHost().AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.HandleMessageReceived));
		}

		protected override void OnLoad(EventArgs e)
		{
			if (!DesignMode)
			{
				// The designer skips this; at run time the range starts two years back and ends
				// two months ahead.
				startDatePicker.Value = DateTime.Now.AddYears(-2);
				endDatePicker.Value = DateTime.Now.AddMonths(2);
			}
			base.OnLoad(e);
		}

		private void HandleMessageReceived(string sourceUserId, int messageType, byte[] content)
		{
			if (messageType != UserOpLogMessageType)
			{
				return;
			}
			UserOpLogPage page = CompactPropertySerializer.Default.Deserialize<UserOpLogPage>(content, 0);
			// Only replies with IsMgr false are shown, matching the flag QueryPage sends.
			if (page == null || page.IsMgr)
			{
				return;
			}
			FillGrid(page);
		}

		public void FillGrid(UserOpLogPage page)
		{
			try
			{
				// Page indexes start at 1, so this disables Next once the pages so far cover the
				// total; for example, page 3 of size 20 with 60 entries gives 60 >= 60.
				if (page.PageIndex * page.PageSize >= page.TotalCount)
				{
					nextButton.Enabled = false;
				}
				else
				{
					nextButton.Enabled = true;
				}
				if (page.PageIndex <= 1)
				{
					prevButton.Enabled = false;
				}
				else
				{
					prevButton.Enabled = true;
				}
				// The page index is taken from the reply rather than the request, so Prev and Next
				// step from the page actually on screen.
				currentPageIndex = page.PageIndex;
				logGrid.Rows.Clear();
				foreach (UserOPLog log in page.UserOPLogs)
				{
					DataGridViewRow row = new DataGridViewRow();
					row.CreateCells(logGrid);
					// Cell order must match the column order: user id, create time, remark.
					row.Cells[0].Value = log.UserID.ToString();
					row.Cells[1].Value = log.CreateTime.ToString(StringTable.GetString(118020));
					row.Cells[2].Value = log.Remark;
					logGrid.Rows.Add(row);
				}
			}
			catch (Exception)
			{
			}
		}

		public RoomCommandHandler GetHost()
		{
			return RoomCommandHandler.GetInstance();
		}

		public TBUser GetCurrentUser()
		{
			return GetHost().GetCurrentUser();
		}

		private void SearchButton_Click(object sender, EventArgs e)
		{
			// A new search always restarts at page 1.
			currentPageIndex = 1;
			QueryPage(1, startDatePicker.Value, endDatePicker.Value, keyTextBox.SkinTxt.Text);
		}

		private void PrevButton_Click(object sender, EventArgs e)
		{
			if (currentPageIndex > 1)
			{
				QueryPage(currentPageIndex - 1, startDatePicker.Value, endDatePicker.Value, keyTextBox.SkinTxt.Text);
				return;
			}
			currentPageIndex = 1;
			prevButton.Enabled = false;
		}

		private void NextButton_Click(object sender, EventArgs e)
		{
			QueryPage(currentPageIndex + 1, startDatePicker.Value, endDatePicker.Value, keyTextBox.SkinTxt.Text);
		}

		private void QueryPage(int pageIndex, DateTime startTime, DateTime endTime, string key)
		{
			try
			{
				uint userId = 0u;
				// A key that is not a number leaves the user id at 0, and the raw text is still
				// sent as Key.
				uint.TryParse(key, out userId);
				UserOpLogPage page = new UserOpLogPage();
				page.PageIndex = pageIndex;
				page.StartTime = startTime;
				page.EndTime = endTime;
				page.UserID = userId;
				page.IsMgr = false;
				page.Key = key;
				GetHost().SendSerialized(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555385)), page, UserOpLogMessageType);
			}
			catch
			{
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
			logGrid = new DataGridView();
			userIdColumn = new DataGridViewTextBoxColumn();
			createTimeColumn = new DataGridViewTextBoxColumn();
			remarkColumn = new DataGridViewTextBoxColumn();
			topPanel = new SkinPanel();
			timeLabel = new SkinLabel();
			toLabel = new SkinLabel();
			startDatePicker = new DateTimePicker();
			endDatePicker = new DateTimePicker();
			keyTextBox = new SkinTextBox();
			nextButton = new SkinButton();
			prevButton = new SkinButton();
			searchButton = new SkinButton();
			((ISupportInitialize)logGrid).BeginInit();
			topPanel.SuspendLayout();
			keyTextBox.SuspendLayout();
			SuspendLayout();

			logGrid.AllowUserToAddRows = false;
			logGrid.AllowUserToDeleteRows = false;
			logGrid.AllowUserToOrderColumns = true;
			alternatingStyle.BackColor = Color.FromArgb(231, 246, 253);
			logGrid.AlternatingRowsDefaultCellStyle = alternatingStyle;
			logGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			logGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			logGrid.BackgroundColor = SystemColors.Window;
			logGrid.BorderStyle = BorderStyle.Fixed3D;
			logGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			headerStyle.BackColor = Color.FromArgb(247, 246, 239);
			headerStyle.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			headerStyle.ForeColor = SystemColors.WindowText;
			headerStyle.SelectionBackColor = SystemColors.Highlight;
			headerStyle.SelectionForeColor = SystemColors.HighlightText;
			headerStyle.WrapMode = DataGridViewTriState.True;
			logGrid.ColumnHeadersDefaultCellStyle = headerStyle;
			logGrid.ColumnHeadersHeight = 26;
			logGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			logGrid.Columns.AddRange(new DataGridViewColumn[]
			{
				userIdColumn,
				createTimeColumn,
				remarkColumn
			});
			cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			cellStyle.BackColor = Color.White;
			cellStyle.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			cellStyle.ForeColor = SystemColors.ControlText;
			cellStyle.SelectionBackColor = Color.FromArgb(59, 188, 240);
			cellStyle.SelectionForeColor = Color.White;
			cellStyle.WrapMode = DataGridViewTriState.False;
			logGrid.DefaultCellStyle = cellStyle;
			logGrid.Dock = DockStyle.Fill;
			logGrid.EnableHeadersVisualStyles = false;
			logGrid.GridColor = SystemColors.GradientActiveCaption;
			logGrid.Location = new Point(0, 53);
			logGrid.Name = StringTable.GetString(15208);
			logGrid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
			logGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			logGrid.RowTemplate.Height = 23;
			logGrid.Size = new Size(838, 506);
			logGrid.TabIndex = 13;

			userIdColumn.HeaderText = StringTable.GetString(149082);
			userIdColumn.Name = StringTable.GetString(87316);
			userIdColumn.ReadOnly = true;

			createTimeColumn.HeaderText = StringTable.GetString(41108);
			createTimeColumn.Name = StringTable.GetString(15408);
			createTimeColumn.ReadOnly = true;

			remarkColumn.HeaderText = StringTable.GetString(148648);
			remarkColumn.Name = StringTable.GetString(87364);
			remarkColumn.ReadOnly = true;

			topPanel.BackColor = Color.Transparent;
			topPanel.Controls.Add(timeLabel);
			topPanel.Controls.Add(toLabel);
			topPanel.Controls.Add(startDatePicker);
			topPanel.Controls.Add(endDatePicker);
			topPanel.Controls.Add(keyTextBox);
			topPanel.Controls.Add(nextButton);
			topPanel.Controls.Add(prevButton);
			topPanel.Controls.Add(searchButton);
			topPanel.ControlState = ControlState.Normal;
			topPanel.Dock = DockStyle.Top;
			topPanel.DownBack = null;
			topPanel.Location = new Point(0, 0);
			topPanel.MouseBack = null;
			topPanel.Name = StringTable.GetString(7272);
			topPanel.NormlBack = null;
			topPanel.Size = new Size(838, 53);
			topPanel.TabIndex = 14;

			timeLabel.ArtTextStyle = ArtTextStyle.None;
			timeLabel.AutoSize = true;
			timeLabel.BackColor = Color.Transparent;
			timeLabel.BorderColor = Color.White;
			timeLabel.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			timeLabel.Location = new Point(222, 15);
			timeLabel.Name = StringTable.GetString(1026);
			timeLabel.Size = new Size(44, 17);
			timeLabel.TabIndex = 11;
			timeLabel.Text = StringTable.GetString(26208);

			toLabel.ArtTextStyle = ArtTextStyle.None;
			toLabel.AutoSize = true;
			toLabel.BackColor = Color.Transparent;
			toLabel.BorderColor = Color.White;
			toLabel.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			toLabel.Location = new Point(400, 15);
			toLabel.Name = StringTable.GetString(1060);
			toLabel.Size = new Size(20, 17);
			toLabel.TabIndex = 12;
			toLabel.Text = StringTable.GetString(26218);

			startDatePicker.Location = new Point(272, 15);
			startDatePicker.Name = StringTable.GetString(87492);
			startDatePicker.Size = new Size(122, 21);
			startDatePicker.TabIndex = 13;

			endDatePicker.Location = new Point(426, 15);
			endDatePicker.Name = StringTable.GetString(87518);
			endDatePicker.Size = new Size(122, 21);
			endDatePicker.TabIndex = 14;

			keyTextBox.BackColor = Color.Transparent;
			keyTextBox.Icon = null;
			keyTextBox.IconIsButton = false;
			keyTextBox.IconMouseState = ControlState.Normal;
			keyTextBox.Location = new Point(20, 10);
			keyTextBox.Margin = new Padding(0);
			keyTextBox.MinimumSize = new Size(28, 28);
			keyTextBox.MouseBack = null;
			keyTextBox.MouseState = ControlState.Normal;
			keyTextBox.Name = StringTable.GetString(128842);
			keyTextBox.NormlBack = null;
			keyTextBox.Padding = new Padding(5);
			keyTextBox.Size = new Size(198, 32);
			keyTextBox.SkinTxt.BorderStyle = BorderStyle.None;
			keyTextBox.SkinTxt.Dock = DockStyle.Fill;
			keyTextBox.SkinTxt.Font = new Font(StringTable.GetString(1276), 9.75f);
			keyTextBox.SkinTxt.Location = new Point(5, 5);
			keyTextBox.SkinTxt.Name = StringTable.GetString(7378);
			keyTextBox.SkinTxt.Size = new Size(188, 18);
			keyTextBox.SkinTxt.TabIndex = 0;
			keyTextBox.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
			keyTextBox.SkinTxt.WaterText = StringTable.GetString(149098);
			keyTextBox.TabIndex = 6;

			nextButton.BackColor = Color.Transparent;
			nextButton.ControlState = ControlState.Normal;
			nextButton.DownBack = null;
			nextButton.InheritColor = false;
			nextButton.Location = new Point(759, 15);
			nextButton.MouseBack = null;
			nextButton.Name = StringTable.GetString(87442);
			nextButton.NormlBack = null;
			nextButton.Size = new Size(75, 23);
			nextButton.TabIndex = 5;
			nextButton.Text = StringTable.GetString(13044);
			nextButton.UseVisualStyleBackColor = true;
			nextButton.Click += new EventHandler(NextButton_Click);

			prevButton.BackColor = Color.Transparent;
			prevButton.ControlState = ControlState.Normal;
			prevButton.DownBack = null;
			prevButton.InheritColor = false;
			prevButton.Location = new Point(678, 15);
			prevButton.MouseBack = null;
			prevButton.Name = StringTable.GetString(87468);
			prevButton.NormlBack = null;
			prevButton.Size = new Size(75, 23);
			prevButton.TabIndex = 5;
			prevButton.Text = StringTable.GetString(13222);
			prevButton.UseVisualStyleBackColor = true;
			prevButton.Click += new EventHandler(PrevButton_Click);

			searchButton.BackColor = Color.Transparent;
			searchButton.ControlState = ControlState.Normal;
			searchButton.DownBack = null;
			searchButton.InheritColor = false;
			searchButton.Location = new Point(572, 15);
			searchButton.MouseBack = null;
			searchButton.Name = StringTable.GetString(42732);
			searchButton.NormlBack = null;
			searchButton.Size = new Size(75, 23);
			searchButton.TabIndex = 4;
			searchButton.Text = StringTable.GetString(26288);
			searchButton.UseVisualStyleBackColor = true;
			searchButton.Click += new EventHandler(SearchButton_Click);

			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(logGrid);
			Controls.Add(topPanel);
			Name = StringTable.GetString(149130);
			Size = new Size(838, 559);
			((ISupportInitialize)logGrid).EndInit();
			topPanel.ResumeLayout(false);
			topPanel.PerformLayout();
			keyTextBox.ResumeLayout(false);
			keyTextBox.PerformLayout();
			ResumeLayout(false);
		}
	}
}
