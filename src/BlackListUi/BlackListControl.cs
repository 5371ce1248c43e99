using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CCWin.SkinClass;
using CCWin.SkinControl;
using ESBasic;
using ESPlus.Serialization;
using VeldeLia;
using Reflection3;
using Resources3;
using RoomCommands;

namespace BlackListUi
{
    internal class BlackListControl : UserControl
    {
        private int pageIndex = 1;
        private UserBlackList selectedItem;
        private IContainer components;
        private DataGridView grid;
        private ToolStripMenuItem removeMenuItem;
        private ContextMenuStrip contextMenu;
        private SkinTextBox searchBox;
        private SkinButton nextButton;
        private SkinButton prevButton;
        private SkinButton searchButton;
        private SkinPanel topPanel;
        private DataGridViewTextBoxColumn userIdColumn;
        private DataGridViewTextBoxColumn nickColumn;
        private DataGridViewTextBoxColumn opUserColumn;
        private DataGridViewButtonColumn actionColumn;

        public BlackListControl()
        {
            InitializeComponent();
            grid.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            RoomCommandHandler.GetInstance().AddPacketReceivedListener(new CbGeneric<string, int, byte[]>(OnMessage));
        }

        private void OnMessage(string sender, int messageType, byte[] data)
        {
            // Replies come back with the same message type the request is sent with, and every
            // other type is ignored.
            if (messageType != 216)
            {
                return;
            }
            UserBlackListPage page = CompactPropertySerializer.Default.Deserialize<UserBlackListPage>(data, 0);
            FillGrid(page);
        }

        public void FillGrid(UserBlackListPage page)
        {
            try
            {
                // Next is disabled once this page reaches the total. For example, page 3 of size
                // 20 covers 60 entries, so a total of 55 disables Next and a total of 61 enables
                // it.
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
                // The index follows the reply rather than the request, so Prev and Next step from
                // the page actually shown.
                pageIndex = page.PageIndex;
                grid.Rows.Clear();
                foreach (UserBlackList item in page.UserBlackLists)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(grid);
                    row.Cells[0].Value = item.UserID;
                    row.Cells[1].Value = item.Nick;
                    row.Cells[2].Value = item.OpUserID;
                    row.Cells[3].Value = StringTable.GetString(15128);
                    // The row keeps its entry so the remove step can find this row again by
                    // reference.
                    row.Tag = item;
                    grid.Rows.Add(row);
                }
            }
            catch (Exception)
            {
            }
        }

        public RoomCommandHandler GetClient()
        {
            return RoomCommandHandler.GetInstance();
        }

        public TBUser GetCurrentUser()
        {
            return GetClient().GetCurrentUser();
        }

        private void OnSearchClick(object sender, EventArgs e)
        {
            // A new search always restarts at page 1.
            pageIndex = 1;
            RequestPage(1, searchBox.SkinTxt.Text);
        }

        private void OnPrevClick(object sender, EventArgs e)
        {
            if (pageIndex > 1)
            {
                RequestPage(pageIndex - 1, searchBox.SkinTxt.Text);
                return;
            }
            // On the first page this only resets the state and sends nothing.
            pageIndex = 1;
            prevButton.Enabled = false;
        }

        private void OnNextClick(object sender, EventArgs e)
        {
            RequestPage(pageIndex + 1, searchBox.SkinTxt.Text);
        }

