using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ESPlus.Rapid;
using ESPlus.Application.CustomizeInfo.Passive;
using VeldeLia;

namespace App.GroupJoin
{
    /// <summary>
    /// 加入群组窗口
    /// </summary>
    internal partial class GroupJoinForm : Forms2.SkinFormBase
    {
        private IRapidPassiveEngine _rapidPassiveEngine;
        private Chat.Forms.IChatFormManager _pConnector;
        private string _blank;

        // Lost with the contacts window that opened it: the engine asks the server (52) and the
        // chat-form manager knows the groups the user is in.
        public GroupJoinForm(IRapidPassiveEngine engine, Chat.Forms.IChatFormManager manager)
        {
            InitializeComponent();
            this._rapidPassiveEngine = engine;
            this._pConnector = manager;
        }

        /// <summary>
        /// 群组名称
        /// </summary>
        public string GetGroupName()
        {
            // Holds the trimmed text from the last join click.
            return this._blank;
        }

        /// <summary>
        /// 取消按钮响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 加入群组按钮响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _loginButton_Click(object sender, EventArgs e)
        {
            this._blank = this._skinName.SkinTxt.Text.Trim();
            if (this._blank.Length == 0)
            {
                CCWin.MessageBoxEx.Show("实名不能为空值。");
                // The join button is set to return Cancel, so its click would close the dialog;
                // resetting to None here keeps it open for another try.
                this.DialogResult = DialogResult.None;
                return;
            }

            try
            {
                // Checked before the server query, so existing members are never sent a request.
                if (this._pConnector.IsInGroup(this._blank))
                {
                    CCWin.MessageBoxEx.Show(Resources3.StringTable.GetString(27800));
                    this.DialogResult = DialogResult.None;
                    return;
                }

                byte[] ret = this._rapidPassiveEngine.CustomizeOutter.Query(52, Encoding.UTF8.GetBytes(this._blank));
                // Only the first four bytes are read as the result; any value other than
                // GroupNotExist counts as success.
                JoinGroupResult result = (JoinGroupResult)BitConverter.ToInt32(ret, 0);
                if (result == JoinGroupResult.GroupNotExist)
                {
                    CCWin.MessageBoxEx.Show(Resources3.StringTable.GetString(27824));
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Setting OK closes the dialog, overriding the button's Cancel result.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Any failure, including from the query, keeps the dialog open.
                CCWin.MessageBoxEx.Show(Resources3.StringTable.GetString(27838) + ex.Message);
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Disposes.
        /// </summary>
        /// <param name="disposing">Dispose标志。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Designer proxy for the form's one bool after Text (TopMost in designer order).
        private void ApplySkinStyle(bool value)
        {
            this.TopMost = value;
        }
    }
}
