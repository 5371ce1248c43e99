using System;

/// <summary>
/// Panel with two paged grids, pending sub-certificates and verification history. Both use message
/// type 573 for requests and replies. Replies are routed by the IsVerfyter flag.
/// </summary>
internal class SubCertManagePanel : VeldeLia.TaskCtrls.WorkSpace {
    private int notVerifyPageIndex;
    private int historyPageIndex;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.DataGridView dgvNotVerify;
    private System.Windows.Forms.DataGridViewTextBoxColumn colNotVerifyName;
    private System.Windows.Forms.DataGridViewTextBoxColumn colNotVerifyGender;
    private System.Windows.Forms.DataGridViewTextBoxColumn colNotVerifyAddress;
    private System.Windows.Forms.DataGridViewButtonColumn colNotVerifyVerify;
    private CCWin.SkinControl.SkinPanel pnlNotVerifySearch;
    private CCWin.SkinControl.SkinButton btnNotVerifyNext;
    private CCWin.SkinControl.SkinButton btnNotVerifyPrev;
    private CCWin.SkinControl.SkinButton btnNotVerifySearch;
    private System.Windows.Forms.TabControl tabMain;
    private System.Windows.Forms.TabPage tabNotVerify;
    private System.Windows.Forms.TabPage tabHistory;
    private CCWin.SkinControl.SkinTextBox txtNotVerifyCertId;
    private System.Windows.Forms.DataGridView dgvHistory;
    private CCWin.SkinControl.SkinPanel pnlHistorySearch;
    private CCWin.SkinControl.SkinTextBox txtHistoryCertId;
    private CCWin.SkinControl.SkinButton btnHistoryNext;
    private CCWin.SkinControl.SkinButton btnHistoryPrev;
    private CCWin.SkinControl.SkinButton btnHistorySearch;
    private CCWin.SkinControl.SkinLabel lblFrom;
    private CCWin.SkinControl.SkinLabel lblTo;
    private System.Windows.Forms.DateTimePicker dtpStart;
    private System.Windows.Forms.DateTimePicker dtpEnd;
    private System.Windows.Forms.DataGridViewTextBoxColumn colHistoryName;
    private System.Windows.Forms.DataGridViewTextBoxColumn colHistoryGender;
    private System.Windows.Forms.DataGridViewTextBoxColumn colHistoryAddress;
    private System.Windows.Forms.DataGridViewTextBoxColumn colHistoryState;
    private System.Windows.Forms.DataGridViewButtonColumn colHistoryVerify;