        private void RequestPage(int index, string key)
        {
            uint userId = 0u;
            // A key that is not a whole number leaves userId at 0, while the raw text is still
            // sent as the keyword.
            uint.TryParse(key, out userId);
            UserBlackListPage page = new UserBlackListPage();
            page.PageIndex = index;
            page.UserID = userId;
            page.Key = key;
            GetClient().SendSerialized(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555390)), page, 216);
        }

        private void OnCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (grid.Rows == null || grid.Rows.Count == 0)
            {
                return;
            }
            if (e.RowIndex < 0 || e.RowIndex >= grid.Rows.Count)
            {
                return;
            }
            // Only the action column opens the menu.
            if (e.ColumnIndex != 3)
            {
                return;
            }
            UserBlackList item = grid.Rows[e.RowIndex].Tag as UserBlackList;
            // Power info is only checked for presence here; the manager rule is applied on
            // removal.
            if (item == null || GetClient().GetUserPowerInfo() == null)
            {
                MessageBox.Show(StringTable.GetString(11088));
                return;
            }
            selectedItem = item;
            // selectedItem must be set before the menu opens, because OnRemoveClick reads it.
            contextMenu.Show(grid, grid.PointToClient(Control.MousePosition));
        }

        private void OnRemoveClick(object sender, EventArgs e)
        {
            if (selectedItem == null)
            {
                MessageBox.Show(StringTable.GetString(11088));
                return;
            }
            if (!GetClient().GetUserPowerInfo().IsManager())
            {
                MessageBox.Show(StringTable.GetString(40160));
                return;
            }
            GetClient().SendPacket(Encoding.UTF8.GetBytes(selectedItem.UserID), 212);
            // The row is dropped right after the packet is sent, without waiting for any reply.
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if (grid.Rows[i].Tag == selectedItem)
                {
                    grid.Rows.RemoveAt(i);
                    break;
                }
            }
            MessageBox.Show(StringTable.GetString(128638));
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
            components = new Container();
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            grid = new DataGridView();
            userIdColumn = new DataGridViewTextBoxColumn();
            nickColumn = new DataGridViewTextBoxColumn();
            opUserColumn = new DataGridViewTextBoxColumn();
            actionColumn = new DataGridViewButtonColumn();
            removeMenuItem = new ToolStripMenuItem();
            contextMenu = new ContextMenuStrip(components);
            searchBox = new SkinTextBox();
            nextButton = new SkinButton();
            prevButton = new SkinButton();
            searchButton = new SkinButton();
            topPanel = new SkinPanel();
            ((ISupportInitialize)grid).BeginInit();
            contextMenu.SuspendLayout();
            searchBox.SuspendLayout();
            topPanel.SuspendLayout();
            SuspendLayout();

            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToOrderColumns = true;
            alternatingStyle.BackColor = Color.FromArgb(231, 246, 253);
            grid.AlternatingRowsDefaultCellStyle = alternatingStyle;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            grid.BackgroundColor = SystemColors.Window;
            grid.BorderStyle = BorderStyle.Fixed3D;
            grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = Color.FromArgb(247, 246, 239);
            headerStyle.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            grid.ColumnHeadersDefaultCellStyle = headerStyle;
            grid.ColumnHeadersHeight = 26;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.Columns.AddRange(new DataGridViewColumn[] { userIdColumn, nickColumn, opUserColumn, actionColumn });
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.White;
            cellStyle.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = Color.FromArgb(59, 188, 240);
            cellStyle.SelectionForeColor = Color.White;
            cellStyle.WrapMode = DataGridViewTriState.False;
            grid.DefaultCellStyle = cellStyle;
            grid.Dock = DockStyle.Fill;
            grid.EnableHeadersVisualStyles = false;
            grid.GridColor = SystemColors.GradientActiveCaption;
            grid.Location = new Point(0, 53);
            grid.Name = StringTable.GetString(15208);
            grid.ReadOnly = true;
            grid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            grid.RowTemplate.Height = 23;
            grid.Size = new Size(1144, 621);
            grid.TabIndex = 17;
            grid.CellClick += new DataGridViewCellEventHandler(OnCellClick);

            userIdColumn.HeaderText = StringTable.GetString(128728);
            userIdColumn.Name = StringTable.GetString(87316);
            userIdColumn.ReadOnly = true;

            nickColumn.HeaderText = StringTable.GetString(128740);
            nickColumn.Name = StringTable.GetString(15488);
            nickColumn.ReadOnly = true;

            opUserColumn.HeaderText = StringTable.GetString(128938);
            opUserColumn.Name = StringTable.GetString(15470);
            opUserColumn.ReadOnly = true;

            actionColumn.HeaderText = StringTable.GetString(15128);
            actionColumn.Name = StringTable.GetString(128824);
            actionColumn.ReadOnly = true;

            removeMenuItem.Name = StringTable.GetString(128652);
            removeMenuItem.Size = new Size(134, 22);
            removeMenuItem.Text = StringTable.GetString(128678);
            removeMenuItem.Click += new EventHandler(OnRemoveClick);

            contextMenu.Items.AddRange(new ToolStripItem[] { removeMenuItem });
            contextMenu.Name = StringTable.GetString(15304);
            contextMenu.Size = new Size(135, 26);

            searchBox.BackColor = Color.Transparent;
            searchBox.Icon = null;
            searchBox.IconIsButton = false;
            searchBox.IconMouseState = ControlState.Normal;
            searchBox.Location = new Point(3, 10);
            searchBox.Margin = new Padding(0);
            searchBox.MinimumSize = new Size(28, 28);
            searchBox.MouseBack = null;
            searchBox.MouseState = ControlState.Normal;
            searchBox.Name = StringTable.GetString(128842);
            searchBox.NormlBack = null;
            searchBox.Padding = new Padding(5);
            searchBox.Size = new Size(264, 32);
            searchBox.SkinTxt.BorderStyle = BorderStyle.None;
            searchBox.SkinTxt.Dock = DockStyle.Fill;
            searchBox.SkinTxt.Font = new Font(StringTable.GetString(1276), 9.75f);
            searchBox.SkinTxt.Location = new Point(5, 5);
            searchBox.SkinTxt.Name = StringTable.GetString(7378);
            searchBox.SkinTxt.Size = new Size(254, 18);
            searchBox.SkinTxt.TabIndex = 0;
            searchBox.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            searchBox.SkinTxt.WaterText = StringTable.GetString(128952);
            searchBox.TabIndex = 18;

            nextButton.BackColor = Color.Transparent;
            nextButton.ControlState = ControlState.Normal;
            nextButton.DownBack = null;
            nextButton.InheritColor = false;
            nextButton.Location = new Point(511, 14);
            nextButton.MouseBack = null;
            nextButton.Name = StringTable.GetString(87442);
            nextButton.NormlBack = null;
            nextButton.Size = new Size(75, 23);
            nextButton.TabIndex = 16;
            nextButton.Text = StringTable.GetString(13044);
            nextButton.UseVisualStyleBackColor = true;
            nextButton.Click += new EventHandler(OnNextClick);

            prevButton.BackColor = Color.Transparent;
            prevButton.ControlState = ControlState.Normal;
            prevButton.DownBack = null;
            prevButton.InheritColor = false;
            prevButton.Location = new Point(430, 14);
            prevButton.MouseBack = null;
            prevButton.Name = StringTable.GetString(87468);
            prevButton.NormlBack = null;
            prevButton.Size = new Size(75, 23);
            prevButton.TabIndex = 17;
            prevButton.Text = StringTable.GetString(13222);
            prevButton.UseVisualStyleBackColor = true;
            prevButton.Click += new EventHandler(OnPrevClick);

            searchButton.BackColor = Color.Transparent;
            searchButton.ControlState = ControlState.Normal;
            searchButton.DownBack = null;
            searchButton.InheritColor = false;
            searchButton.Location = new Point(324, 14);
            searchButton.MouseBack = null;
            searchButton.Name = StringTable.GetString(42732);
            searchButton.NormlBack = null;
            searchButton.Size = new Size(75, 23);
            searchButton.TabIndex = 15;
            searchButton.Text = StringTable.GetString(26288);
            searchButton.UseVisualStyleBackColor = true;
            searchButton.Click += new EventHandler(OnSearchClick);

            topPanel.BackColor = Color.Transparent;
            topPanel.Controls.Add(searchBox);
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
            topPanel.Size = new Size(1144, 53);
            topPanel.TabIndex = 16;

            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(grid);
            Controls.Add(topPanel);
            Name = StringTable.GetString(128986);
            Size = new Size(1144, 674);
            ((ISupportInitialize)grid).EndInit();
            contextMenu.ResumeLayout(false);
            searchBox.ResumeLayout(false);
            searchBox.PerformLayout();
            topPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
