namespace TaskStatistics
{
    /// <summary>
    /// Holds two matching panels, buyers on the left and sellers on the right. Both send the same
    /// message type, and the reply's IsBuyer flag decides which grid it fills, so each panel keeps
    /// its own results.
    /// </summary>
    internal class TaskStatisticsForm : Forms2.SkinFormBase
    {
        public TaskStatisticsForm()
        {
            InitializeComponent();
            ((RoomCommands.RoomCommandHandler)GetMessageHub()).AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(HandleMessage));
        }

        /// <summary>
        /// Every control is held as object and cast to its real type inside the static helpers
        /// below. A type mismatch therefore shows up as an InvalidCastException at run time, not as
        /// a compile error.
        /// </summary>
        private object components;
        private object buyerGrid;
        private object buyerUserColumn;
        private object buyerCountColumn;
        private object sellerGrid;
        private object sellerUserColumn;
        private object sellerCountColumn;
        private object buyerTimeLabel;
        private object buyerToLabel;
        private object buyerStartPicker;
        private object buyerQueryButton;
        private object buyerEndPicker;
        private object buyerExportButton;
        private object sellerEndPicker;
        private object sellerQueryButton;
        private object sellerExportButton;
        private object sellerStartPicker;
        private object sellerToLabel;
        private object sellerTimeLabel;
        private object buyerPlatformComboBox;
        private object sellerPlatformComboBox;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HandleMessage(string sourceUserId, int informationType, byte[] info)
        {
            // Only type 285 is handled. It is the same number both query buttons send, so request
            // and reply share one type, and every other type is ignored here.
            if (informationType == 285)
            {
                // Deserializes from offset 0, so the whole info array must hold exactly one
                // packet.
                VeldeLia.TongJiRecvAndSendTasksPacket packet = ((ESPlus.Serialization.ICompactSerializer)GetSerializer()).Deserialize<VeldeLia.TongJiRecvAndSendTasksPacket>(info, 0);
                // The same packet type carries both the query fields and the Results list of the
                // reply.
                ShowStatistics(packet);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowStatistics(VeldeLia.TongJiRecvAndSendTasksPacket packet)
        {
            // The grid is chosen by the reply's IsBuyer flag, not by the button last pressed. A
            // buyer reply never touches the seller grid, and a seller reply never touches the
            // buyer grid.
            if (GetIsBuyer(packet))
            {
                // Clearing first makes each reply replace the table instead of appending to it. A
                // reply with an empty Results list leaves the grid empty.
                ClearRows(GetGridRows(buyerGrid));
                // Results must not be null. The foreach would throw before any row is added, after
                // the grid has already been cleared.
                foreach (VeldeLia.TongJiRSTP item in packet.Results)
                {
                    System.Windows.Forms.DataGridViewRow row = CreateRow(item, (System.Windows.Forms.DataGridView)buyerGrid);
                    AddRow(GetGridRows(buyerGrid), row);
                }
            }
            else
            {
                // The seller branch mirrors the buyer branch: clear, then one row per result in
                // the order received.
                ClearRows(GetGridRows(sellerGrid));
                foreach (VeldeLia.TongJiRSTP item in packet.Results)
                {
                    System.Windows.Forms.DataGridViewRow row = CreateRow(item, (System.Windows.Forms.DataGridView)sellerGrid);
                    AddRow(GetGridRows(sellerGrid), row);
                }
            }
        }

        /// <summary>
        /// Builds one detached row whose cells match the target grid's columns. Column 0 holds the
        /// user id and column 1 holds the count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Windows.Forms.DataGridViewRow CreateRow(VeldeLia.TongJiRSTP item, System.Windows.Forms.DataGridView grid)
        {
            System.Windows.Forms.DataGridViewRow row = new System.Windows.Forms.DataGridViewRow();
            // CreateCells must run before any cell index is used. Without it the row has no cells
            // and GetCell(…, 0) throws ArgumentOutOfRangeException.
            CreateCells3(row, grid);
            SetCellValue(GetCell(GetCells(row), 0), GetUserId(item));
            // The count is stored as text, so sorting the column is textual. For example, "10"
            // sorts before "9". The export writes this same text back out.
            SetCellValue(GetCell(GetCells(row), 1), GetCount(item).ToString());
            return row;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnClosed(System.EventArgs e)
        {
            ((RoomCommands.RoomCommandHandler)GetMessageHub()).RemovePacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(HandleMessage));
            // The handler is removed before the base class raises Closed.
            base.OnClosed(e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void TaskStatisticsForm_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Sends one buyer-side query built from the left panel's controls as they are at the
        /// moment of the click. No reply is awaited here; HandleMessage fills the grid when the
        /// reply arrives.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BuyerQueryButton_Click(object sender, System.EventArgs e)
        {
            VeldeLia.TongJiRecvAndSendTasksPacket packet = new VeldeLia.TongJiRecvAndSendTasksPacket();
            // This flag selects the buyer grid when the reply comes back. It must stay true for
            // this button.
            SetIsBuyer(packet, true);
            // The picker values are sent unchanged. No check that start is before end is made
            // here, so a reversed range goes out as is.
            SetStartTime(packet, GetPickerValue(buyerStartPicker));
            SetEndTime(packet, GetPickerValue(buyerEndPicker));
            // Reads the user's current room at click time. If GetUserBelongRoom2 returns null,
            // reading RoomID in GetRoomId throws a NullReferenceException and nothing is sent.
            SetRoomId(packet, GetRoomId(GetCurrentRoom(GetMessageHub())));

            // The combo index maps by position to the four items added in InitializeComponent.
            // Reordering those items without reordering these cases sends the wrong platform.
            switch (GetSelectedIndex(buyerPlatformComboBox))
            {
            case 0:
                SetTaskPlatform(packet, VeldeLia.TaskPlatform.Taobao);
                break;

            case 1:
                SetTaskPlatform(packet, VeldeLia.TaskPlatform.JingDong);
                break;

            case 2:
                SetTaskPlatform(packet, VeldeLia.TaskPlatform.TBLiuLiang);
                break;

            case 3:
                SetTaskPlatform(packet, VeldeLia.TaskPlatform.JDLiuLiang);
                break;

            // Index -1, meaning nothing selected, lands here along with any index above 3, so an
            // untouched combo queries Taobao.
            default:
                SetTaskPlatform(packet, VeldeLia.TaskPlatform.Taobao);
                break;
            }

            // The type argument is resolved from a token on every call. The informationType must
            // stay 285 to match the only type HandleMessage accepts. Repeated clicks send repeated
            // requests, and each reply replaces the grid.
            SendMessage(GetMessageHub(), GetTypeFromHandle(GetTypeHandle(33555455)), packet, 285);
        }

        /// <summary>
        /// Writes the buyer grid to a text file, one line per row. Cancelling the dialog writes
        /// nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BuyerExportButton_Click(object sender, System.EventArgs e)
        {
            using (System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog())
            {
                SetFileFilter(dialog, Resources3.StringTable.GetString(25906));
                // This only suggests a default file name. The user can still pick any path.
                SetFileName(dialog, Resources3.StringTable.GetString(25944));

                if (ShowDialog5(dialog) == System.Windows.Forms.DialogResult.OK)
                {
                    // FileMode.Create truncates an existing file of that name or creates a new
                    // one. The StreamWriter built over a Stream writes UTF-8 without a byte order
                    // mark.
                    using (System.IO.FileStream stream = new System.IO.FileStream((string)GetFileName(dialog), System.IO.FileMode.Create))
                    using (System.IO.StreamWriter writer = new System.IO.StreamWriter(stream))
                    {
                        // Only data rows are enumerated. AllowUserToAddRows is false, so the grid
                        // has no blank new-row placeholder that would export as an empty line. An
                        // empty grid gives an empty file.
                        System.Collections.IEnumerator rows = (System.Collections.IEnumerator)GetEnumerator5(GetGridRows(buyerGrid));

                        // Hand-written form of a foreach: the enumerator is disposed in finally
                        // only if it implements IDisposable.
                        try
                        {
                            while (MoveNext6(rows))
                            {
                                System.Windows.Forms.DataGridViewRow row = (System.Windows.Forms.DataGridViewRow)GetCurrent(rows);
                                // The format string must use only {0} and {1}; a higher
                                // placeholder throws FormatException. A null cell value formats as
                                // an empty string. Each line ends with Environment.NewLine.
                                WriteLine5(writer, FormatString(Resources3.StringTable.GetString(25966), GetCellValue(GetCell(GetCells(row), 0)), GetCellValue(GetCell(GetCells(row), 1))));
                            }
                        }
                        finally
                        {
                            // The as cast yields null when the enumerator is not disposable, which
                            // skips the Dispose call.
                            System.IDisposable disposable = rows as System.IDisposable;

                            if (disposable != null)
                            {
                                DisposeObject(disposable);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Seller-side twin of BuyerQueryButton_Click. It reads the right panel's controls and
        /// sends the same message type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SellerQueryButton_Click(object sender, System.EventArgs e)
        {
            VeldeLia.TongJiRecvAndSendTasksPacket packet = new VeldeLia.TongJiRecvAndSendTasksPacket();
            // False routes the reply into the seller grid.
            SetIsBuyer(packet, false);
            SetStartTime(packet, GetPickerValue(sellerStartPicker));
            SetEndTime(packet, GetPickerValue(sellerEndPicker));
            SetRoomId(packet, GetRoomId(GetCurrentRoom(GetMessageHub())));

            // The same index-to-platform mapping as the buyer panel. Both combos are filled with
            // the same four items in the same order.
            switch (GetSelectedIndex(sellerPlatformComboBox))
            {
            case 0:
                SetTaskPlatform(packet, VeldeLia.TaskPlatform.Taobao);
                break;

            case 1:
                SetTaskPlatform(packet, VeldeLia.TaskPlatform.JingDong);
                break;

            case 2:
                SetTaskPlatform(packet, VeldeLia.TaskPlatform.TBLiuLiang);
                break;

            case 3:
                SetTaskPlatform(packet, VeldeLia.TaskPlatform.JDLiuLiang);
                break;

            // Covers index -1 as well, so no selection means Taobao.
            default:
                SetTaskPlatform(packet, VeldeLia.TaskPlatform.Taobao);
                break;
            }

            // Uses the same type token and informationType as the buyer query. Only IsBuyer and
            // the panel values differ.
            SendMessage(GetMessageHub(), GetTypeFromHandle(GetTypeHandle(33555455)), packet, 285);
        }

        /// <summary>
        /// Seller-side twin of BuyerExportButton_Click. The only difference is its suggested file
        /// name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SellerExportButton_Click(object sender, System.EventArgs e)
        {
            using (System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog())
            {
                SetFileFilter(dialog, Resources3.StringTable.GetString(25906));
                // A different default name from the buyer export, so saving both tables under the
                // suggested names does not overwrite one with the other.
                SetFileName(dialog, Resources3.StringTable.GetString(25984));

                if (ShowDialog5(dialog) == System.Windows.Forms.DialogResult.OK)
                {
                    // Overwrites an existing file of the chosen name.
                    using (System.IO.FileStream stream = new System.IO.FileStream((string)GetFileName(dialog), System.IO.FileMode.Create))
                    using (System.IO.StreamWriter writer = new System.IO.StreamWriter(stream))
                    {
                        System.Collections.IEnumerator rows = (System.Collections.IEnumerator)GetEnumerator5(GetGridRows(sellerGrid));

                        try
                        {
                            while (MoveNext6(rows))
                            {
                                System.Windows.Forms.DataGridViewRow row = (System.Windows.Forms.DataGridViewRow)GetCurrent(rows);
                                // Uses the same line format as the buyer export, so the two files
                                // share one layout.
                                WriteLine5(writer, FormatString(Resources3.StringTable.GetString(25966), GetCellValue(GetCell(GetCells(row), 0)), GetCellValue(GetCell(GetCells(row), 1))));
                            }
                        }
                        finally
                        {
                            System.IDisposable disposable = rows as System.IDisposable;

                            if (disposable != null)
                            {
                                DisposeObject(disposable);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// components is disposed only on the explicit Dispose path. When disposing is false, only
        /// the base class runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit on both grids and SuspendLayout on the form are paired with EndInit and
        /// ResumeLayout at the end. Settings applied in between take effect together. The platform
        /// combo items must keep the order the query switches expect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle buyerAlternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle buyerHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle buyerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle buyerRowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle sellerAlternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle sellerHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle sellerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle sellerRowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            buyerGrid = new CCWin.SkinControl.SkinDataGridView();
            buyerUserColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            buyerCountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sellerGrid = new CCWin.SkinControl.SkinDataGridView();
            sellerUserColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            sellerCountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            buyerTimeLabel = new CCWin.SkinControl.SkinLabel();
            buyerToLabel = new CCWin.SkinControl.SkinLabel();
            buyerStartPicker = new System.Windows.Forms.DateTimePicker();
            buyerQueryButton = new CCWin.SkinControl.SkinButton();
            buyerEndPicker = new System.Windows.Forms.DateTimePicker();
            buyerExportButton = new CCWin.SkinControl.SkinButton();
            sellerEndPicker = new System.Windows.Forms.DateTimePicker();
            sellerQueryButton = new CCWin.SkinControl.SkinButton();
            sellerExportButton = new CCWin.SkinControl.SkinButton();
            sellerStartPicker = new System.Windows.Forms.DateTimePicker();
            sellerToLabel = new CCWin.SkinControl.SkinLabel();
            sellerTimeLabel = new CCWin.SkinControl.SkinLabel();
            buyerPlatformComboBox = new System.Windows.Forms.ComboBox();
            sellerPlatformComboBox = new System.Windows.Forms.ComboBox();
            BeginInit7(buyerGrid);
            BeginInit7(sellerGrid);
            SuspendLayout4(this);

            SetAllowUserToAddRows(buyerGrid, false);
            SetAllowUserToDeleteRows(buyerGrid, false);
            SetAllowUserToOrderColumns(buyerGrid, true);
            SetCellStyleBackColor(buyerAlternatingStyle, MakeColor(231, 246, 253));
            SetAlternatingRowsDefaultCellStyle(buyerGrid, buyerAlternatingStyle);
            SetAutoSizeColumnsMode(buyerGrid, System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill);
            SetAutoSizeRowsMode(buyerGrid, System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells);
            SetBackgroundColor(buyerGrid, GetWindowColor());
            SetBorderStyle(buyerGrid, System.Windows.Forms.BorderStyle.Fixed3D);
            SetColumnHeadersBorderStyle(buyerGrid, System.Windows.Forms.DataGridViewHeaderBorderStyle.Single);
            SetAlignment(buyerHeaderStyle, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            SetCellStyleBackColor(buyerHeaderStyle, MakeColor(247, 246, 239));
            SetCellStyleFont(buyerHeaderStyle, new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(buyerHeaderStyle, GetWindowTextColor());
            SetSelectionBackColor(buyerHeaderStyle, GetHighlightColor());
            SetSelectionForeColor(buyerHeaderStyle, GetHighlightTextColor());
            SetWrapMode(buyerHeaderStyle, System.Windows.Forms.DataGridViewTriState.True);
            SetColumnHeadersDefaultCellStyle(buyerGrid, buyerHeaderStyle);
            SetColumnHeadersHeight(buyerGrid, 26);
            SetColumnHeadersHeightSizeMode(buyerGrid, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing);
            AddColumns(GetColumns(buyerGrid), new System.Windows.Forms.DataGridViewColumn[]
                {
                    ((System.Windows.Forms.DataGridViewColumn)(buyerUserColumn)),
                    ((System.Windows.Forms.DataGridViewColumn)(buyerCountColumn))
                });
            SetColumnSelectForeColor(buyerGrid, GetHighlightTextColor());
            SetAlignment(buyerCellStyle, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft);
            SetCellStyleBackColor(buyerCellStyle, GetWhiteColor());
            SetCellStyleFont(buyerCellStyle, new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(buyerCellStyle, GetBlackColor());
            SetSelectionBackColor(buyerCellStyle, MakeColor(59, 188, 240));
            SetSelectionForeColor(buyerCellStyle, GetWhiteColor());
            SetWrapMode(buyerCellStyle, System.Windows.Forms.DataGridViewTriState.False);
            SetDefaultCellStyle(buyerGrid, buyerCellStyle);
            SetEnableHeadersVisualStyles(buyerGrid, false);
            SetGridColor(buyerGrid, GetGradientCaptionColor());
            SetLocation(buyerGrid, new System.Drawing.Point(17, 95));
            SetName(buyerGrid, Resources3.StringTable.GetString(15208));
            SetRowHeadersBorderStyle(buyerGrid, System.Windows.Forms.DataGridViewHeaderBorderStyle.None);
            SetAlignment(buyerRowHeaderStyle, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft);
            SetCellStyleBackColor(buyerRowHeaderStyle, GetControlColor());
            SetCellStyleFont(buyerRowHeaderStyle, new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(buyerRowHeaderStyle, GetWindowTextColor());
            SetSelectionBackColor(buyerRowHeaderStyle, GetHighlightColor());
            SetSelectionForeColor(buyerRowHeaderStyle, GetHighlightTextColor());
            SetWrapMode(buyerRowHeaderStyle, System.Windows.Forms.DataGridViewTriState.True);
            SetRowHeadersDefaultCellStyle(buyerGrid, buyerRowHeaderStyle);
            SetRowHeadersWidthSizeMode(buyerGrid, System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing);
            SetRowHeight(GetRowTemplate(buyerGrid), 23);
            SetSize(buyerGrid, new System.Drawing.Size(322, 486));
            SetTabIndex(buyerGrid, 0);

            SetHeaderText(buyerUserColumn, Resources3.StringTable.GetString(26006));
            SetColumnName(buyerUserColumn, Resources3.StringTable.GetString(15488));

            SetHeaderText(buyerCountColumn, Resources3.StringTable.GetString(26022));
            SetColumnName(buyerCountColumn, Resources3.StringTable.GetString(15440));

            SetAllowUserToAddRows(sellerGrid, false);
            SetAllowUserToDeleteRows(sellerGrid, false);
            SetAllowUserToOrderColumns(sellerGrid, true);
            SetCellStyleBackColor(sellerAlternatingStyle, MakeColor(231, 246, 253));
            SetAlternatingRowsDefaultCellStyle(sellerGrid, sellerAlternatingStyle);
            SetAutoSizeColumnsMode(sellerGrid, System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill);
            SetAutoSizeRowsMode(sellerGrid, System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells);
            SetBackgroundColor(sellerGrid, GetWindowColor());
            SetBorderStyle(sellerGrid, System.Windows.Forms.BorderStyle.Fixed3D);
            SetColumnHeadersBorderStyle(sellerGrid, System.Windows.Forms.DataGridViewHeaderBorderStyle.Single);
            SetAlignment(sellerHeaderStyle, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter);
            SetCellStyleBackColor(sellerHeaderStyle, MakeColor(247, 246, 239));
            SetCellStyleFont(sellerHeaderStyle, new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(sellerHeaderStyle, GetWindowTextColor());
            SetSelectionBackColor(sellerHeaderStyle, GetHighlightColor());
            SetSelectionForeColor(sellerHeaderStyle, GetHighlightTextColor());
            SetWrapMode(sellerHeaderStyle, System.Windows.Forms.DataGridViewTriState.True);
            SetColumnHeadersDefaultCellStyle(sellerGrid, sellerHeaderStyle);
            SetColumnHeadersHeight(sellerGrid, 26);
            SetColumnHeadersHeightSizeMode(sellerGrid, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing);
            AddColumns(GetColumns(sellerGrid), new System.Windows.Forms.DataGridViewColumn[]
                {
                    ((System.Windows.Forms.DataGridViewColumn)(sellerUserColumn)),
                    ((System.Windows.Forms.DataGridViewColumn)(sellerCountColumn))
                });
            SetColumnSelectForeColor(sellerGrid, GetHighlightTextColor());
            SetAlignment(sellerCellStyle, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft);
            SetCellStyleBackColor(sellerCellStyle, GetWhiteColor());
            SetCellStyleFont(sellerCellStyle, new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(sellerCellStyle, GetBlackColor());
            SetSelectionBackColor(sellerCellStyle, MakeColor(59, 188, 240));
            SetSelectionForeColor(sellerCellStyle, GetWhiteColor());
            SetWrapMode(sellerCellStyle, System.Windows.Forms.DataGridViewTriState.False);
            SetDefaultCellStyle(sellerGrid, sellerCellStyle);
            SetEnableHeadersVisualStyles(sellerGrid, false);
            SetGridColor(sellerGrid, GetGradientCaptionColor());
            SetLocation(sellerGrid, new System.Drawing.Point(467, 95));
            SetName(sellerGrid, Resources3.StringTable.GetString(26032));
            SetRowHeadersBorderStyle(sellerGrid, System.Windows.Forms.DataGridViewHeaderBorderStyle.None);
            SetAlignment(sellerRowHeaderStyle, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft);
            SetCellStyleBackColor(sellerRowHeaderStyle, GetControlColor());
            SetCellStyleFont(sellerRowHeaderStyle, new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetForeColor(sellerRowHeaderStyle, GetWindowTextColor());
            SetSelectionBackColor(sellerRowHeaderStyle, GetHighlightColor());
            SetSelectionForeColor(sellerRowHeaderStyle, GetHighlightTextColor());
            SetWrapMode(sellerRowHeaderStyle, System.Windows.Forms.DataGridViewTriState.True);
            SetRowHeadersDefaultCellStyle(sellerGrid, sellerRowHeaderStyle);
            SetRowHeadersWidthSizeMode(sellerGrid, System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing);
            SetRowHeight(GetRowTemplate(sellerGrid), 23);
            SetSize(sellerGrid, new System.Drawing.Size(322, 486));
            SetTabIndex(sellerGrid, 0);

            SetHeaderText(sellerUserColumn, Resources3.StringTable.GetString(26070));
            SetColumnName(sellerUserColumn, Resources3.StringTable.GetString(26086));

            SetHeaderText(sellerCountColumn, Resources3.StringTable.GetString(26142));
            SetColumnName(sellerCountColumn, Resources3.StringTable.GetString(26152));

            SetArtTextStyle(buyerTimeLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(buyerTimeLabel, true);
            SetControlBackColor(buyerTimeLabel, GetTransparentColor());
            SetBorderColor(buyerTimeLabel, GetWhiteColor());
            SetControlFont(buyerTimeLabel, new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetLocation(buyerTimeLabel, new System.Drawing.Point(11, 41));
            SetName(buyerTimeLabel, Resources3.StringTable.GetString(1026));
            SetSize(buyerTimeLabel, new System.Drawing.Size(41, 12));
            SetTabIndex(buyerTimeLabel, 5);
            SetText(buyerTimeLabel, Resources3.StringTable.GetString(26208));

            SetArtTextStyle(buyerToLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(buyerToLabel, true);
            SetControlBackColor(buyerToLabel, GetTransparentColor());
            SetBorderColor(buyerToLabel, GetWhiteColor());
            SetControlFont(buyerToLabel, new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetLocation(buyerToLabel, new System.Drawing.Point(189, 40));
            SetName(buyerToLabel, Resources3.StringTable.GetString(1060));
            SetSize(buyerToLabel, new System.Drawing.Size(17, 12));
            SetTabIndex(buyerToLabel, 6);
            SetText(buyerToLabel, Resources3.StringTable.GetString(26218));

            SetLocation(buyerStartPicker, new System.Drawing.Point(61, 36));
            SetName(buyerStartPicker, Resources3.StringTable.GetString(26224));
            SetSize(buyerStartPicker, new System.Drawing.Size(122, 21));
            SetTabIndex(buyerStartPicker, 7);

            SetControlBackColor(buyerQueryButton, GetTransparentColor());
            SetControlState(buyerQueryButton, CCWin.SkinClass.ControlState.Normal);
            SetDownBack(buyerQueryButton, null);
            SetInheritColor(buyerQueryButton, false);
            SetLocation(buyerQueryButton, new System.Drawing.Point(29, 66));
            SetMouseBack(buyerQueryButton, null);
            SetName(buyerQueryButton, Resources3.StringTable.GetString(26258));
            SetNormalBack(buyerQueryButton, null);
            SetSize(buyerQueryButton, new System.Drawing.Size(75, 23));
            SetTabIndex(buyerQueryButton, 9);
            SetText(buyerQueryButton, Resources3.StringTable.GetString(26288));
            SetUseVisualStyleBackColor(buyerQueryButton, true);
            AddClickHandler(buyerQueryButton, new System.EventHandler(BuyerQueryButton_Click));

            SetLocation(buyerEndPicker, new System.Drawing.Point(215, 36));
            SetName(buyerEndPicker, Resources3.StringTable.GetString(26296));
            SetSize(buyerEndPicker, new System.Drawing.Size(122, 21));
            SetTabIndex(buyerEndPicker, 8);

            SetControlBackColor(buyerExportButton, GetTransparentColor());
            SetControlState(buyerExportButton, CCWin.SkinClass.ControlState.Normal);
            SetDownBack(buyerExportButton, null);
            SetInheritColor(buyerExportButton, false);
            SetLocation(buyerExportButton, new System.Drawing.Point(129, 66));
            SetMouseBack(buyerExportButton, null);
            SetName(buyerExportButton, Resources3.StringTable.GetString(26326));
            SetNormalBack(buyerExportButton, null);
            SetSize(buyerExportButton, new System.Drawing.Size(75, 23));
            SetTabIndex(buyerExportButton, 9);
            SetText(buyerExportButton, Resources3.StringTable.GetString(26348));
            SetUseVisualStyleBackColor(buyerExportButton, true);
            AddClickHandler(buyerExportButton, new System.EventHandler(BuyerExportButton_Click));

            SetLocation(sellerEndPicker, new System.Drawing.Point(658, 36));
            SetName(sellerEndPicker, Resources3.StringTable.GetString(26360));
            SetSize(sellerEndPicker, new System.Drawing.Size(122, 21));
            SetTabIndex(sellerEndPicker, 8);

            SetControlBackColor(sellerQueryButton, GetTransparentColor());
            SetControlState(sellerQueryButton, CCWin.SkinClass.ControlState.Normal);
            SetDownBack(sellerQueryButton, null);
            SetInheritColor(sellerQueryButton, false);
            SetLocation(sellerQueryButton, new System.Drawing.Point(472, 66));
            SetMouseBack(sellerQueryButton, null);
            SetName(sellerQueryButton, Resources3.StringTable.GetString(26390));
            SetNormalBack(sellerQueryButton, null);
            SetSize(sellerQueryButton, new System.Drawing.Size(75, 23));
            SetTabIndex(sellerQueryButton, 9);
            SetText(sellerQueryButton, Resources3.StringTable.GetString(26288));
            SetUseVisualStyleBackColor(sellerQueryButton, true);
            AddClickHandler(sellerQueryButton, new System.EventHandler(SellerQueryButton_Click));

            SetControlBackColor(sellerExportButton, GetTransparentColor());
            SetControlState(sellerExportButton, CCWin.SkinClass.ControlState.Normal);
            SetDownBack(sellerExportButton, null);
            SetInheritColor(sellerExportButton, false);
            SetLocation(sellerExportButton, new System.Drawing.Point(583, 66));
            SetMouseBack(sellerExportButton, null);
            SetName(sellerExportButton, Resources3.StringTable.GetString(26420));
            SetNormalBack(sellerExportButton, null);
            SetSize(sellerExportButton, new System.Drawing.Size(75, 23));
            SetTabIndex(sellerExportButton, 9);
            SetText(sellerExportButton, Resources3.StringTable.GetString(26348));
            SetUseVisualStyleBackColor(sellerExportButton, true);
            AddClickHandler(sellerExportButton, new System.EventHandler(SellerExportButton_Click));

            SetLocation(sellerStartPicker, new System.Drawing.Point(504, 36));
            SetName(sellerStartPicker, Resources3.StringTable.GetString(26442));
            SetSize(sellerStartPicker, new System.Drawing.Size(122, 21));
            SetTabIndex(sellerStartPicker, 7);

            SetArtTextStyle(sellerToLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(sellerToLabel, true);
            SetControlBackColor(sellerToLabel, GetTransparentColor());
            SetBorderColor(sellerToLabel, GetWhiteColor());
            SetControlFont(sellerToLabel, new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetLocation(sellerToLabel, new System.Drawing.Point(632, 40));
            SetName(sellerToLabel, Resources3.StringTable.GetString(6624));
            SetSize(sellerToLabel, new System.Drawing.Size(17, 12));
            SetTabIndex(sellerToLabel, 6);
            SetText(sellerToLabel, Resources3.StringTable.GetString(26218));

            SetArtTextStyle(sellerTimeLabel, CCWin.SkinControl.ArtTextStyle.None);
            SetAutoSize(sellerTimeLabel, true);
            SetControlBackColor(sellerTimeLabel, GetTransparentColor());
            SetBorderColor(sellerTimeLabel, GetWhiteColor());
            SetControlFont(sellerTimeLabel, new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))));
            SetLocation(sellerTimeLabel, new System.Drawing.Point(454, 41));
            SetName(sellerTimeLabel, Resources3.StringTable.GetString(7208));
            SetSize(sellerTimeLabel, new System.Drawing.Size(41, 12));
            SetTabIndex(sellerTimeLabel, 5);
            SetText(sellerTimeLabel, Resources3.StringTable.GetString(26208));

            SetFormattingEnabled(buyerPlatformComboBox, true);
            AddItems(GetItems(buyerPlatformComboBox), new object[]
                {
                    Resources3.StringTable.GetString(26476), Resources3.StringTable.GetString(26486), Resources3.StringTable.GetString(26496), Resources3.StringTable.GetString(26510)
                });
            SetLocation(buyerPlatformComboBox, new System.Drawing.Point(218, 68));
            SetName(buyerPlatformComboBox, Resources3.StringTable.GetString(26524));
            SetSize(buyerPlatformComboBox, new System.Drawing.Size(121, 20));
            SetTabIndex(buyerPlatformComboBox, 10);

            SetFormattingEnabled(sellerPlatformComboBox, true);
            AddItems(GetItems(sellerPlatformComboBox), new object[]
                {
                    Resources3.StringTable.GetString(26476), Resources3.StringTable.GetString(26486), Resources3.StringTable.GetString(26496), Resources3.StringTable.GetString(26510)
                });
            SetLocation(sellerPlatformComboBox, new System.Drawing.Point(668, 66));
            SetName(sellerPlatformComboBox, Resources3.StringTable.GetString(26546));
            SetSize(sellerPlatformComboBox, new System.Drawing.Size(121, 20));
            SetTabIndex(sellerPlatformComboBox, 10);

            SetAutoScaleDimensions(this, new System.Drawing.SizeF(6F, 12F));
            SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.Font);
            SetClientSize(this, new System.Drawing.Size(823, 605));
            AddControl(GetControls(this), sellerPlatformComboBox);
            AddControl(GetControls(this), buyerPlatformComboBox);
            AddControl(GetControls(this), sellerTimeLabel);
            AddControl(GetControls(this), buyerTimeLabel);
            AddControl(GetControls(this), sellerToLabel);
            AddControl(GetControls(this), buyerToLabel);
            AddControl(GetControls(this), sellerStartPicker);
            AddControl(GetControls(this), buyerStartPicker);
            AddControl(GetControls(this), sellerExportButton);
            AddControl(GetControls(this), sellerQueryButton);
            AddControl(GetControls(this), buyerExportButton);
            AddControl(GetControls(this), sellerEndPicker);
            AddControl(GetControls(this), buyerQueryButton);
            AddControl(GetControls(this), buyerEndPicker);
            AddControl(GetControls(this), sellerGrid);
            AddControl(GetControls(this), buyerGrid);
            SetFormName(this, Resources3.StringTable.GetString(26568));
            SetText(this, Resources3.StringTable.GetString(26592));
            AddLoadHandler(this, new System.EventHandler(TaskStatisticsForm_Load));
            EndInit8(buyerGrid);
            EndInit8(sellerGrid);
            ResumeLayout2(this, false);
            PerformLayout7(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMessageHub()
        {
            // Both sending and handler removal go through this one shared instance.
            return RoomCommands.RoomCommandHandler.GetInstance();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSerializer()
        {
            // Replies are read with this default compact serializer. The packet layout must match
            // what the sender wrote.
            return ESPlus.Serialization.CompactPropertySerializer.Default;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool GetIsBuyer(object packet)
        {
            // Reads the flag straight from the deserialized reply, not from any form state.
            return ((VeldeLia.TongJiRecvAndSendTasksPacket)packet).IsBuyer;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetGridRows(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).Rows;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ClearRows(object rows)
        {
            ((System.Windows.Forms.DataGridViewRowCollection)rows).Clear();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int AddRow(object rows, object row)
        {
            // Returns the new row's index. Callers ignore it.
            return ((System.Windows.Forms.DataGridViewRowCollection)rows).Add((System.Windows.Forms.DataGridViewRow)row);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CreateCells3(object row, object grid)
        {
            ((System.Windows.Forms.DataGridViewRow)row).CreateCells((System.Windows.Forms.DataGridView)grid);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCells(object row)
        {
            return ((System.Windows.Forms.DataGridViewRow)row).Cells;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCell(object cells, int index)
        {
            // Throws ArgumentOutOfRangeException for an index outside the row's cells.
            return ((System.Windows.Forms.DataGridViewCellCollection)cells)[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserId(object item)
        {
            return ((VeldeLia.TongJiRSTP)item).UserID;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellValue(object cell, object value)
        {
            ((System.Windows.Forms.DataGridViewCell)cell).Value = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long GetCount(object item)
        {
            // The count is a long, so the ToString in CreateRow never truncates it.
            return ((VeldeLia.TongJiRSTP)item).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIsBuyer(object packet, bool value)
        {
            ((VeldeLia.TongJiRecvAndSendTasksPacket)packet).IsBuyer = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.DateTime GetPickerValue(object picker)
        {
            return ((System.Windows.Forms.DateTimePicker)picker).Value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStartTime(object packet, System.DateTime value)
        {
            ((VeldeLia.TongJiRecvAndSendTasksPacket)packet).StartTime = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEndTime(object packet, System.DateTime value)
        {
            ((VeldeLia.TongJiRecvAndSendTasksPacket)packet).EndTime = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrentRoom(object handler)
        {
            // May return null when the user is in no room. GetRoomId then fails on the property
            // read, not on the cast.
            return ((RoomCommands.RoomCommandHandler)handler).GetUserBelongRoom2();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRoomId(object room)
        {
            return ((VeldeLia.UserBelongRoom)room).RoomID;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRoomId(object packet, object value)
        {
            ((VeldeLia.TongJiRecvAndSendTasksPacket)packet).RoomID = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetSelectedIndex(object control)
        {
            // Returns -1 when no item is selected. The query switches send the default platform
            // for it.
            return ((System.Windows.Forms.ListControl)control).SelectedIndex;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTaskPlatform(object packet, VeldeLia.TaskPlatform value)
        {
            ((VeldeLia.TongJiRecvAndSendTasksPacket)packet).TaskPlatform = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.RuntimeTypeHandle GetTypeHandle(int token)
        {
            // Resolves the type token used as the first argument of SendSerialized.
            return Reflection3.TypeHandleResolver.ResolveHandle(token);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SendMessage(object handler, System.Type type, object packet, int informationType)
        {
            ((RoomCommands.RoomCommandHandler)handler).SendSerialized(type, packet, informationType);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFileFilter(object dialog, object value)
        {
            ((System.Windows.Forms.FileDialog)dialog).Filter = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFileName(object dialog, object value)
        {
            ((System.Windows.Forms.FileDialog)dialog).FileName = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Windows.Forms.DialogResult ShowDialog5(object dialog)
        {
            // Blocks until the dialog closes. Only DialogResult.OK leads to writing.
            return ((System.Windows.Forms.CommonDialog)dialog).ShowDialog();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFileName(object dialog)
        {
            return ((System.Windows.Forms.FileDialog)dialog).FileName;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetEnumerator5(object collection)
        {
            return ((System.Collections.IEnumerable)collection).GetEnumerator();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetCellValue(object cell)
        {
            return ((System.Windows.Forms.DataGridViewCell)cell).Value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatString(object format, object first, object second)
        {
            // Uses the current culture's formatting for the two arguments. Both arrive here as
            // strings or null.
            return string.Format((string)format, first, second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteLine5(object writer, object value)
        {
            ((System.IO.TextWriter)writer).WriteLine((string)value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool MoveNext6(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target)
        {
            ((System.IDisposable)target).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginInit7(object target)
        {
            ((System.ComponentModel.ISupportInitialize)target).BeginInit();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendLayout4(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToAddRows(object grid, bool value)
        {
            ((System.Windows.Forms.DataGridView)grid).AllowUserToAddRows = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToDeleteRows(object grid, bool value)
        {
            ((System.Windows.Forms.DataGridView)grid).AllowUserToDeleteRows = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAllowUserToOrderColumns(object grid, bool value)
        {
            ((System.Windows.Forms.DataGridView)grid).AllowUserToOrderColumns = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color MakeColor(int red, int green, int blue)
        {
            // Alpha is fixed at 255. Each component must be 0 to 255, otherwise ArgumentException
            // is thrown.
            return System.Drawing.Color.FromArgb(red, green, blue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyleBackColor(object style, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).BackColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAlternatingRowsDefaultCellStyle(object grid, object style)
        {
            ((System.Windows.Forms.DataGridView)grid).AlternatingRowsDefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)style;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSizeColumnsMode(object grid, System.Windows.Forms.DataGridViewAutoSizeColumnsMode value)
        {
            ((System.Windows.Forms.DataGridView)grid).AutoSizeColumnsMode = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSizeRowsMode(object grid, System.Windows.Forms.DataGridViewAutoSizeRowsMode value)
        {
            ((System.Windows.Forms.DataGridView)grid).AutoSizeRowsMode = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetWindowColor()
        {
            return System.Drawing.SystemColors.Window;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackgroundColor(object grid, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridView)grid).BackgroundColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object grid, System.Windows.Forms.BorderStyle value)
        {
            ((System.Windows.Forms.DataGridView)grid).BorderStyle = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersBorderStyle(object grid, System.Windows.Forms.DataGridViewHeaderBorderStyle value)
        {
            ((System.Windows.Forms.DataGridView)grid).ColumnHeadersBorderStyle = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAlignment(object style, System.Windows.Forms.DataGridViewContentAlignment value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).Alignment = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCellStyleFont(object style, object font)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).Font = (System.Drawing.Font)font;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetWindowTextColor()
        {
            return System.Drawing.SystemColors.WindowText;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object style, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).ForeColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetHighlightColor()
        {
            return System.Drawing.SystemColors.Highlight;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectionBackColor(object style, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).SelectionBackColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetHighlightTextColor()
        {
            return System.Drawing.SystemColors.HighlightText;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSelectionForeColor(object style, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).SelectionForeColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWrapMode(object style, System.Windows.Forms.DataGridViewTriState value)
        {
            ((System.Windows.Forms.DataGridViewCellStyle)style).WrapMode = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersDefaultCellStyle(object grid, object style)
        {
            ((System.Windows.Forms.DataGridView)grid).ColumnHeadersDefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)style;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersHeight(object grid, int value)
        {
            ((System.Windows.Forms.DataGridView)grid).ColumnHeadersHeight = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnHeadersHeightSizeMode(object grid, System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode value)
        {
            ((System.Windows.Forms.DataGridView)grid).ColumnHeadersHeightSizeMode = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetColumns(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).Columns;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddColumns(object columns, object items)
        {
            ((System.Windows.Forms.DataGridViewColumnCollection)columns).AddRange((System.Windows.Forms.DataGridViewColumn[])items);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnSelectForeColor(object grid, System.Drawing.Color value)
        {
            ((CCWin.SkinControl.SkinDataGridView)grid).ColumnSelectForeColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetWhiteColor()
        {
            return System.Drawing.Color.White;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetBlackColor()
        {
            return System.Drawing.Color.Black;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDefaultCellStyle(object grid, object style)
        {
            ((System.Windows.Forms.DataGridView)grid).DefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)style;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetEnableHeadersVisualStyles(object grid, bool value)
        {
            ((System.Windows.Forms.DataGridView)grid).EnableHeadersVisualStyles = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetGradientCaptionColor()
        {
            return System.Drawing.SystemColors.GradientActiveCaption;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetGridColor(object grid, System.Drawing.Color value)
        {
            ((System.Windows.Forms.DataGridView)grid).GridColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLocation(object control, System.Drawing.Point value)
        {
            ((System.Windows.Forms.Control)control).Location = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetName(object control, object value)
        {
            ((System.Windows.Forms.Control)control).Name = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersBorderStyle(object grid, System.Windows.Forms.DataGridViewHeaderBorderStyle value)
        {
            ((System.Windows.Forms.DataGridView)grid).RowHeadersBorderStyle = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetControlColor()
        {
            return System.Drawing.SystemColors.Control;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersDefaultCellStyle(object grid, object style)
        {
            ((System.Windows.Forms.DataGridView)grid).RowHeadersDefaultCellStyle = (System.Windows.Forms.DataGridViewCellStyle)style;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowHeadersWidthSizeMode(object grid, System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode value)
        {
            ((System.Windows.Forms.DataGridView)grid).RowHeadersWidthSizeMode = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetRowTemplate(object grid)
        {
            return ((System.Windows.Forms.DataGridView)grid).RowTemplate;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRowHeight(object row, int value)
        {
            ((System.Windows.Forms.DataGridViewRow)row).Height = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Control)control).Size = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int value)
        {
            ((System.Windows.Forms.Control)control).TabIndex = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetHeaderText(object column, object value)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).HeaderText = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetColumnName(object column, object value)
        {
            ((System.Windows.Forms.DataGridViewColumn)column).Name = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetArtTextStyle(object label, CCWin.SkinControl.ArtTextStyle value)
        {
            ((CCWin.SkinControl.SkinLabel)label).ArtTextStyle = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).AutoSize = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetTransparentColor()
        {
            return System.Drawing.Color.Transparent;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object control, System.Drawing.Color value)
        {
            ((System.Windows.Forms.Control)control).BackColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderColor(object label, System.Drawing.Color value)
        {
            ((CCWin.SkinControl.SkinLabel)label).BorderColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object control, object font)
        {
            ((System.Windows.Forms.Control)control).Font = (System.Drawing.Font)font;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetText(object control, object value)
        {
            ((System.Windows.Forms.Control)control).Text = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlState(object button, CCWin.SkinClass.ControlState value)
        {
            ((CCWin.SkinControl.SkinButton)button).ControlState = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDownBack(object button, object image)
        {
            ((CCWin.SkinControl.SkinButton)button).DownBack = (System.Drawing.Image)image;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetInheritColor(object button, bool value)
        {
            ((CCWin.SkinControl.SkinButton)button).InheritColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMouseBack(object button, object image)
        {
            ((CCWin.SkinControl.SkinButton)button).MouseBack = (System.Drawing.Image)image;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNormalBack(object button, object image)
        {
            ((CCWin.SkinControl.SkinButton)button).NormlBack = (System.Drawing.Image)image;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((System.Windows.Forms.ButtonBase)button).UseVisualStyleBackColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).Click += (System.EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object control, bool value)
        {
            ((System.Windows.Forms.ListControl)control).FormattingEnabled = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetItems(object comboBox)
        {
            return ((System.Windows.Forms.ComboBox)comboBox).Items;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddItems(object items, object values)
        {
            ((System.Windows.Forms.ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object control, System.Drawing.SizeF value)
        {
            ((System.Windows.Forms.ContainerControl)control).AutoScaleDimensions = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object control, System.Windows.Forms.AutoScaleMode value)
        {
            ((System.Windows.Forms.ContainerControl)control).AutoScaleMode = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Form)form).ClientSize = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormName(object control, object value)
        {
            ((System.Windows.Forms.Control)control).Name = (string)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object form, object handler)
        {
            ((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInit8(object target)
        {
            ((System.ComponentModel.ISupportInitialize)target).EndInit();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeLayout2(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformLayout7(object control)
        {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }
    }
}
