using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ESPlus.Serialization;
using Forms2;
using VeldeLia;
using Resources3;
using RoomCommands;
using RoomGroupEditor;

namespace RoomGroups
{
    internal class RoomGroupForm : SkinFormBase
    {
        private const int RoomGroupListInformationType = 138;

        public RoomGroupForm()
        {
            InitializeComponent();
            RoomCommandHandler.GetInstance().AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.HandleInformation));
        }

        /// <summary>
        /// MemberVip is cast to int, so level 13 and above may create, save or edit groups.
        /// </summary>
        private const int MinimumVipLevel = 13;

        private RoomGroup selectedGroup;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.DataGridView dataGridViewMain;

        private CCWin.SkinControl.SkinButton skinButtonCreateGroup;

        private CCWin.SkinControl.SkinButton skinButtonRefresh;

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;

        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;

        private System.Windows.Forms.DataGridViewTextBoxColumn columnName;

        private System.Windows.Forms.DataGridViewTextBoxColumn columnOwner;

        private System.Windows.Forms.DataGridViewTextBoxColumn columnOwnerAccount;

        private System.Windows.Forms.DataGridViewButtonColumn columnOperate;

        private void HandleInformation(string sourceUserId, int informationType, byte[] info)
        {
            // Every other information type is ignored, so one handler can receive all server
            // pushes.
            if (informationType != RoomGroupListInformationType)
            {
                return;
            }
            ICompactSerializer serializer = CompactPropertySerializer.Default;
            // The whole payload from offset 0 is one serialized list of groups.
            List<RoomGroup> groups = serializer.Deserialize<List<RoomGroup>>(info, 0);
            this.BindRoomGroups(groups);
        }

        protected override void OnLoad(EventArgs e)
        {
            // With no cached groups the grid stays empty. Binding runs before base.OnLoad, so rows
            // already exist when Load handlers run.
            if (RoomCommandHandler.GetInstance().RoomGroups != null)
            {
                this.BindRoomGroups(RoomCommandHandler.GetInstance().RoomGroups);
            }
            base.OnLoad(e);
        }

        private void BindRoomGroups(List<RoomGroup> groups)
        {
            // Clearing first makes each call replace the rows rather than append. The list must
            // not be null.
            this.dataGridViewMain.Rows.Clear();
            foreach (RoomGroup group in groups)
            {
                DataGridViewRow row = this.CreateRow(group);
                if (row != null)
                {
                    this.dataGridViewMain.Rows.Add(row);
                }
            }
            this.dataGridViewMain.Invalidate();
        }

        private DataGridViewRow CreateRow(RoomGroup group)
        {
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(this.dataGridViewMain);
            try
            {
                // Cell positions follow the Columns.AddRange order: name, owner, owner account,
                // action. If any assignment here throws, the row is still returned, possibly
                // without a Tag, and CellClick then ignores it.
                row.Cells[0].Value = group.Name.ToString();
                row.Cells[1].Value = group.GroupOwer;
                row.Cells[2].Value = group.GroupOwerAccount;
                row.Cells[3].Value = StringTable.GetString(15128);
                row.Tag = group;
            }
            catch
            {
            }
            return row;
        }

        private void skinButtonCreateGroup_Click(object sender, EventArgs e)
        {
            TBUser currentUser = RoomCommandHandler.GetInstance().GetCurrentUser();
            // A user with no room counts as below the level. The same check guards save and edit,
            // so all three must change together.
            if (currentUser.CurrentBelongRoom == null || (int)currentUser.CurrentBelongRoom.MemberVip < MinimumVipLevel)
            {
                MessageBox.Show(StringTable.GetString(15136));
                return;
            }
            using (RoomGroupForms.RoomGroupForm groupForm = new RoomGroupForms.RoomGroupForm())
            {
                groupForm.ShowDialog();
                if (groupForm.EditedGroup() != null)
                {
                    // The new row goes at the end without a reload, so its place can differ from
                    // the server order until the next refresh.
                    DataGridViewRow row = this.CreateRow(groupForm.EditedGroup());
                    if (row != null)
                    {
                        this.dataGridViewMain.Rows.Add(row);
                    }
                }
            }
        }

        private void skinButtonRefresh_Click(object sender, EventArgs e)
        {
            RoomCommandHandler.GetInstance().LoadRoomGroups();
            this.BindRoomGroups(RoomCommandHandler.GetInstance().RoomGroups);
        }

        private void dataGridViewMain_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (this.dataGridViewMain.Rows == null || this.dataGridViewMain.Rows.Count == 0)
            {
                return;
            }
            if (e.RowIndex < 0 || e.RowIndex >= this.dataGridViewMain.Rows.Count)
            {
                return;
            }
            // Column Index follows the order in Columns.AddRange, not DisplayIndex, so 3 stays the
            // action column even after the user drags columns around.
            if (e.ColumnIndex != 3)
            {
                return;
            }
            RoomGroup group = this.dataGridViewMain.Rows[e.RowIndex].Tag as RoomGroup;
            if (group == null)
            {
                return;
            }
            // Kept after the menu closes; the save and edit handlers act on whichever group was
            // clicked last.
            this.selectedGroup = group;
            // Control.MousePosition is in screen coordinates, so it is converted so the menu opens
            // under the cursor.
            this.contextMenuStrip.Show(this.dataGridViewMain, this.dataGridViewMain.PointToClient(Control.MousePosition));
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.selectedGroup == null)
            {
                return;
            }
            TBUser currentUser = RoomCommandHandler.GetInstance().GetCurrentUser();
            if (currentUser.CurrentBelongRoom == null || (int)currentUser.CurrentBelongRoom.MemberVip < MinimumVipLevel)
            {
                MessageBox.Show(StringTable.GetString(15136));
                return;
            }
            if (RoomCommandHandler.GetInstance().TryPersistRoomGroupChecked(this.selectedGroup))
            {
                MessageBox.Show(StringTable.GetString(15156));
            }
            else
            {
                MessageBox.Show(StringTable.GetString(15170));
            }
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.selectedGroup == null)
            {
                return;
            }
            TBUser currentUser = RoomCommandHandler.GetInstance().GetCurrentUser();
            if (currentUser.CurrentBelongRoom == null || (int)currentUser.CurrentBelongRoom.MemberVip < MinimumVipLevel)
            {
                MessageBox.Show(StringTable.GetString(15136));
                return;
            }
            using (RoomGroupEditForm editForm = new RoomGroupEditForm())
            {
                editForm.RoomGroup = this.selectedGroup;
                if (editForm.ShowDialog() == DialogResult.OK)
                {
                    RoomCommandHandler handler = RoomCommandHandler.GetInstance();
                    if (handler.TryPersistRoomGroupFast(this.selectedGroup))
                    {
                        // The dialog's result reaches the list only after persistence succeeds.
                        // Cached entries with the same AutoID take these four fields, then the
                        // grid is rebuilt from the cache.
                        foreach (RoomGroup group in handler.RoomGroups)
                        {
                            if (group.AutoID == this.selectedGroup.AutoID)
                            {
                                group.Name = this.selectedGroup.Name;
                                group.GroupOwer = this.selectedGroup.GroupOwer;
                                group.GroupOwerAccount = this.selectedGroup.GroupOwerAccount;
                                group.ParentID = this.selectedGroup.ParentID;
                            }
                        }
                        this.BindRoomGroups(handler.RoomGroups);
                        MessageBox.Show(StringTable.GetString(15182));
                    }
                    else
                    {
                        MessageBox.Show(StringTable.GetString(15196));
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle alternatingCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewMain = new System.Windows.Forms.DataGridView();
            this.skinButtonCreateGroup = new CCWin.SkinControl.SkinButton();
            this.skinButtonRefresh = new CCWin.SkinControl.SkinButton();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnOwner = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnOwnerAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnOperate = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMain)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewMain
            // 
            this.dataGridViewMain.AllowUserToAddRows = false;
            this.dataGridViewMain.AllowUserToDeleteRows = false;
            this.dataGridViewMain.AllowUserToOrderColumns = true;
            alternatingCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
            this.dataGridViewMain.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.dataGridViewMain.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewMain.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewMain.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewMain.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(246)))), ((int)(((byte)(239)))));
            headerCellStyle.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMain.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridViewMain.ColumnHeadersHeight = 26;
            this.dataGridViewMain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewMain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
            {
            this.columnName,
            this.columnOwner,
            this.columnOwnerAccount,
            this.columnOperate});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.Color.White;
            defaultCellStyle.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            defaultCellStyle.ForeColor = System.Drawing.Color.Black;
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(188)))), ((int)(((byte)(240)))));
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewMain.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewMain.EnableHeadersVisualStyles = false;
            this.dataGridViewMain.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dataGridViewMain.Location = new System.Drawing.Point(4, 42);
            this.dataGridViewMain.Name = StringTable.GetString(15208);
            this.dataGridViewMain.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            rowHeaderCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderCellStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderCellStyle.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            rowHeaderCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMain.RowHeadersDefaultCellStyle = rowHeaderCellStyle;
            this.dataGridViewMain.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewMain.RowTemplate.Height = 23;
            this.dataGridViewMain.Size = new System.Drawing.Size(771, 425);
            this.dataGridViewMain.TabIndex = 12;
            this.dataGridViewMain.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMain_CellClick);
            // 
            // skinButtonCreateGroup
            // 
            this.skinButtonCreateGroup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(161)))), ((int)(((byte)(224)))));
            this.skinButtonCreateGroup.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonCreateGroup.DownBack = null;
            this.skinButtonCreateGroup.Font = new System.Drawing.Font(StringTable.GetString(1276), 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinButtonCreateGroup.InheritColor = false;
            this.skinButtonCreateGroup.Location = new System.Drawing.Point(645, 472);
            this.skinButtonCreateGroup.MouseBack = null;
            this.skinButtonCreateGroup.Name = StringTable.GetString(15246);
            this.skinButtonCreateGroup.NormlBack = null;
            this.skinButtonCreateGroup.Size = new System.Drawing.Size(101, 34);
            this.skinButtonCreateGroup.TabIndex = 13;
            this.skinButtonCreateGroup.Text = StringTable.GetString(10906);
            this.skinButtonCreateGroup.UseVisualStyleBackColor = false;
            this.skinButtonCreateGroup.Click += new System.EventHandler(this.skinButtonCreateGroup_Click);
            // 
            // skinButtonRefresh
            // 
            this.skinButtonRefresh.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonRefresh.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonRefresh.DownBack = null;
            this.skinButtonRefresh.InheritColor = false;
            this.skinButtonRefresh.Location = new System.Drawing.Point(554, 472);
            this.skinButtonRefresh.MouseBack = null;
            this.skinButtonRefresh.Name = StringTable.GetString(15272);
            this.skinButtonRefresh.NormlBack = null;
            this.skinButtonRefresh.Size = new System.Drawing.Size(53, 23);
            this.skinButtonRefresh.TabIndex = 14;
            this.skinButtonRefresh.Text = StringTable.GetString(15296);
            this.skinButtonRefresh.UseVisualStyleBackColor = true;
            this.skinButtonRefresh.Click += new System.EventHandler(this.skinButtonRefresh_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
            this.saveToolStripMenuItem,
            this.editToolStripMenuItem});
            this.contextMenuStrip.Name = StringTable.GetString(15304);
            this.contextMenuStrip.Size = new System.Drawing.Size(101, 48);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = StringTable.GetString(15342);
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.saveToolStripMenuItem.Text = StringTable.GetString(15362);
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = StringTable.GetString(15370);
            this.editToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.editToolStripMenuItem.Text = StringTable.GetString(15390);
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // columnName
            // 
            this.columnName.FillWeight = 80F;
            this.columnName.HeaderText = StringTable.GetString(15398);
            this.columnName.Name = StringTable.GetString(15408);
            this.columnName.ReadOnly = true;
            // 
            // columnOwner
            // 
            this.columnOwner.HeaderText = StringTable.GetString(15432);
            this.columnOwner.Name = StringTable.GetString(15440);
            // 
            // columnOwnerAccount
            // 
            this.columnOwnerAccount.HeaderText = StringTable.GetString(15458);
            this.columnOwnerAccount.Name = StringTable.GetString(15470);
            // 
            // columnOperate
            // 
            this.columnOperate.FillWeight = 60F;
            this.columnOperate.HeaderText = StringTable.GetString(15128);
            this.columnOperate.Name = StringTable.GetString(15488);
            this.columnOperate.ReadOnly = true;
            // 
            // RoomGroupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 519);
            this.Controls.Add(this.skinButtonRefresh);
            this.Controls.Add(this.skinButtonCreateGroup);
            this.Controls.Add(this.dataGridViewMain);
            this.Name = StringTable.GetString(15506);
            this.Text = StringTable.GetString(15534);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMain)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
