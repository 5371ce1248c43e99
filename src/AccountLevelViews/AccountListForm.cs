using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using VeldeLia;

namespace AccountLevelViews
{
    /// <summary>
    /// 弹出符合条件的商家列表窗体
    /// </summary>
    internal class AccountListForm : Forms2.SkinFormBase
    {
        public AccountListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 最低信誉评分
        /// </summary>
        public int Score { get; set; }

        /// <summary>
        /// 最大日任务（0没有该限制）
        /// </summary>
        public int DayLimit { get; set; }

        /// <summary>
        /// 最大周任务（0没有该限制）
        /// </summary>
        public int WeekLimit { get; set; }

        /// <summary>
        /// 月最大任务（0没有该限制）
        /// </summary>
        public int MonthLimit { get; set; }

        /// <summary>
        /// 是否卖家不限
        /// </summary>
        public bool IncludeSellers { get; set; }

        /// <summary>
        /// 选中的账户
        /// </summary>
        public string SelectedLabelText { get; set; }

        /// <summary>
        /// 符合条件的账户列表
        /// </summary>
        List<LocalTBAccount> AllTBAccounts = new List<LocalTBAccount>();

        /// <summary>
        /// 加载时筛选符合条件的账户并列出
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The first row starts at y 70, below CommonMessage (y 40, 17 high).
            int top = 70;
            int n = 0;
            CCWin.SkinControl.SkinLabel sl;
            foreach (LocalTBAccount lac in ClientCore.ClientState.GetLocalAccounts())
            {
                // Filters are applied in order. Rate equal to Score passes, and a limit of 0
                // switches that check off. Task counts equal to a limit are kept; only counts
                // above it are dropped.
                if (lac.Rate < Score) continue;
                if ((MonthLimit > 0) && (lac.MonthTask > MonthLimit)) continue;
                if ((WeekLimit > 0) && (lac.WeekTasks > WeekLimit)) continue;
                if ((DayLimit > 0) && (lac.DayTasks > DayLimit)) continue;
                // Seller accounts are dropped unless IncludeSellers is true.
                if (!IncludeSellers && lac.IsSeler) continue;
                AllTBAccounts.Add(lac);
            }

            // With no matches the dialog closes without setting DialogResult to OK, so
            // SelectedLabelText stays unset.
            if (AllTBAccounts.Count == 0)
            {
                this.Close();
            }
            else if (AllTBAccounts.Count < 20)
            {
                foreach (LocalTBAccount lac in AllTBAccounts)
                {
                    sl = new CCWin.SkinControl.SkinLabel();
                    sl.Tag = lac;
                    sl.Text = lac.Account;
                    sl.ForeColor = System.Drawing.Color.Blue;
                    // n counts labels placed, and n modulo the column count picks the column. For
                    // example, the third account (n 2) goes to column 0 of the second row.
                    int lt = n % 2;
                    switch (lt)
                    {
                        case 0:
                            sl.Location = new System.Drawing.Point(20, top);
                            break;
                        case 1:
                            sl.Location = new System.Drawing.Point(170, top);
                            break;
                    }
                    this.Controls.Add(sl);
                    // Only the last column moves top down, so a partly filled last row leaves top
                    // on that row.
                    if (lt == 1) top = top + sl.Height + 2;
                    sl.Cursor = Cursors.Hand;
                    sl.Click += new EventHandler(SkinLblClick);
                    n++;
                }
            }
            else if (AllTBAccounts.Count < 30)
            {
                // Columns sit at x 20, 150 and 280, 130 apart, so the width follows from the last
                // column. For example, 280 + 130 = 410.
                this.Width = 410;
                foreach (LocalTBAccount lac in AllTBAccounts)
                {
                    sl = new CCWin.SkinControl.SkinLabel();
                    sl.Tag = lac;
                    sl.Text = lac.Account;
                    sl.ForeColor = System.Drawing.Color.Blue;
                    int lt = n % 3;
                    switch (lt)
                    {
                        case 0:
                            sl.Location = new System.Drawing.Point(20, top);
                            break;
                        case 1:
                            sl.Location = new System.Drawing.Point(150, top);
                            break;
                        case 2:
                            sl.Location = new System.Drawing.Point(280, top);
                            break;
                    }
                    this.Controls.Add(sl);
                    if (lt == 2) top = top + sl.Height + 2;
                    sl.Cursor = Cursors.Hand;
                    sl.Click += new EventHandler(SkinLblClick);
                    n++;
                }
            }
            else if (AllTBAccounts.Count < 40)
            {
                this.Width = 550;
                foreach (LocalTBAccount lac in AllTBAccounts)
                {
                    sl = new CCWin.SkinControl.SkinLabel();
                    sl.Tag = lac;
                    sl.Text = lac.Account;
                    sl.ForeColor = System.Drawing.Color.Blue;
                    int lt = n % 4;
                    switch (lt)
                    {
                        case 0:
                            sl.Location = new System.Drawing.Point(20, top);
                            break;
                        case 1:
                            sl.Location = new System.Drawing.Point(150, top);
                            break;
                        case 2:
                            sl.Location = new System.Drawing.Point(280, top);
                            break;
                        case 3:
                            sl.Location = new System.Drawing.Point(410, top);
                            break;
                    }
                    this.Controls.Add(sl);
                    if (lt == 3) top = top + sl.Height + 2;
                    sl.Cursor = Cursors.Hand;
                    sl.Click += new EventHandler(SkinLblClick);
                    n++;
                }
            }
            else
            {
                this.Width = 690;
                foreach (LocalTBAccount lac in AllTBAccounts)
                {
                    sl = new CCWin.SkinControl.SkinLabel();
                    sl.Tag = lac;
                    sl.Text = lac.Account;
                    sl.ForeColor = System.Drawing.Color.Blue;
                    int lt = n % 5;
                    switch (lt)
                    {
                        case 0:
                            sl.Location = new System.Drawing.Point(20, top);
                            break;
                        case 1:
                            sl.Location = new System.Drawing.Point(150, top);
                            break;
                        case 2:
                            sl.Location = new System.Drawing.Point(280, top);
                            break;
                        case 3:
                            sl.Location = new System.Drawing.Point(410, top);
                            break;
                        case 4:
                            sl.Location = new System.Drawing.Point(540, top);
                            break;
                    }
                    this.Controls.Add(sl);
                    if (lt == 4) top = top + sl.Height + 2;
                    sl.Cursor = Cursors.Hand;
                    sl.Click += new EventHandler(SkinLblClick);
                    n++;
                }
            }

