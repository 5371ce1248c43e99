using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using CCWin.SkinControl;
using VeldeLia;
using ESPlus.Serialization;
using Reflection3;
using Resources3;
using RoomCommands;
using TradeCache;


namespace TradeGrid
{
    /// <summary>
    /// 订单列表视图。
    /// </summary>
    internal class TradeGridForm : VeldeLia.TaskCtrls.WorkSpace
    {
        public TradeGridForm()
        {
            InitializeComponent();
            RoomCommandHandler.GetInstance().AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.dg_AddNewTradeItem));
        }

        /// <summary>
        /// 订单数据的消息类型。
        /// </summary>
        private const int TradeItemDataType = 584;

        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvTradeItem;
        private SkinPanel skinPanelTop;
        private SkinTextBox skinTextBoxSearch;
        private SkinButton skinButtonSearch;
        private SkinCheckBox skinCheckBoxHuiKuan;
        private SkinButton skinButtonYES;
        private DataGridViewTextBoxColumn colCreateTime;
        private DataGridViewTextBoxColumn colSelerNick;
        private DataGridViewTextBoxColumn colAccount;
        private DataGridViewTextBoxColumn colTradeNo;
        private DataGridViewTextBoxColumn colPrice;
        private DataGridViewTextBoxColumn colLevel;
        private DataGridViewTextBoxColumn colSelerRoomNick;
        private DataGridViewTextBoxColumn colDianFu;
        private DataGridViewTextBoxColumn colYongJin;
        private DataGridViewTextBoxColumn colYingShou;
        private DataGridViewTextBoxColumn colHuiKuanType;
        private DataGridViewCheckBoxColumn colIsHuiKuan;
        private DataGridViewTextBoxColumn colRemark;
        private DataGridViewTextBoxColumn colSelerQQ;
        private DataGridViewTextBoxColumn colRoomNick;
        private DataGridViewTextBoxColumn colSelerRoomID;


        /// <summary>
        /// 添加新的订单完成通知。
        /// </summary>
        /// <param name="clipData">订单信息流压缩后的二进制数据。</param>
        private void dg_AddNewTradeItem(string senderName, int recvType, byte[] clipData)
        {
            // Messages of other types on this channel are ignored.
            if (recvType != TradeItemDataType)
            {
                return;
            }

            TradeItem ti = CompactPropertySerializer.Default.Deserialize<TradeItem>(clipData, 0);
            // Data that does not deserialize to an item is dropped without touching the grid.
            if (ti == null)
            {
                return;
            }

            // 查找是否已经包含该订单,如果存在，则设置状态。
            bool found = false;
            foreach (TradeItem item in TradeItemStore.GetInstance().GetItems().Values)
            {
                if (item.TaskID != ti.TaskID)
                {
                    continue;
                }
                //如果找到，则修改属性。
                found = true;
                // Only the buyer and seller identity fields are merged from the peer copy; local
                // fee, commission, remark and paid status are kept.
                item.BuyerQQ = ti.BuyerQQ;
                item.BuyerRoomID = ti.BuyerRoomID;
                item.SelerQQ = ti.SelerQQ;
                item.SelerRoomID = ti.SelerRoomID;
                item.SelerRoomNick = ti.SelerRoomNick;
            }
            if (!found)
            {
                // 如果没有找到，则添加新的记录。
                TradeItemStore.GetInstance().TryAdd(ti);
            }

            // The grid is rebuilt from the whole store, so an incoming update drops any search
            // filter currently shown.
            dgvTradeItem.Rows.Clear();
            foreach (TradeItem item in TradeItemStore.GetInstance().GetItems().Values)
            {
                this.AddRowFor(item);
            }
        }



        /// <summary>
        /// 添加新的订单到列表，并发送到远程。
        /// </summary>
        private void AddNewTradeItem(TradeItem ti)
        {
            // The row is added through BeginInvoke so it runs on the UI thread; the send below
            // does not wait for it.
            this.BeginInvoke(new WaitCallback(delg_TradeItemFound), new object[] { ti });

            // Same rule as edits: only a positive TaskID is sent to the room.
            if (ti.TaskID > 0)
            {
                RoomCommandHandler.GetInstance().SendSerialized(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555457)), ti, TradeItemDataType);
            }
        }



        private void delg_TradeItemFound(object state)
        {
            TradeItem ti = state as TradeItem;
            this.AddRowFor(ti);
        }




        #region //用户接口操作函数... ...

        /// <summary>
        /// 添加新订单执行过程。
        /// </summary>
        public void AddRowFor(TradeItem item)
        {
            // Cell indexes must follow the column order set in InitializeComponent; index 14 also
            // shows SelerRoomNick.
            int ki = dgvTradeItem.Rows.Add();

            dgvTradeItem.Rows[ki].Cells[0].Value = item.CreateTime.ToString();
            dgvTradeItem.Rows[ki].Cells[1].Value = item.SelerNick;
            dgvTradeItem.Rows[ki].Cells[2].Value = item.Account;
            dgvTradeItem.Rows[ki].Cells[3].Value = item.TradeNo;
            dgvTradeItem.Rows[ki].Cells[4].Value = item.Price;
            dgvTradeItem.Rows[ki].Cells[5].Value = item.GetLevel();
            dgvTradeItem.Rows[ki].Cells[6].Value = item.SelerRoomNick;
            dgvTradeItem.Rows[ki].Cells[7].Value = item.DianFu;
            dgvTradeItem.Rows[ki].Cells[8].Value = item.YongJin;
            dgvTradeItem.Rows[ki].Cells[9].Value = item.YingShou;
            dgvTradeItem.Rows[ki].Cells[10].Value = item.HuiKuanType;
            dgvTradeItem.Rows[ki].Cells[11].Value = item.IsHuiKuan;
            dgvTradeItem.Rows[ki].Cells[12].Value = item.Remark;
            dgvTradeItem.Rows[ki].Cells[13].Value = item.SelerQQ;
            dgvTradeItem.Rows[ki].Cells[14].Value = item.SelerRoomNick;
            dgvTradeItem.Rows[ki].Cells[15].Value = item.SelerRoomID;
            // The Tag links the row back to the stored item so cell edits can update it.
            dgvTradeItem.Rows[ki].Tag = item;

        }

        #endregion

        #region //保存订单表... ...

        /// <summary>
        /// 编辑单元格后保存订单，并发送到远程。
        /// </summary>
        private void dg_EditTradeItem(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0 && e.RowIndex < dgvTradeItem.Rows.Count)
                {
                    TradeItem item = dgvTradeItem.Rows[e.RowIndex].Tag as TradeItem;
                    if (item == null)
                    {
                        return;
                    }
                    // Only columns 6 to 12 change the item, but an edit in any column still saves
                    // and broadcasts.
                    switch (e.ColumnIndex)
                    {
                        case 6:
                            item.SelerRoomNick = (string)dgvTradeItem.Rows[e.RowIndex].Cells[6].Value;
                            break;
                        case 7:
                            // float.Parse uses the current culture.
                            item.DianFu = float.Parse(Convert.ToString(dgvTradeItem.Rows[e.RowIndex].Cells[7].Value));
                            break;
                        case 8:
                            item.YongJin = float.Parse(Convert.ToString(dgvTradeItem.Rows[e.RowIndex].Cells[8].Value));
                            break;
                        case 9:
                            item.YingShou = float.Parse(Convert.ToString(dgvTradeItem.Rows[e.RowIndex].Cells[9].Value));
                            break;
                        case 10:
                            item.HuiKuanType = (string)dgvTradeItem.Rows[e.RowIndex].Cells[10].Value;
                            break;
                        case 11:
                            item.IsHuiKuan = (bool)dgvTradeItem.Rows[e.RowIndex].Cells[11].Value;
                            break;
                        case 12:
                            item.Remark = (string)dgvTradeItem.Rows[e.RowIndex].Cells[12].Value;
                            break;
                    }

                    TradeItemStore.GetInstance().Save();

                    // Items with a TaskID of zero or less are saved locally but never broadcast.
                    if (item.TaskID > 0)
                    {
                        RoomCommandHandler.GetInstance().SendSerialized(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555457)), item, TradeItemDataType);
                    }
                }
            }
            catch (Exception)
            {
                // Any failed parse or cast in a fee cell (empty, non-numeric or culture-mismatched
                // text) lands here before the item field is set, so nothing is saved or sent for
                // that edit.
                MessageBox.Show(StringTable.GetString(135112));
            }
        }

        /// <summary>
        /// 加载时显示全部订单。
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Skipped in the designer so the store is not read at design time.
            if (!this.DesignMode)
            {
                foreach (TradeItem ti in TradeItemStore.GetInstance().GetItems().Values)
                {
                    this.AddRowFor(ti);
                }

                // The edit handler is attached once, after the initial fill.
                this.dgvTradeItem.CellEndEdit += new DataGridViewCellEventHandler(dg_EditTradeItem);
            }

            base.OnLoad(e);
        }

        /// <summary>
        /// 按关键字或回款状态筛选订单。
        /// </summary>
        private void skinButtonSearch_Click(object sender, EventArgs e)
        {
            dgvTradeItem.Rows.Clear();
            // An empty keyword with the box unchecked shows every order.
            if (string.IsNullOrEmpty(this.skinTextBoxSearch.SkinTxt.Text) && !this.skinCheckBoxHuiKuan.Checked)
            {
                foreach (TradeItem item in TradeItemStore.GetInstance().GetItems().Values)
                {
                    this.AddRowFor(item);
                }
                return;
            }

            foreach (TradeItem item in TradeItemStore.GetInstance().GetItems().Values)
            {
                // Both conditions must hold. For example, with the box unchecked and keyword "A",
                // only unpaid orders that contain "A" show; an empty keyword matches every order.
                if (item.IsHuiKuan == this.skinCheckBoxHuiKuan.Checked && (string.IsNullOrEmpty(this.skinTextBoxSearch.SkinTxt.Text) || item.ContainKey(this.skinTextBoxSearch.SkinTxt.Text)))
                {
                    this.AddRowFor(item);
                }
            }
        }


        private void skinButtonYES_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = "";
            sfd.Filter = "文本文件|*.txt";
            sfd.AddExtension = true;
            sfd.OverwritePrompt = true;
            sfd.CheckPathExists = true;
            sfd.DefaultExt = "txt";
            if (sfd.ShowDialog() == DialogResult.OK && sfd.FileName != null)
            {
                string fn = sfd.FileName;
                // Encoding.Default writes in the system ANSI code page, and an existing file is
                // overwritten.
                using (StreamWriter w = new StreamWriter(fn, false, System.Text.Encoding.Default))
                {
                        StringBuilder sb = new StringBuilder();
                        foreach (DataGridViewColumn c in this.dgvTradeItem.Columns)
                        {

                            sb.Append(c.HeaderText + "\t");
                        }
                        // Drops the trailing tab so each line has one field per column.
                        sb.Remove(sb.Length - 1, 1);
                        w.WriteLine(sb.ToString());
                        foreach (DataGridViewRow row in this.dgvTradeItem.Rows)
                        {
                            sb = new StringBuilder();
                            foreach (DataGridViewCell cell in row.Cells)
                            {
                                // Empty cells still get a tab so fields stay aligned with the
                                // header.
                                if (cell.Value == null)
                                {
                                    sb.Append("" + "\t");
                                }
                                else
                                {
                                    sb.Append(cell.Value.ToString() + "\t");
                                }
                            }
                            sb.Remove(sb.Length - 1, 1);

                            w.WriteLine(sb.ToString());
                        }
                }
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column order here fixes the cell indexes used by AddRowFor, dg_EditTradeItem and the
        /// export. Moving columns by drag changes only display order, not Index. Users cannot add
        /// rows, so every row carries a TradeItem Tag.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            this.dgvTradeItem = new DataGridView();
            this.colCreateTime = new DataGridViewTextBoxColumn();
            this.colSelerNick = new DataGridViewTextBoxColumn();
            this.colAccount = new DataGridViewTextBoxColumn();
            this.colTradeNo = new DataGridViewTextBoxColumn();
            this.colPrice = new DataGridViewTextBoxColumn();
            this.colLevel = new DataGridViewTextBoxColumn();
            this.colSelerRoomNick = new DataGridViewTextBoxColumn();
            this.colDianFu = new DataGridViewTextBoxColumn();
            this.colYongJin = new DataGridViewTextBoxColumn();
            this.colYingShou = new DataGridViewTextBoxColumn();
            this.colHuiKuanType = new DataGridViewTextBoxColumn();
            this.colIsHuiKuan = new DataGridViewCheckBoxColumn();
            this.colRemark = new DataGridViewTextBoxColumn();
            this.colSelerQQ = new DataGridViewTextBoxColumn();
            this.colRoomNick = new DataGridViewTextBoxColumn();
            this.colSelerRoomID = new DataGridViewTextBoxColumn();
            this.skinPanelTop = new SkinPanel();
            this.skinCheckBoxHuiKuan = new SkinCheckBox();
            this.skinTextBoxSearch = new SkinTextBox();
            this.skinButtonYES = new SkinButton();
            this.skinButtonSearch = new SkinButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTradeItem)).BeginInit();
            this.skinPanelTop.SuspendLayout();
            this.skinTextBoxSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvTradeItem
            // 
            this.dgvTradeItem.AllowUserToAddRows = false;
            this.dgvTradeItem.AllowUserToDeleteRows = false;
            this.dgvTradeItem.AllowUserToOrderColumns = true;
            alternatingStyle.BackColor = System.Drawing.Color.FromArgb(231, 246, 253);
            this.dgvTradeItem.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dgvTradeItem.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTradeItem.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvTradeItem.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvTradeItem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvTradeItem.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dgvTradeItem.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTradeItem.Columns.AddRange(new DataGridViewColumn[] {
                this.colCreateTime,
                this.colSelerNick,
                this.colAccount,
                this.colTradeNo,
                this.colPrice,
                this.colLevel,
                this.colSelerRoomNick,
                this.colDianFu,
                this.colYongJin,
                this.colYingShou,
                this.colHuiKuanType,
                this.colIsHuiKuan,
                this.colRemark,
                this.colSelerQQ,
                this.colRoomNick,
                this.colSelerRoomID});
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultStyle.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            defaultStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            defaultStyle.SelectionBackColor = System.Drawing.Color.FromArgb(59, 188, 240);
            defaultStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultStyle.WrapMode = DataGridViewTriState.False;
            this.dgvTradeItem.DefaultCellStyle = defaultStyle;
            this.dgvTradeItem.Dock = DockStyle.Fill;
            this.dgvTradeItem.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.dgvTradeItem.Location = new System.Drawing.Point(0, 53);
            this.dgvTradeItem.Name = StringTable.GetString(41352);
            this.dgvTradeItem.RowTemplate.Height = 23;
            this.dgvTradeItem.Size = new System.Drawing.Size(943, 539);
            this.dgvTradeItem.TabIndex = 1;
            // 
            // colCreateTime
            // 
            this.colCreateTime.HeaderText = StringTable.GetString(135184);
            this.colCreateTime.Name = StringTable.GetString(15488);
            // 
            // colSelerNick
            // 
            this.colSelerNick.HeaderText = StringTable.GetString(135196);
            this.colSelerNick.Name = StringTable.GetString(15440);
            // 
            // colAccount
            // 
            this.colAccount.HeaderText = StringTable.GetString(135212);
            this.colAccount.Name = StringTable.GetString(15470);
            // 
            // colTradeNo
            // 
            this.colTradeNo.HeaderText = StringTable.GetString(135224);
            this.colTradeNo.Name = StringTable.GetString(135234);
            // 
            // colPrice
            // 
            this.colPrice.HeaderText = StringTable.GetString(135254);
            this.colPrice.Name = StringTable.GetString(135266);
            // 
            // colLevel
            // 
            this.colLevel.HeaderText = StringTable.GetString(135286);
            this.colLevel.Name = StringTable.GetString(128780);
            // 
            // colSelerRoomNick
            // 
            this.colSelerRoomNick.HeaderText = StringTable.GetString(135298);
            this.colSelerRoomNick.Name = StringTable.GetString(128806);
            // 
            // colDianFu
            // 
            this.colDianFu.HeaderText = StringTable.GetString(135320);
            this.colDianFu.Name = StringTable.GetString(129272);
            // 
            // colYongJin
            // 
            this.colYongJin.HeaderText = StringTable.GetString(135332);
            this.colYongJin.Name = StringTable.GetString(135034);
            // 
            // colYingShou
            // 
            this.colYingShou.HeaderText = StringTable.GetString(135344);
            this.colYingShou.Name = StringTable.GetString(135356);
            // 
            // colHuiKuanType
            // 
            this.colHuiKuanType.HeaderText = StringTable.GetString(135374);
            this.colHuiKuanType.Name = StringTable.GetString(135386);
            // 
            // colIsHuiKuan
            // 
            this.colIsHuiKuan.HeaderText = StringTable.GetString(135406);
            this.colIsHuiKuan.Name = StringTable.GetString(135418);
            this.colIsHuiKuan.Resizable = DataGridViewTriState.True;
            this.colIsHuiKuan.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // colRemark
            // 
            this.colRemark.HeaderText = StringTable.GetString(135438);
            this.colRemark.Name = StringTable.GetString(135446);
            // 
            // colSelerQQ
            // 
            this.colSelerQQ.HeaderText = StringTable.GetString(135466);
            this.colSelerQQ.Name = StringTable.GetString(128824);
            this.colSelerQQ.ReadOnly = true;
            // 
            // colRoomNick
            // 
            this.colRoomNick.HeaderText = StringTable.GetString(135478);
            this.colRoomNick.Name = StringTable.GetString(135494);
            this.colRoomNick.ReadOnly = true;
            // 
            // colSelerRoomID
            // 
            this.colSelerRoomID.HeaderText = StringTable.GetString(135514);
            this.colSelerRoomID.Name = StringTable.GetString(135528);
            this.colSelerRoomID.ReadOnly = true;
            // 
            // skinPanelTop
            // 
            this.skinPanelTop.BackColor = System.Drawing.Color.Transparent;
            this.skinPanelTop.Controls.Add(this.skinCheckBoxHuiKuan);
            this.skinPanelTop.Controls.Add(this.skinTextBoxSearch);
            this.skinPanelTop.Controls.Add(this.skinButtonYES);
            this.skinPanelTop.Controls.Add(this.skinButtonSearch);
            this.skinPanelTop.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinPanelTop.Dock = DockStyle.Top;
            this.skinPanelTop.DownBack = null;
            this.skinPanelTop.Location = new System.Drawing.Point(0, 0);
            this.skinPanelTop.MouseBack = null;
            this.skinPanelTop.Name = StringTable.GetString(7272);
            this.skinPanelTop.NormlBack = null;
            this.skinPanelTop.Size = new System.Drawing.Size(943, 53);
            this.skinPanelTop.TabIndex = 17;
            // 
            // skinCheckBoxHuiKuan
            // 
            this.skinCheckBoxHuiKuan.AutoSize = true;
            this.skinCheckBoxHuiKuan.BackColor = System.Drawing.Color.Transparent;
            this.skinCheckBoxHuiKuan.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinCheckBoxHuiKuan.DownBack = null;
            this.skinCheckBoxHuiKuan.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.skinCheckBoxHuiKuan.Location = new System.Drawing.Point(226, 15);
            this.skinCheckBoxHuiKuan.MouseBack = null;
            this.skinCheckBoxHuiKuan.Name = StringTable.GetString(135548);
            this.skinCheckBoxHuiKuan.NormlBack = null;
            this.skinCheckBoxHuiKuan.SelectedDownBack = null;
            this.skinCheckBoxHuiKuan.SelectedMouseBack = null;
            this.skinCheckBoxHuiKuan.SelectedNormlBack = null;
            this.skinCheckBoxHuiKuan.Size = new System.Drawing.Size(72, 16);
            this.skinCheckBoxHuiKuan.TabIndex = 19;
            this.skinCheckBoxHuiKuan.Text = StringTable.GetString(135406);
            this.skinCheckBoxHuiKuan.UseVisualStyleBackColor = false;
            // 
            // skinTextBoxSearch
            // 
            this.skinTextBoxSearch.BackColor = System.Drawing.Color.Transparent;
            this.skinTextBoxSearch.Icon = null;
            this.skinTextBoxSearch.IconIsButton = false;
            this.skinTextBoxSearch.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBoxSearch.Location = new System.Drawing.Point(3, 10);
            this.skinTextBoxSearch.Margin = new System.Windows.Forms.Padding(0);
            this.skinTextBoxSearch.MinimumSize = new System.Drawing.Size(28, 28);
            this.skinTextBoxSearch.MouseBack = null;
            this.skinTextBoxSearch.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.skinTextBoxSearch.Name = StringTable.GetString(128842);
            this.skinTextBoxSearch.NormlBack = null;
            this.skinTextBoxSearch.Padding = new System.Windows.Forms.Padding(5);
            this.skinTextBoxSearch.Size = new System.Drawing.Size(200, 32);
            // 
            // skinTextBoxSearch.SkinTxt
            // 
            this.skinTextBoxSearch.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.skinTextBoxSearch.SkinTxt.Dock = DockStyle.Fill;
            this.skinTextBoxSearch.SkinTxt.Font = new System.Drawing.Font(StringTable.GetString(1276), 9.75F);
            this.skinTextBoxSearch.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.skinTextBoxSearch.SkinTxt.Name = StringTable.GetString(7378);
            this.skinTextBoxSearch.SkinTxt.Size = new System.Drawing.Size(190, 15);
            this.skinTextBoxSearch.SkinTxt.TabIndex = 0;
            this.skinTextBoxSearch.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.skinTextBoxSearch.SkinTxt.WaterText = StringTable.GetString(135052);
            this.skinTextBoxSearch.TabIndex = 18;
            // 
            // skinButtonYES
            // 
            this.skinButtonYES.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonYES.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonYES.DownBack = null;
            this.skinButtonYES.InheritColor = false;
            this.skinButtonYES.Location = new System.Drawing.Point(503, 15);
            this.skinButtonYES.MouseBack = null;
            this.skinButtonYES.Name = StringTable.GetString(135574);
            this.skinButtonYES.NormlBack = null;
            this.skinButtonYES.Size = new System.Drawing.Size(75, 23);
            this.skinButtonYES.TabIndex = 15;
            this.skinButtonYES.Text = StringTable.GetString(135596);
            this.skinButtonYES.UseVisualStyleBackColor = true;
            this.skinButtonYES.Click += new EventHandler(this.skinButtonYES_Click);
            // 
            // skinButtonSearch
            // 
            this.skinButtonSearch.BackColor = System.Drawing.Color.Transparent;
            this.skinButtonSearch.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButtonSearch.DownBack = null;
            this.skinButtonSearch.InheritColor = false;
            this.skinButtonSearch.Location = new System.Drawing.Point(316, 14);
            this.skinButtonSearch.MouseBack = null;
            this.skinButtonSearch.Name = StringTable.GetString(42732);
            this.skinButtonSearch.NormlBack = null;
            this.skinButtonSearch.Size = new System.Drawing.Size(75, 23);
            this.skinButtonSearch.TabIndex = 15;
            this.skinButtonSearch.Text = StringTable.GetString(26288);
            this.skinButtonSearch.UseVisualStyleBackColor = true;
            this.skinButtonSearch.Click += new EventHandler(this.skinButtonSearch_Click);
            // 
            // TradeGridForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dgvTradeItem);
            this.Controls.Add(this.skinPanelTop);
            this.Name = StringTable.GetString(135614);
            this.Size = new System.Drawing.Size(943, 592);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTradeItem)).EndInit();
            this.skinPanelTop.ResumeLayout(false);
            this.skinPanelTop.PerformLayout();
            this.skinTextBoxSearch.ResumeLayout(false);
            this.skinTextBoxSearch.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
