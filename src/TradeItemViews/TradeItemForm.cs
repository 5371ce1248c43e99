using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ESPlus.Serialization;
using VeldeLia;
using VeldeLia.TaskCtrls;
using App.TradeItems;
using RoomCommands;
using Reflection3;
using Resources3;

namespace TradeItemViews
{
	internal class TradeItemForm : WorkSpace
	{
		public TradeItemForm()
		{
			InitializeComponent();
			RoomCommandHandler.GetInstance().AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.HandleCustomMessage));
		}

		#region Windows 窗体设计器生成的代码

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (null != components)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			this.huiKuanCheckBox = new CCWin.SkinControl.SkinCheckBox();
			this.searchTextBox = new CCWin.SkinControl.SkinTextBox();
			this.searchButton = new CCWin.SkinControl.SkinButton();
			this.toolPanel = new CCWin.SkinControl.SkinPanel();
			this.exportButton = new CCWin.SkinControl.SkinButton();
			this.tradeGrid = new DataGridView();
			this.createTimeColumn = new DataGridViewTextBoxColumn();
			this.sellerNickColumn = new DataGridViewTextBoxColumn();
			this.accountColumn = new DataGridViewTextBoxColumn();
			this.tradeNoColumn = new DataGridViewTextBoxColumn();
			this.priceColumn = new DataGridViewTextBoxColumn();
			this.levelColumn = new DataGridViewTextBoxColumn();
			this.buyerRoomNickColumn = new DataGridViewTextBoxColumn();
			this.dianFuColumn = new DataGridViewTextBoxColumn();
			this.yongJinColumn = new DataGridViewTextBoxColumn();
			this.yingShouColumn = new DataGridViewTextBoxColumn();
			this.huiKuanTypeColumn = new DataGridViewTextBoxColumn();
			this.isHuiKuanColumn = new DataGridViewCheckBoxColumn();
			this.remarkColumn = new DataGridViewTextBoxColumn();
			this.ipColumn = new DataGridViewTextBoxColumn();
			this.addrColumn = new DataGridViewTextBoxColumn();
			this.buyerQQColumn = new DataGridViewTextBoxColumn();
			this.roomNickColumn = new DataGridViewTextBoxColumn();
			this.buyerRoomIdColumn = new DataGridViewTextBoxColumn();
			this.searchTextBox.SuspendLayout();
			this.toolPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tradeGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// huiKuanCheckBox
			// 
			this.huiKuanCheckBox.AutoSize = true;
			this.huiKuanCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.huiKuanCheckBox.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.huiKuanCheckBox.DownBack = null;
			this.huiKuanCheckBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.huiKuanCheckBox.Location = new System.Drawing.Point(226, 15);
			this.huiKuanCheckBox.MouseBack = null;
			this.huiKuanCheckBox.Name = "huiKuanCheckBox";
			this.huiKuanCheckBox.NormlBack = null;
			this.huiKuanCheckBox.SelectedDownBack = null;
			this.huiKuanCheckBox.SelectedMouseBack = null;
			this.huiKuanCheckBox.SelectedNormlBack = null;
			this.huiKuanCheckBox.Size = new System.Drawing.Size(72, 16);
			this.huiKuanCheckBox.TabIndex = 19;
			this.huiKuanCheckBox.Text = "是否回款";
			this.huiKuanCheckBox.UseVisualStyleBackColor = false;
			// 
			// searchTextBox
			// 
			this.searchTextBox.BackColor = System.Drawing.Color.Transparent;
			this.searchTextBox.Icon = null;
			this.searchTextBox.IconIsButton = false;
			this.searchTextBox.IconMouseState = CCWin.SkinClass.ControlState.Normal;
			this.searchTextBox.Location = new System.Drawing.Point(3, 10);
			this.searchTextBox.Margin = new System.Windows.Forms.Padding(0);
			this.searchTextBox.MinimumSize = new System.Drawing.Size(28, 28);
			this.searchTextBox.MouseBack = null;
			this.searchTextBox.MouseState = CCWin.SkinClass.ControlState.Normal;
			this.searchTextBox.Name = "searchTextBox";
			this.searchTextBox.NormlBack = null;
			this.searchTextBox.Padding = new System.Windows.Forms.Padding(5);
			this.searchTextBox.Size = new System.Drawing.Size(200, 32);
			this.searchTextBox.SkinTxt.BorderStyle = BorderStyle.None;
			this.searchTextBox.SkinTxt.Dock = DockStyle.Fill;
			this.searchTextBox.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
			this.searchTextBox.SkinTxt.Location = new System.Drawing.Point(5, 5);
			this.searchTextBox.SkinTxt.Name = StringTable.GetString(7378);
			this.searchTextBox.SkinTxt.Size = new System.Drawing.Size(190, 15);
			this.searchTextBox.SkinTxt.TabIndex = 0;
			this.searchTextBox.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
			this.searchTextBox.SkinTxt.WaterText = "请输入文本";
			this.searchTextBox.TabIndex = 18;
			// 
			// searchButton
			// 
			this.searchButton.BackColor = System.Drawing.Color.Transparent;
			this.searchButton.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.searchButton.DownBack = null;
			this.searchButton.InheritColor = false;
			this.searchButton.Location = new System.Drawing.Point(316, 14);
			this.searchButton.MouseBack = null;
			this.searchButton.Name = "searchButton";
			this.searchButton.NormlBack = null;
			this.searchButton.Size = new System.Drawing.Size(75, 23);
			this.searchButton.TabIndex = 15;
			this.searchButton.Text = "翻译";
			this.searchButton.UseVisualStyleBackColor = true;
			this.searchButton.Click += new EventHandler(this.OnSearchButtonClick);
			// 
			// toolPanel
			// 
			this.toolPanel.BackColor = System.Drawing.Color.Transparent;
			this.toolPanel.Controls.Add(this.huiKuanCheckBox);
			this.toolPanel.Controls.Add(this.searchTextBox);
			this.toolPanel.Controls.Add(this.exportButton);
			this.toolPanel.Controls.Add(this.searchButton);
			this.toolPanel.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.toolPanel.Dock = DockStyle.Top;
			this.toolPanel.DownBack = null;
			this.toolPanel.Location = new System.Drawing.Point(0, 0);
			this.toolPanel.MouseBack = null;
			this.toolPanel.Name = "toolPanel";
			this.toolPanel.NormlBack = null;
			this.toolPanel.Size = new System.Drawing.Size(1047, 53);
			this.toolPanel.TabIndex = 19;
			// 
			// exportButton
			// 
			this.exportButton.BackColor = System.Drawing.Color.Transparent;
			this.exportButton.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.exportButton.DownBack = null;
			this.exportButton.InheritColor = false;
			this.exportButton.Location = new System.Drawing.Point(503, 15);
			this.exportButton.MouseBack = null;
			this.exportButton.Name = "exportButton";
			this.exportButton.NormlBack = null;
			this.exportButton.Size = new System.Drawing.Size(75, 23);
			this.exportButton.TabIndex = 15;
			this.exportButton.Text = "计算";
			this.exportButton.UseVisualStyleBackColor = true;
			this.exportButton.Click += new EventHandler(this.OnExportButtonClick);
			// 
			// tradeGrid
			// 
			this.tradeGrid.AllowUserToAddRows = false;
			this.tradeGrid.AllowUserToDeleteRows = false;
			this.tradeGrid.AllowUserToOrderColumns = true;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(246)))), ((int)(((byte)(253)))));
			this.tradeGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.tradeGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.tradeGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.tradeGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.tradeGrid.BorderStyle = BorderStyle.Fixed3D;
			this.tradeGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			this.tradeGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.tradeGrid.Columns.AddRange(new DataGridViewColumn[] { this.createTimeColumn, this.sellerNickColumn, this.accountColumn, this.tradeNoColumn, this.priceColumn, this.levelColumn, this.buyerRoomNickColumn, this.dianFuColumn, this.yongJinColumn, this.yingShouColumn, this.huiKuanTypeColumn, this.isHuiKuanColumn, this.remarkColumn, this.ipColumn, this.addrColumn, this.buyerQQColumn, this.roomNickColumn, this.buyerRoomIdColumn });
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(188)))), ((int)(((byte)(240)))));
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.tradeGrid.DefaultCellStyle = dataGridViewCellStyle2;
			this.tradeGrid.Dock = DockStyle.Fill;
			this.tradeGrid.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.tradeGrid.Location = new System.Drawing.Point(0, 53);
			this.tradeGrid.Name = "tradeGrid";
			this.tradeGrid.RowTemplate.Height = 23;
			this.tradeGrid.Size = new System.Drawing.Size(1047, 592);
			this.tradeGrid.TabIndex = 18;
			// 
			// createTimeColumn
			// 
			this.createTimeColumn.HeaderText = "成功";
			this.createTimeColumn.Name = "createTimeColumn";
			// 
			// sellerNickColumn
			// 
			this.sellerNickColumn.HeaderText = "单号";
			this.sellerNickColumn.Name = "sellerNickColumn";
			// 
			// accountColumn
			// 
			this.accountColumn.HeaderText = "交易流水号";
			this.accountColumn.Name = "accountColumn";
			// 
			// tradeNoColumn
			// 
			this.tradeNoColumn.HeaderText = "类型";
			this.tradeNoColumn.Name = "tradeNoColumn";
			// 
			// priceColumn
			// 
			this.priceColumn.HeaderText = "金额";
			this.priceColumn.Name = "priceColumn";
			// 
			// levelColumn
			// 
			this.levelColumn.HeaderText = "赔偿";
			this.levelColumn.Name = "levelColumn";
			// 
			// buyerRoomNickColumn
			// 
			this.buyerRoomNickColumn.HeaderText = "回款备注";
			this.buyerRoomNickColumn.Name = "buyerRoomNickColumn";
			// 
			// dianFuColumn
			// 
			this.dianFuColumn.HeaderText = "拍号时间";
			this.dianFuColumn.Name = "dianFuColumn";
			// 
			// yongJinColumn
			// 
			this.yongJinColumn.HeaderText = "买家Q/Q";
			this.yongJinColumn.Name = "yongJinColumn";
			// 
			// yingShouColumn
			// 
			this.yingShouColumn.HeaderText = "买家效劳";
			this.yingShouColumn.Name = "yingShouColumn";
			// 
			// huiKuanTypeColumn
			// 
			this.huiKuanTypeColumn.HeaderText = "卖家效劳";
			this.huiKuanTypeColumn.Name = "huiKuanTypeColumn";
			// 
			// isHuiKuanColumn
			// 
			this.isHuiKuanColumn.HeaderText = "是否回款";
			this.isHuiKuanColumn.Name = "isHuiKuanColumn";
			this.isHuiKuanColumn.Resizable = DataGridViewTriState.True;
			this.isHuiKuanColumn.SortMode = DataGridViewColumnSortMode.Automatic;
			// 
			// remarkColumn
			// 
			this.remarkColumn.HeaderText = "买手唯一识别号";
			this.remarkColumn.Name = "remarkColumn";
			// 
			// ipColumn
			// 
			this.ipColumn.HeaderText = "买家锁定时间";
			this.ipColumn.Name = "ipColumn";
			// 
			// addrColumn
			// 
			this.addrColumn.HeaderText = "拍聊单号";
			this.addrColumn.Name = "addrColumn";
			// 
			// buyerQQColumn
			// 
			this.buyerQQColumn.HeaderText = "卖家地址";
			this.buyerQQColumn.Name = "buyerQQColumn";
			this.buyerQQColumn.ReadOnly = true;
			// 
			// roomNickColumn
			// 
			this.roomNickColumn.HeaderText = "卖家拍聊号";
			this.roomNickColumn.Name = "roomNickColumn";
			this.roomNickColumn.ReadOnly = true;
			// 
			// buyerRoomIdColumn
			// 
			this.buyerRoomIdColumn.HeaderText = "卖家IP";
			this.buyerRoomIdColumn.Name = "buyerRoomIdColumn";
			this.buyerRoomIdColumn.ReadOnly = true;
			// 
			// TradeItemForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tradeGrid);
			this.Controls.Add(this.toolPanel);
			this.Name = "TradeItemForm";
			this.Size = new System.Drawing.Size(1047, 645);
			this.searchTextBox.ResumeLayout(false);
			this.searchTextBox.PerformLayout();
			this.toolPanel.ResumeLayout(false);
			this.toolPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tradeGrid)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
		#region

		private void WriteTradeItemRowCallback(object state)
		{
			TradeItemSeler t = state as TradeItemSeler;
			WriteTradeItemRow(t);
		}
		private System.ComponentModel.IContainer components;
		private CCWin.SkinControl.SkinCheckBox huiKuanCheckBox;
		private CCWin.SkinControl.SkinTextBox searchTextBox;
		private CCWin.SkinControl.SkinButton searchButton;
		private CCWin.SkinControl.SkinPanel toolPanel;
		private CCWin.SkinControl.SkinButton exportButton;
		private DataGridView tradeGrid;
		private DataGridViewTextBoxColumn createTimeColumn;
		private DataGridViewTextBoxColumn sellerNickColumn;
		private DataGridViewTextBoxColumn accountColumn;
		private DataGridViewTextBoxColumn tradeNoColumn;
		private DataGridViewTextBoxColumn priceColumn;
		private DataGridViewTextBoxColumn levelColumn;
		private DataGridViewTextBoxColumn buyerRoomNickColumn;
		private DataGridViewTextBoxColumn dianFuColumn;
		private DataGridViewTextBoxColumn yongJinColumn;
		private DataGridViewTextBoxColumn yingShouColumn;
		private DataGridViewTextBoxColumn huiKuanTypeColumn;
		private DataGridViewCheckBoxColumn isHuiKuanColumn;
		private DataGridViewTextBoxColumn remarkColumn;
		private DataGridViewTextBoxColumn ipColumn;
		private DataGridViewTextBoxColumn addrColumn;
		private DataGridViewTextBoxColumn buyerQQColumn;
		private DataGridViewTextBoxColumn roomNickColumn;
		private DataGridViewTextBoxColumn buyerRoomIdColumn;
		#endregion

		private static Type GetMessageContractType()
		{
			return Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33555458));
		}

		private void HandleCustomMessage(string sourceUserID, int informationType, byte[] info)
		{
			// Only type 585 is handled. Edits are sent with the same type, so incoming and
			// outgoing records share one contract.
			if (informationType != 585)
			{
				return;
			}
			TradeItemSeler received = CompactPropertySerializer.Default.Deserialize<TradeItemSeler>(info, 0);
			if (received == null)
			{
				return;
			}
			bool isNew = true;
			// Matching is by TaskID. Every stored item with that TaskID takes only these five
			// fields, and all its other fields keep their local values.
			foreach (TradeItemSeler item in TradeItemStore.GetInstance().GetTradeItems().Values)
			{
				if (item.TaskID != received.TaskID)
				{
					continue;
				}
				isNew = false;
				item.BuyerQQ = received.BuyerQQ;
				item.BuyerRoomID = received.BuyerRoomID;
				item.SelerQQ = received.SelerQQ;
				item.SelerRoomID = received.SelerRoomID;
				item.BuyerRoomNick = received.BuyerRoomNick;
			}
			if (isNew)
			{
				TradeItemStore.GetInstance().TryAddItem(received);
			}
			// The grid is rebuilt from the whole store, so rows left by an earlier search are
			// replaced by every item.
			this.tradeGrid.Rows.Clear();
			foreach (TradeItemSeler item in TradeItemStore.GetInstance().GetTradeItems().Values)
			{
				this.WriteTradeItemRow(item);
			}
		}

		private void OnSearchButtonClick(object sender, EventArgs e)
		{
			this.tradeGrid.Rows.Clear();
			// An empty keyword with the box unchecked lists every item unfiltered.
			if (string.IsNullOrEmpty(this.searchTextBox.SkinTxt.Text) && !this.huiKuanCheckBox.Checked)
			{
				foreach (TradeItemSeler item in TradeItemStore.GetInstance().GetTradeItems().Values)
				{
					this.WriteTradeItemRow(item);
				}
				return;
			}
			foreach (TradeItemSeler item in TradeItemStore.GetInstance().GetTradeItems().Values)
			{
				// A row passes only if both tests hold. An empty keyword matches every item.
				if (item.IsHuiKuan == this.huiKuanCheckBox.Checked && (string.IsNullOrEmpty(this.searchTextBox.SkinTxt.Text) || item.ContainKey(this.searchTextBox.SkinTxt.Text)))
				{
					this.WriteTradeItemRow(item);
				}
			}
		}

		private void OnExportButtonClick(object sender, EventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.DefaultExt = StringTable.GetString(135128);
			dialog.AddExtension = true;
			dialog.Filter = "比赛文件(*.txt)|*.txt";
			dialog.OverwritePrompt = true;
			dialog.CheckPathExists = true;
			dialog.FileName = "交易流水";
			if (dialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			if (dialog.FileName == null)
			{
				return;
			}
			string fileName = dialog.FileName;
			// false overwrites the file. Encoding.Default writes in the system ANSI code page.
			using (StreamWriter writer = new StreamWriter(fileName, false, Encoding.Default))
			{
				StringBuilder builder = new StringBuilder();
				// Columns are taken in collection order, not the order the user dragged them to.
				foreach (DataGridViewColumn column in this.tradeGrid.Columns)
				{
					builder.Append(column.HeaderText);
					builder.Append("\t");
				}
				// Drops the trailing tab. Every column appends one, so Length is at least 1 here.
				builder.Remove(builder.Length - 1, 1);
				writer.WriteLine(builder.ToString());
				// Only rows currently in the grid are written, so an active filter limits the
				// export.
				foreach (DataGridViewRow row in this.tradeGrid.Rows)
				{
					builder = new StringBuilder();
					foreach (DataGridViewCell cell in row.Cells)
					{
						if (cell.Value == null)
						{
							builder.Append("\t");
							continue;
						}
						builder.Append(cell.Value.ToString()+"\t");
					}
					builder.Remove(builder.Length - 1, 1);
					writer.WriteLine(builder.ToString());
				}
			}
		}

		private void SendTradeItem(TradeItemSeler tradeItem)
		{
			// BeginInvoke runs the row write on the UI thread, so this can be called from another
			// thread. The array is the single state argument. The row is added even when TaskID <=
			// 0 stops the send.
			this.BeginInvoke(new WaitCallback(this.WriteTradeItemRowCallback), new object[] { tradeItem });
			if (tradeItem.TaskID <= 0)
			{
				return;
			}
			RoomCommandHandler.GetInstance().SendSerialized(GetMessageContractType(), tradeItem, 585);
		}

		public void WriteTradeItemRow(TradeItemSeler tradeItem)
		{
			// Cell indices follow the column order in InitializeComponent. Columns 6 and 16 both
			// show BuyerRoomNick.
			int rowIndex = this.tradeGrid.Rows.Add();
			DataGridViewRow row = this.tradeGrid.Rows[rowIndex];
			row.Cells[0].Value = tradeItem.CreateTime.ToString();
			row.Cells[1].Value = tradeItem.SelerNick;
			row.Cells[2].Value = tradeItem.Account;
			row.Cells[3].Value = tradeItem.TradeNo;
			row.Cells[4].Value = tradeItem.Price;
			row.Cells[5].Value = tradeItem.GetLevel();
			row.Cells[6].Value = tradeItem.BuyerRoomNick;
			row.Cells[7].Value = tradeItem.DianFu;
			row.Cells[8].Value = tradeItem.YongJin;
			row.Cells[9].Value = tradeItem.YingShou;
			row.Cells[10].Value = tradeItem.HuiKuanType;
			row.Cells[11].Value = tradeItem.IsHuiKuan;
			row.Cells[12].Value = tradeItem.Remark;
			row.Cells[13].Value = tradeItem.IP;
			row.Cells[14].Value = tradeItem.Addr;
			row.Cells[15].Value = tradeItem.BuyerQQ;
			row.Cells[16].Value = tradeItem.BuyerRoomNick;
			row.Cells[17].Value = tradeItem.BuyerRoomID;
			// CellEndEdit reads the item back from Tag.
			row.Tag = tradeItem;
		}

		protected override void OnLoad(EventArgs e)
		{
			if (!this.DesignMode)
			{
				foreach (TradeItemSeler tradeItem in TradeItemStore.GetInstance().GetTradeItems().Values)
				{
					this.WriteTradeItemRow(tradeItem);
				}
				this.tradeGrid.CellEndEdit += new DataGridViewCellEventHandler(this.OnTradeGridCellEndEdit);
			}
			base.OnLoad(e);
		}

		private void OnTradeGridCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (e.RowIndex < 0)
				{
					return;
				}
				if (e.RowIndex >= this.tradeGrid.Rows.Count)
				{
					return;
				}
				TradeItemSeler seler = this.tradeGrid.Rows[e.RowIndex].Tag as TradeItemSeler;
				if (seler == null)
				{
					return;
				}
				DataGridViewRow row = this.tradeGrid.Rows[e.RowIndex];
				// Only columns 6–14 write back. Edits to other columns still trigger the save and
				// send below.
				switch (e.ColumnIndex)
				{
					case 6:
						seler.BuyerRoomNick = (string)row.Cells[6].Value;
						break;
					case 7:
						// Non-numeric or empty text makes float.Parse throw and lands in the
						// catch. The item keeps its old value and nothing is saved or sent.
						seler.DianFu = float.Parse(Convert.ToString(row.Cells[7].Value));
						break;
					case 8:
						seler.YongJin = float.Parse(Convert.ToString(row.Cells[8].Value));
						break;
					case 9:
						seler.YingShou = float.Parse(Convert.ToString(row.Cells[9].Value));
						break;
					case 10:
						seler.HuiKuanType = (string)row.Cells[10].Value;
						break;
					case 11:
						seler.IsHuiKuan = (bool)row.Cells[11].Value;
						break;
					case 12:
						seler.Remark = (string)row.Cells[12].Value;
						break;
					case 13:
						seler.IP = (string)row.Cells[13].Value;
						break;
					case 14:
						seler.Addr = (string)row.Cells[14].Value;
						break;
				}
				// Saved locally first. Items with TaskID <= 0 are saved but never sent.
				TradeItemStore.GetInstance().SaveItemsSynchronized();
				if (seler.TaskID <= 0)
				{
					return;
				}
				RoomCommandHandler.GetInstance().SendSerialized(GetMessageContractType(), seler, 585);
			}
			catch (Exception)
			{
				MessageBox.Show(StringTable.GetString(135112));
			}
		}
	}
}