            // This leaves 30 pixels below top. If the last row is partly filled, those 30 pixels
            // hold that row. For example, five accounts in two columns end with top = 70 + 2 *
            // (label height + 2).
            this.Height = top + 30;
            base.OnLoad(e);
        }

        /// <summary>
        /// 当已经显示的时候
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            // Repeats the empty-list close once the form is shown.
            if (AllTBAccounts.Count == 0) this.Close();
            base.OnShown(e);
        }

        /// <summary>
        /// 当选择了账户的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SkinLblClick(object sender, EventArgs e)
        {
            CCWin.SkinControl.SkinLabel sl = sender as CCWin.SkinControl.SkinLabel;
            // Only the label text is returned, not the LocalTBAccount kept in Tag.
            SelectedLabelText = sl.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 级别对应的任务数
        /// </summary>
        public int GetLevelThreshold(AccountLevel level)
        {
            // Returns the lowest score of each level, matching the ranges in GetTBAccountLevel.
            // For example, Two gives 11, the start of 11 to 40.
            if (level == AccountLevel.None)
            {
                return 0;
            }
            if (level == AccountLevel.One)
            { 
                return 4;
            }
            if (level == AccountLevel.Two)
            {
                return 11;
            }

            if (level == AccountLevel.Three)
            {
                return 41;
            }

            if (level == AccountLevel.Four)
            {
                return 91;
            }
            if (level == AccountLevel.Five)
            {
                return 151;
            }

            if (level == AccountLevel.Drill)
            {
                return 251;
            }

            if (level == AccountLevel.DoubleDrill)
            {
                return 501;
            }

            if (level == AccountLevel.ThreeDrill)
            {
                return 1001;
            }

            if (level == AccountLevel.FourDrill)
            {
                 return 2001;
            }
            // Any level not listed above gets 5001.
            return 5001;
        }

        /// <summary>
        /// 评分对应的淘宝级别
        /// </summary>
        public TBAccountLevel GetTBAccountLevel()
        {

            TBAccountLevel lv=TBAccountLevel.None;
            // Ranges are contiguous and inclusive. For example, 10 is One and 11 is Two.
            if ((Score >= 4) && (Score <= 10)) return TBAccountLevel.One;
            if ((Score >= 11) && (Score <= 40)) return TBAccountLevel.Two;
            if ((Score >= 41) && (Score <= 90)) return TBAccountLevel.Three;
            if ((Score >= 91) && (Score <= 150)) return TBAccountLevel.Four;
            if ((Score >= 151) && (Score <= 250)) return TBAccountLevel.Five;
            if ((Score >= 251) && (Score <= 500)) return TBAccountLevel.Drill;
            if ((Score >= 501) && (Score <= 1000)) return TBAccountLevel.TwoDrill;
            if ((Score >= 1001) && (Score <= 2000)) return TBAccountLevel.ThreeDrill;
            if ((Score >= 2001) && (Score <= 5000)) return TBAccountLevel.FourDrill;
            if ((Score >= 5001) && (Score <= 10000)) return TBAccountLevel.FiveDrill;
            if ((Score >= 10001) && (Score <= 20000)) return TBAccountLevel.Crown;
            if ((Score >= 20001) && (Score <= 50000)) return TBAccountLevel.TwoCrown;
            if ((Score >= 50001) && (Score <= 100000)) return TBAccountLevel.ThreeCrown;
            if ((Score >= 100001) && (Score <= 200000)) return TBAccountLevel.FourCrown;
            // Any score above 200000 is FiveCrown, with no upper bound.
            if (Score > 200000) return TBAccountLevel.FiveCrown;
            // A Score below 4, including 0 or a negative value, stays None.
            return lv;
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Only managed components are released when disposing. base.Dispose still runs in
                // the finally block if that throws.
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        private System.ComponentModel.IContainer components = null;
        CCWin.SkinControl.SkinLabel CommonMessage;
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.CommonMessage = new CCWin.SkinControl.SkinLabel();
            this.SuspendLayout();
            this.CommonMessage.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.CommonMessage.AutoSize = true;
            this.CommonMessage.BackColor = System.Drawing.Color.Transparent;
            this.CommonMessage.BorderColor = System.Drawing.Color.White;
            this.CommonMessage.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CommonMessage.Location = new System.Drawing.Point(12, 40);
            this.CommonMessage.Name = Resources3.StringTable.GetString(1026);
            this.CommonMessage.Size = new System.Drawing.Size(164, 17);
            this.CommonMessage.TabIndex = 131;
            this.CommonMessage.Text = Resources3.StringTable.GetString(20210);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 150);
            this.Controls.Add(this.CommonMessage);
            this.Name = Resources3.StringTable.GetString(20240);
            this.Text = Resources3.StringTable.GetString(20282);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