    public SubCertManagePanel()
    {
        InitializeComponent();
        this.CurrentSession.AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(this.HandleInformation));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void OnLoad(System.EventArgs e) {
        // Defaults the history range to one month back through two days ahead.
        dtpStart.Value = System.DateTime.Now.AddMonths(-1);
        dtpEnd.Value = System.DateTime.Now.AddDays(2.0);
        // Paging stays disabled until the first reply sets the buttons from its counts.
        btnNotVerifyPrev.Enabled = false;
        btnNotVerifyNext.Enabled = false;
        btnHistoryPrev.Enabled = false;
        btnHistoryNext.Enabled = false;
        base.OnLoad(e);
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void HandleInformation(string sourceUserId, int informationType, byte[] info) {
        VeldeLia.SubCertInfoPage e;
        if (informationType != 573) {
            return;
        }
        e = ESPlus.Serialization.CompactPropertySerializer.Default.Deserialize<VeldeLia.SubCertInfoPage>(info, 0);
        if (e == null) {
            return;
        }
        if (e.IsVerfyter) {
            this.FillGridRows(e);
        }
        else {
            this.FillDetailRows(e);
        }
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void FillGridRows(VeldeLia.SubCertInfoPage subCertInfoPage) {
        System.Windows.Forms.DataGridViewRow r = null;
        try {
            // Page numbers start at 1. Next stays enabled while earlier pages hold fewer items
            // than TotalCount. With PageSize 20 and TotalCount 45, page 2 gives 40 < 45 so Next is
            // enabled, and page 3 gives 60 >= 45 so Next is disabled.
            if (subCertInfoPage.PageIndex * subCertInfoPage.PageSize >= subCertInfoPage.TotalCount) {
                btnNotVerifyNext.Enabled = false;
            }
            else {
                btnNotVerifyNext.Enabled = true;
            }
            if (subCertInfoPage.PageIndex <= 1) {
                btnNotVerifyPrev.Enabled = false;
            }
            else {
                btnNotVerifyPrev.Enabled = true;
            }
            // The current page is taken from the reply, not from the request. Prev and Next
            // therefore step from the last page actually shown.
            notVerifyPageIndex = subCertInfoPage.PageIndex;
            dgvNotVerify.Rows.Clear();
            foreach (VeldeLia.SubCertInfo subCert in subCertInfoPage.SubCertInfos) {
                r = new System.Windows.Forms.DataGridViewRow();
                r.CreateCells(dgvNotVerify);
                // Cell indexes follow the order passed to Columns.AddRange. A Gender of 0 gets one
                // label and every other value gets the second label.
                r.Cells[0].Value = subCert.Name;
                r.Cells[1].Value = (subCert.Gender == 0) ? Resources3.StringTable.GetString(21498) : Resources3.StringTable.GetString(21504);
                r.Cells[2].Value = subCert.Addr;
                r.Cells[3].Value = Resources3.StringTable.GetString(146824);
                // The click handler reads this Tag back to open the dialog for the row.
                r.Tag = subCert;
                dgvNotVerify.Rows.Add(r);
            }
        }
        catch (System.Exception) {
        }
        return;
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void FillDetailRows(VeldeLia.SubCertInfoPage subCertInfoPage) {
        System.Windows.Forms.DataGridViewRow r = null;
        try {
            // Same paging rule as the pending grid, applied to the history buttons.
            if (subCertInfoPage.PageIndex * subCertInfoPage.PageSize >= subCertInfoPage.TotalCount) {
                btnHistoryNext.Enabled = false;
            }
            else {
                btnHistoryNext.Enabled = true;
            }
            if (subCertInfoPage.PageIndex <= 1) {
                btnHistoryPrev.Enabled = false;
            }
            else {
                btnHistoryPrev.Enabled = true;
            }
            historyPageIndex = subCertInfoPage.PageIndex;
            dgvHistory.Rows.Clear();
            foreach (VeldeLia.SubCertInfo subCert in subCertInfoPage.SubCertInfos) {
                r = new System.Windows.Forms.DataGridViewRow();
                r.CreateCells(dgvHistory);
                r.Cells[0].Value = subCert.Name;
                r.Cells[1].Value = (subCert.Gender == 0) ? Resources3.StringTable.GetString(21498) : Resources3.StringTable.GetString(21504);
                r.Cells[2].Value = subCert.Addr;
                // History rows carry an extra state column, so the button cell is at index 4 here.
                r.Cells[3].Value = this.GetVerifyStateText(subCert.VerifyState);
                r.Cells[4].Value = Resources3.StringTable.GetString(146824);
                r.Tag = subCert;
                dgvHistory.Rows.Add(r);
            }
        }
        catch (System.Exception) {
        }
        return;
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private string GetVerifyStateText(VeldeLia.VerifyState verifyState) {
        switch (verifyState) {

            case VeldeLia.VerifyState.Faild:
                return Resources3.StringTable.GetString(23596);
            case VeldeLia.VerifyState.Lock:
                return Resources3.StringTable.GetString(146836);
            case VeldeLia.VerifyState.Success:
                return Resources3.StringTable.GetString(46272);
            case VeldeLia.VerifyState.Verifing:
                return Resources3.StringTable.GetString(146846);
            case VeldeLia.VerifyState.WaitVerify:
                return Resources3.StringTable.GetString(140976);
            default:
                return Resources3.StringTable.GetString(146856);
        }
    }


    /// <summary>
    /// Fetches the shared handler on every access, so each property read reflects its current
    /// state.
    /// </summary>
    public RoomCommands.RoomCommandHandler CurrentSession {
        get {
            return RoomCommands.RoomCommandHandler.GetInstance();
        }
    }


    public VeldeLia.TBUser CurrentUser {
        get {
            return this.CurrentSession.GetCurrentUser();
        }
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void btnNotVerifySearch_Click(object sender, System.EventArgs e) {
        this.notVerifyPageIndex = 1;
        this.QueryNotVerifyPage(1);
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void btnNotVerifyPrev_Click(object sender, System.EventArgs e) {
        // On page 1 no request is sent, and the button is disabled again.
        if (this.notVerifyPageIndex > 1) {
            this.QueryNotVerifyPage(this.notVerifyPageIndex - 1);
        }
        else {
            this.notVerifyPageIndex = 1;
            this.btnNotVerifyPrev.Enabled = false;
        }
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void btnNotVerifyNext_Click(object sender, System.EventArgs e) {
        // No upper bound is checked here. The button is only enabled after a reply shows more
        // items remain.
        this.QueryNotVerifyPage(this.notVerifyPageIndex + 1);
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void QueryNotVerifyPage(int pageIndex) {
        VeldeLia.SubCertInfoPage subCertInfoPage;
        // Members whose MemberVip is below 13 get no request and no message, so the grid stays as
        // it was.
        if ((int)this.CurrentSession.GetUserBelongRoom2().MemberVip < 13) {
            return;
        }
        subCertInfoPage = new VeldeLia.SubCertInfoPage();
        subCertInfoPage.PageIndex = pageIndex;
        subCertInfoPage.IsVerfyter = true;
        subCertInfoPage.RoomID = this.CurrentSession.GetUserBelongRoom2().RoomID;
        subCertInfoPage.UserID = this.CurrentUser.UserID;
        subCertInfoPage.CertID = this.txtNotVerifyCertId.SkinTxt.Text;
        // The cert id text goes as typed, and an empty box is sent unchanged.
        this.CurrentSession.SendSerialized(System.Type.GetTypeFromHandle(Reflection3.TypeHandleResolver.ResolveHandle(33555381)), subCertInfoPage, 573);
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void QueryHistoryPage(int pageIndex, System.DateTime startTime, System.DateTime endTime) {
        VeldeLia.SubCertInfoPage subCertInfoPage;
        // History needs MemberVip 15 or higher. Lower levels see a message and no request is sent.
        if ((int)this.CurrentSession.GetUserBelongRoom2().MemberVip < 15) {
            System.Windows.Forms.MessageBox.Show(Resources3.StringTable.GetString(146870));
            return;
        }
        subCertInfoPage = new VeldeLia.SubCertInfoPage();
        subCertInfoPage.PageIndex = pageIndex;
        subCertInfoPage.IsVerfyter = false;
        subCertInfoPage.RoomID = this.CurrentSession.GetUserBelongRoom2().RoomID;
        subCertInfoPage.UserID = this.CurrentUser.UserID;
        subCertInfoPage.CertID = this.txtHistoryCertId.SkinTxt.Text;
        // Picker values are read at each click. Changing the dates between Prev and Next clicks
        // pages through a different range.
        subCertInfoPage.StartTime = startTime;
        subCertInfoPage.EndTime = endTime;
        this.CurrentSession.SendSerialized(System.Type.GetTypeFromHandle(Reflection3.TypeHandleResolver.ResolveHandle(33555381)), subCertInfoPage, 573);
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void dgvNotVerify_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
        VeldeLia.SubCertInfo tag;
        CertVerification.CertVerifyForm forceCompleteForm;
        if (this.dgvNotVerify.Rows == null) {
            return;
        }
        if (this.dgvNotVerify.Rows.Count == 0) {
            return;
        }
        // Header clicks arrive with RowIndex -1.
        if (e.RowIndex < 0) {
            return;
        }
        if (e.RowIndex >= this.dgvNotVerify.Rows.Count) {
            return;
        }
        // Column 3 is the verify button column. ColumnIndex follows the column's Index, not its
        // DisplayIndex, so user reordering does not shift it. Changing the AddRange order does
        // shift it.
        if (e.ColumnIndex == 3) {
            tag = this.dgvNotVerify.Rows[e.RowIndex].Tag as VeldeLia.SubCertInfo;
            if (tag == null) {
                return;
            }
            forceCompleteForm = new CertVerification.CertVerifyForm();
            try {
                forceCompleteForm.CurrentSubCertificate = tag;
                // A form shown with ShowDialog is not disposed when it closes, so the finally
                // block disposes it.
                forceCompleteForm.ShowDialog();
            }
            finally {
                if (forceCompleteForm != null) {
                    forceCompleteForm.Dispose();
                }
            }
        }
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void btnHistorySearch_Click(object sender, System.EventArgs e) {
        this.historyPageIndex = 1;
        this.QueryHistoryPage(1, this.dtpStart.Value, this.dtpEnd.Value);
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void btnHistoryPrev_Click(object sender, System.EventArgs e) {
        if (this.historyPageIndex > 1) {
            this.QueryHistoryPage(this.historyPageIndex - 1, this.dtpStart.Value, this.dtpEnd.Value);
        }
        else {
            this.historyPageIndex = 1;
            this.btnHistoryPrev.Enabled = false;
        }
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void btnHistoryNext_Click(object sender, System.EventArgs e) {
        this.QueryHistoryPage(this.historyPageIndex + 1, this.dtpStart.Value, this.dtpEnd.Value);
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void dgvHistory_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
        VeldeLia.SubCertInfo tag;
        CertVerification.CertVerifyForm forceCompleteForm;
        if (this.dgvHistory.Rows == null) {
            return;
        }
        if (this.dgvHistory.Rows.Count == 0) {
            return;
        }
        if (e.RowIndex < 0) {
            return;
        }
        if (e.RowIndex >= this.dgvHistory.Rows.Count) {
            return;
        }
        // Column 4 is the history grid's verify button. Keep it in step with the AddRange order.
        if (e.ColumnIndex == 4) {
            tag = this.dgvHistory.Rows[e.RowIndex].Tag as VeldeLia.SubCertInfo;
            if (tag == null) {
                return;
            }
            forceCompleteForm = new CertVerification.CertVerifyForm();
            try {
                forceCompleteForm.CurrentSubCertificate = tag;
                forceCompleteForm.ShowDialog();
            }
            finally {
                if (forceCompleteForm != null) {
                    forceCompleteForm.Dispose();
                }
            }
        }
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing) {
        if (this.components != null) {
            if (disposing) {
                this.components.Dispose();
            }
        }
        base.Dispose(disposing);
    }


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private void InitializeComponent() {
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
        this.dgvNotVerify = new System.Windows.Forms.DataGridView();
        this.colNotVerifyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colNotVerifyGender = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colNotVerifyAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colNotVerifyVerify = new System.Windows.Forms.DataGridViewButtonColumn();
        this.pnlNotVerifySearch = new CCWin.SkinControl.SkinPanel();
        this.txtNotVerifyCertId = new CCWin.SkinControl.SkinTextBox();
        this.btnNotVerifyNext = new CCWin.SkinControl.SkinButton();
        this.btnNotVerifyPrev = new CCWin.SkinControl.SkinButton();
        this.btnNotVerifySearch = new CCWin.SkinControl.SkinButton();
        this.tabMain = new System.Windows.Forms.TabControl();
        this.tabNotVerify = new System.Windows.Forms.TabPage();
        this.tabHistory = new System.Windows.Forms.TabPage();
        this.dgvHistory = new System.Windows.Forms.DataGridView();
        this.colHistoryName = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colHistoryGender = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colHistoryAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colHistoryState = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.colHistoryVerify = new System.Windows.Forms.DataGridViewButtonColumn();
        this.pnlHistorySearch = new CCWin.SkinControl.SkinPanel();
        this.lblFrom = new CCWin.SkinControl.SkinLabel();
        this.lblTo = new CCWin.SkinControl.SkinLabel();
        this.dtpStart = new System.Windows.Forms.DateTimePicker();
        this.dtpEnd = new System.Windows.Forms.DateTimePicker();
        this.txtHistoryCertId = new CCWin.SkinControl.SkinTextBox();
        this.btnHistoryNext = new CCWin.SkinControl.SkinButton();
        this.btnHistoryPrev = new CCWin.SkinControl.SkinButton();
        this.btnHistorySearch = new CCWin.SkinControl.SkinButton();
        ((System.ComponentModel.ISupportInitialize)(this.dgvNotVerify)).BeginInit();
        this.pnlNotVerifySearch.SuspendLayout();
        this.txtNotVerifyCertId.SuspendLayout();
        this.tabMain.SuspendLayout();
        this.tabNotVerify.SuspendLayout();
        this.tabHistory.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).BeginInit();
        this.pnlHistorySearch.SuspendLayout();
        this.txtHistoryCertId.SuspendLayout();
        this.SuspendLayout();

        this.dgvNotVerify.AllowUserToAddRows = false;
        this.dgvNotVerify.AllowUserToDeleteRows = false;
        this.dgvNotVerify.AllowUserToOrderColumns = true;
        dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(231, 246, 253);
        this.dgvNotVerify.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
        this.dgvNotVerify.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.dgvNotVerify.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
        this.dgvNotVerify.BackgroundColor = System.Drawing.SystemColors.Window;
        this.dgvNotVerify.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.dgvNotVerify.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(247, 246, 239);
        dataGridViewCellStyle2.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.dgvNotVerify.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
        this.dgvNotVerify.ColumnHeadersHeight = 26;
        this.dgvNotVerify.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.dgvNotVerify.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.colNotVerifyName,
        this.colNotVerifyGender,
        this.colNotVerifyAddress,
        this.colNotVerifyVerify});
        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
        dataGridViewCellStyle3.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(59, 188, 240);
        dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
        dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.dgvNotVerify.DefaultCellStyle = dataGridViewCellStyle3;
        this.dgvNotVerify.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgvNotVerify.EnableHeadersVisualStyles = false;
        this.dgvNotVerify.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
        this.dgvNotVerify.Location = new System.Drawing.Point(3, 56);
        this.dgvNotVerify.Name = Resources3.StringTable.GetString(15208);
        this.dgvNotVerify.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
        this.dgvNotVerify.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        this.dgvNotVerify.RowTemplate.Height = 23;
        this.dgvNotVerify.Size = new System.Drawing.Size(802, 390);
        this.dgvNotVerify.TabIndex = 9;
        this.dgvNotVerify.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNotVerify_CellClick);

        this.colNotVerifyName.HeaderText = Resources3.StringTable.GetString(146888);
        this.colNotVerifyName.Name = Resources3.StringTable.GetString(87316);
        this.colNotVerifyName.ReadOnly = true;

        this.colNotVerifyGender.HeaderText = Resources3.StringTable.GetString(146896);
        this.colNotVerifyGender.Name = Resources3.StringTable.GetString(15408);
        this.colNotVerifyGender.ReadOnly = true;

        this.colNotVerifyAddress.HeaderText = Resources3.StringTable.GetString(146904);
        this.colNotVerifyAddress.Name = Resources3.StringTable.GetString(87364);
        this.colNotVerifyAddress.ReadOnly = true;

        this.colNotVerifyVerify.HeaderText = Resources3.StringTable.GetString(25790);
        this.colNotVerifyVerify.Name = Resources3.StringTable.GetString(87396);
        this.colNotVerifyVerify.ReadOnly = true;
        this.colNotVerifyVerify.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.colNotVerifyVerify.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;

        this.pnlNotVerifySearch.BackColor = System.Drawing.Color.Transparent;
        this.pnlNotVerifySearch.Controls.Add(this.txtNotVerifyCertId);
        this.pnlNotVerifySearch.Controls.Add(this.btnNotVerifyNext);
        this.pnlNotVerifySearch.Controls.Add(this.btnNotVerifyPrev);
        this.pnlNotVerifySearch.Controls.Add(this.btnNotVerifySearch);
        this.pnlNotVerifySearch.ControlState = CCWin.SkinClass.ControlState.Normal;
        this.pnlNotVerifySearch.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlNotVerifySearch.DownBack = null;
        this.pnlNotVerifySearch.Location = new System.Drawing.Point(3, 3);
        this.pnlNotVerifySearch.MouseBack = null;
        this.pnlNotVerifySearch.Name = Resources3.StringTable.GetString(7272);
        this.pnlNotVerifySearch.NormlBack = null;
        this.pnlNotVerifySearch.Size = new System.Drawing.Size(802, 53);
        this.pnlNotVerifySearch.TabIndex = 10;

        this.txtNotVerifyCertId.BackColor = System.Drawing.Color.Transparent;
        this.txtNotVerifyCertId.Icon = null;
        this.txtNotVerifyCertId.IconIsButton = false;
        this.txtNotVerifyCertId.IconMouseState = CCWin.SkinClass.ControlState.Normal;
        this.txtNotVerifyCertId.Location = new System.Drawing.Point(46, 10);
        this.txtNotVerifyCertId.Margin = new System.Windows.Forms.Padding(0);
        this.txtNotVerifyCertId.MinimumSize = new System.Drawing.Size(28, 28);
        this.txtNotVerifyCertId.MouseBack = null;
        this.txtNotVerifyCertId.MouseState = CCWin.SkinClass.ControlState.Normal;
        this.txtNotVerifyCertId.Name = Resources3.StringTable.GetString(128842);
        this.txtNotVerifyCertId.NormlBack = null;
        this.txtNotVerifyCertId.Padding = new System.Windows.Forms.Padding(5);
        this.txtNotVerifyCertId.Size = new System.Drawing.Size(254, 32);
        this.txtNotVerifyCertId.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.txtNotVerifyCertId.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtNotVerifyCertId.SkinTxt.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75F);
        this.txtNotVerifyCertId.SkinTxt.Location = new System.Drawing.Point(5, 5);
        this.txtNotVerifyCertId.SkinTxt.Name = Resources3.StringTable.GetString(7378);
        this.txtNotVerifyCertId.SkinTxt.Size = new System.Drawing.Size(244, 18);
        this.txtNotVerifyCertId.SkinTxt.TabIndex = 0;
        this.txtNotVerifyCertId.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
        this.txtNotVerifyCertId.SkinTxt.WaterText = Resources3.StringTable.GetString(146912);
        this.txtNotVerifyCertId.TabIndex = 6;

        this.btnNotVerifyNext.BackColor = System.Drawing.Color.Transparent;
        this.btnNotVerifyNext.ControlState = CCWin.SkinClass.ControlState.Normal;
        this.btnNotVerifyNext.DownBack = null;
        this.btnNotVerifyNext.InheritColor = false;
        this.btnNotVerifyNext.Location = new System.Drawing.Point(502, 16);
        this.btnNotVerifyNext.MouseBack = null;
        this.btnNotVerifyNext.Name = Resources3.StringTable.GetString(87442);
        this.btnNotVerifyNext.NormlBack = null;
        this.btnNotVerifyNext.Size = new System.Drawing.Size(75, 23);
        this.btnNotVerifyNext.TabIndex = 5;
        this.btnNotVerifyNext.Text = Resources3.StringTable.GetString(13044);
        this.btnNotVerifyNext.UseVisualStyleBackColor = true;
        this.btnNotVerifyNext.Click += new System.EventHandler(this.btnNotVerifyNext_Click);

        this.btnNotVerifyPrev.BackColor = System.Drawing.Color.Transparent;
        this.btnNotVerifyPrev.ControlState = CCWin.SkinClass.ControlState.Normal;
        this.btnNotVerifyPrev.DownBack = null;
        this.btnNotVerifyPrev.InheritColor = false;
        this.btnNotVerifyPrev.Location = new System.Drawing.Point(421, 16);
        this.btnNotVerifyPrev.MouseBack = null;
        this.btnNotVerifyPrev.Name = Resources3.StringTable.GetString(87468);
        this.btnNotVerifyPrev.NormlBack = null;
        this.btnNotVerifyPrev.Size = new System.Drawing.Size(75, 23);
        this.btnNotVerifyPrev.TabIndex = 5;
        this.btnNotVerifyPrev.Text = Resources3.StringTable.GetString(13222);
        this.btnNotVerifyPrev.UseVisualStyleBackColor = true;
        this.btnNotVerifyPrev.Click += new System.EventHandler(this.btnNotVerifyPrev_Click);

        this.btnNotVerifySearch.BackColor = System.Drawing.Color.Transparent;
        this.btnNotVerifySearch.ControlState = CCWin.SkinClass.ControlState.Normal;
        this.btnNotVerifySearch.DownBack = null;
        this.btnNotVerifySearch.InheritColor = false;
        this.btnNotVerifySearch.Location = new System.Drawing.Point(315, 16);
        this.btnNotVerifySearch.MouseBack = null;
        this.btnNotVerifySearch.Name = Resources3.StringTable.GetString(42732);
        this.btnNotVerifySearch.NormlBack = null;
        this.btnNotVerifySearch.Size = new System.Drawing.Size(75, 23);
        this.btnNotVerifySearch.TabIndex = 4;
        this.btnNotVerifySearch.Text = Resources3.StringTable.GetString(26288);
        this.btnNotVerifySearch.UseVisualStyleBackColor = true;
        this.btnNotVerifySearch.Click += new System.EventHandler(this.btnNotVerifySearch_Click);

        this.tabMain.Controls.Add(this.tabNotVerify);
        this.tabMain.Controls.Add(this.tabHistory);
        this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabMain.ItemSize = new System.Drawing.Size(240, 40);
        this.tabMain.Location = new System.Drawing.Point(0, 0);
        this.tabMain.Name = Resources3.StringTable.GetString(126412);
        this.tabMain.SelectedIndex = 0;
        this.tabMain.Size = new System.Drawing.Size(816, 497);
        this.tabMain.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
        this.tabMain.TabIndex = 11;

        this.tabNotVerify.Controls.Add(this.dgvNotVerify);
        this.tabNotVerify.Controls.Add(this.pnlNotVerifySearch);
        this.tabNotVerify.Location = new System.Drawing.Point(4, 44);
        this.tabNotVerify.Name = Resources3.StringTable.GetString(87722);
        this.tabNotVerify.Padding = new System.Windows.Forms.Padding(3);
        this.tabNotVerify.Size = new System.Drawing.Size(808, 449);
        this.tabNotVerify.TabIndex = 0;
        this.tabNotVerify.Text = Resources3.StringTable.GetString(140976);
        this.tabNotVerify.UseVisualStyleBackColor = true;

        this.tabHistory.Controls.Add(this.dgvHistory);
        this.tabHistory.Controls.Add(this.pnlHistorySearch);
        this.tabHistory.Location = new System.Drawing.Point(4, 44);
        this.tabHistory.Name = Resources3.StringTable.GetString(87804);
        this.tabHistory.Padding = new System.Windows.Forms.Padding(3);
        this.tabHistory.Size = new System.Drawing.Size(808, 449);
        this.tabHistory.TabIndex = 1;
        this.tabHistory.Text = Resources3.StringTable.GetString(146942);
        this.tabHistory.UseVisualStyleBackColor = true;

        this.dgvHistory.AllowUserToAddRows = false;
        this.dgvHistory.AllowUserToDeleteRows = false;
        this.dgvHistory.AllowUserToOrderColumns = true;
        dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(231, 246, 253);
        this.dgvHistory.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
        this.dgvHistory.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.dgvHistory.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
        this.dgvHistory.BackgroundColor = System.Drawing.SystemColors.Window;
        this.dgvHistory.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.dgvHistory.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
        dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(247, 246, 239);
        dataGridViewCellStyle5.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.dgvHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
        this.dgvHistory.ColumnHeadersHeight = 26;
        this.dgvHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.dgvHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.colHistoryName,
        this.colHistoryGender,
        this.colHistoryAddress,
        this.colHistoryState,
        this.colHistoryVerify});
        dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
        dataGridViewCellStyle6.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
        dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(59, 188, 240);
        dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
        dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.dgvHistory.DefaultCellStyle = dataGridViewCellStyle6;
        this.dgvHistory.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgvHistory.EnableHeadersVisualStyles = false;
        this.dgvHistory.GridColor = System.Drawing.SystemColors.GradientActiveCaption;
        this.dgvHistory.Location = new System.Drawing.Point(3, 56);
        this.dgvHistory.Name = Resources3.StringTable.GetString(41352);
        this.dgvHistory.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
        this.dgvHistory.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        this.dgvHistory.RowTemplate.Height = 23;
        this.dgvHistory.Size = new System.Drawing.Size(802, 390);
        this.dgvHistory.TabIndex = 11;
        this.dgvHistory.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHistory_CellClick);

        this.colHistoryName.HeaderText = Resources3.StringTable.GetString(146888);
        this.colHistoryName.Name = Resources3.StringTable.GetString(26086);
        this.colHistoryName.ReadOnly = true;

        this.colHistoryGender.HeaderText = Resources3.StringTable.GetString(146896);
        this.colHistoryGender.Name = Resources3.StringTable.GetString(26152);
        this.colHistoryGender.ReadOnly = true;

        this.colHistoryAddress.HeaderText = Resources3.StringTable.GetString(146904);
        this.colHistoryAddress.Name = Resources3.StringTable.GetString(41406);
        this.colHistoryAddress.ReadOnly = true;

        this.colHistoryState.HeaderText = Resources3.StringTable.GetString(141050);
        this.colHistoryState.Name = Resources3.StringTable.GetString(15488);
        this.colHistoryState.ReadOnly = true;

        this.colHistoryVerify.HeaderText = Resources3.StringTable.GetString(25790);
        this.colHistoryVerify.Name = Resources3.StringTable.GetString(41462);
        this.colHistoryVerify.ReadOnly = true;
        this.colHistoryVerify.Resizable = System.Windows.Forms.DataGridViewTriState.True;
        this.colHistoryVerify.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;

        this.pnlHistorySearch.BackColor = System.Drawing.Color.Transparent;
        this.pnlHistorySearch.Controls.Add(this.lblFrom);
        this.pnlHistorySearch.Controls.Add(this.lblTo);
        this.pnlHistorySearch.Controls.Add(this.dtpStart);
        this.pnlHistorySearch.Controls.Add(this.dtpEnd);
        this.pnlHistorySearch.Controls.Add(this.txtHistoryCertId);
        this.pnlHistorySearch.Controls.Add(this.btnHistoryNext);
        this.pnlHistorySearch.Controls.Add(this.btnHistoryPrev);
        this.pnlHistorySearch.Controls.Add(this.btnHistorySearch);
        this.pnlHistorySearch.ControlState = CCWin.SkinClass.ControlState.Normal;
        this.pnlHistorySearch.Dock = System.Windows.Forms.DockStyle.Top;
        this.pnlHistorySearch.DownBack = null;
        this.pnlHistorySearch.Location = new System.Drawing.Point(3, 3);
        this.pnlHistorySearch.MouseBack = null;
        this.pnlHistorySearch.Name = Resources3.StringTable.GetString(950);
        this.pnlHistorySearch.NormlBack = null;
        this.pnlHistorySearch.Size = new System.Drawing.Size(802, 53);
        this.pnlHistorySearch.TabIndex = 12;

        this.lblFrom.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
        this.lblFrom.AutoSize = true;
        this.lblFrom.BackColor = System.Drawing.Color.Transparent;
        this.lblFrom.BorderColor = System.Drawing.Color.White;
        this.lblFrom.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.lblFrom.Location = new System.Drawing.Point(207, 18);
        this.lblFrom.Name = Resources3.StringTable.GetString(1026);
        this.lblFrom.Size = new System.Drawing.Size(44, 17);
        this.lblFrom.TabIndex = 7;
        this.lblFrom.Text = Resources3.StringTable.GetString(26208);

        this.lblTo.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
        this.lblTo.AutoSize = true;
        this.lblTo.BackColor = System.Drawing.Color.Transparent;
        this.lblTo.BorderColor = System.Drawing.Color.White;
        this.lblTo.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.lblTo.Location = new System.Drawing.Point(385, 18);
        this.lblTo.Name = Resources3.StringTable.GetString(1060);
        this.lblTo.Size = new System.Drawing.Size(20, 17);
        this.lblTo.TabIndex = 8;
        this.lblTo.Text = Resources3.StringTable.GetString(26218);

        this.dtpStart.Location = new System.Drawing.Point(257, 16);
        this.dtpStart.Name = Resources3.StringTable.GetString(87492);
        this.dtpStart.Size = new System.Drawing.Size(122, 21);
        this.dtpStart.TabIndex = 9;

        this.dtpEnd.Location = new System.Drawing.Point(411, 16);
        this.dtpEnd.Name = Resources3.StringTable.GetString(87518);
        this.dtpEnd.Size = new System.Drawing.Size(122, 21);
        this.dtpEnd.TabIndex = 10;

        this.txtHistoryCertId.BackColor = System.Drawing.Color.Transparent;
        this.txtHistoryCertId.Icon = null;
        this.txtHistoryCertId.IconIsButton = false;
        this.txtHistoryCertId.IconMouseState = CCWin.SkinClass.ControlState.Normal;
        this.txtHistoryCertId.Location = new System.Drawing.Point(15, 12);
        this.txtHistoryCertId.Margin = new System.Windows.Forms.Padding(0);
        this.txtHistoryCertId.MinimumSize = new System.Drawing.Size(28, 28);
        this.txtHistoryCertId.MouseBack = null;
        this.txtHistoryCertId.MouseState = CCWin.SkinClass.ControlState.Normal;
        this.txtHistoryCertId.Name = Resources3.StringTable.GetString(146954);
        this.txtHistoryCertId.NormlBack = null;
        this.txtHistoryCertId.Padding = new System.Windows.Forms.Padding(5);
        this.txtHistoryCertId.Size = new System.Drawing.Size(178, 32);
        this.txtHistoryCertId.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.txtHistoryCertId.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
        this.txtHistoryCertId.SkinTxt.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75F);
        this.txtHistoryCertId.SkinTxt.Location = new System.Drawing.Point(5, 5);
        this.txtHistoryCertId.SkinTxt.Name = Resources3.StringTable.GetString(7378);
        this.txtHistoryCertId.SkinTxt.Size = new System.Drawing.Size(168, 18);
        this.txtHistoryCertId.SkinTxt.TabIndex = 0;
        this.txtHistoryCertId.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
        this.txtHistoryCertId.SkinTxt.WaterText = Resources3.StringTable.GetString(146912);
        this.txtHistoryCertId.TabIndex = 6;

        this.btnHistoryNext.BackColor = System.Drawing.Color.Transparent;
        this.btnHistoryNext.ControlState = CCWin.SkinClass.ControlState.Normal;
        this.btnHistoryNext.DownBack = null;
        this.btnHistoryNext.InheritColor = false;
        this.btnHistoryNext.Location = new System.Drawing.Point(729, 16);
        this.btnHistoryNext.MouseBack = null;
        this.btnHistoryNext.Name = Resources3.StringTable.GetString(146976);
        this.btnHistoryNext.NormlBack = null;
        this.btnHistoryNext.Size = new System.Drawing.Size(49, 23);
        this.btnHistoryNext.TabIndex = 5;
        this.btnHistoryNext.Text = Resources3.StringTable.GetString(13044);
        this.btnHistoryNext.UseVisualStyleBackColor = true;
        this.btnHistoryNext.Click += new System.EventHandler(this.btnHistoryNext_Click);

        this.btnHistoryPrev.BackColor = System.Drawing.Color.Transparent;
        this.btnHistoryPrev.ControlState = CCWin.SkinClass.ControlState.Normal;
        this.btnHistoryPrev.DownBack = null;
        this.btnHistoryPrev.InheritColor = false;
        this.btnHistoryPrev.Location = new System.Drawing.Point(672, 16);
        this.btnHistoryPrev.MouseBack = null;
        this.btnHistoryPrev.Name = Resources3.StringTable.GetString(147004);
        this.btnHistoryPrev.NormlBack = null;
        this.btnHistoryPrev.Size = new System.Drawing.Size(51, 23);
        this.btnHistoryPrev.TabIndex = 5;
        this.btnHistoryPrev.Text = Resources3.StringTable.GetString(13222);
        this.btnHistoryPrev.UseVisualStyleBackColor = true;
        this.btnHistoryPrev.Click += new System.EventHandler(this.btnHistoryPrev_Click);

        this.btnHistorySearch.BackColor = System.Drawing.Color.Transparent;
        this.btnHistorySearch.ControlState = CCWin.SkinClass.ControlState.Normal;
        this.btnHistorySearch.DownBack = null;
        this.btnHistorySearch.InheritColor = false;
        this.btnHistorySearch.Location = new System.Drawing.Point(577, 16);
        this.btnHistorySearch.MouseBack = null;
        this.btnHistorySearch.Name = Resources3.StringTable.GetString(147030);
        this.btnHistorySearch.NormlBack = null;
        this.btnHistorySearch.Size = new System.Drawing.Size(75, 23);
        this.btnHistorySearch.TabIndex = 4;
        this.btnHistorySearch.Text = Resources3.StringTable.GetString(26288);
        this.btnHistorySearch.UseVisualStyleBackColor = true;
        this.btnHistorySearch.Click += new System.EventHandler(this.btnHistorySearch_Click);

        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.tabMain);
        this.Name = Resources3.StringTable.GetString(147054);
        this.Size = new System.Drawing.Size(816, 497);
        ((System.ComponentModel.ISupportInitialize)(this.dgvNotVerify)).EndInit();
        this.pnlNotVerifySearch.ResumeLayout(false);
        this.txtNotVerifyCertId.ResumeLayout(false);
        this.txtNotVerifyCertId.PerformLayout();
        this.tabMain.ResumeLayout(false);
        this.tabNotVerify.ResumeLayout(false);
        this.tabHistory.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dgvHistory)).EndInit();
        this.pnlHistorySearch.ResumeLayout(false);
        this.pnlHistorySearch.PerformLayout();
        this.txtHistoryCertId.ResumeLayout(false);
        this.txtHistoryCertId.PerformLayout();
        this.ResumeLayout(false);

    }

}
