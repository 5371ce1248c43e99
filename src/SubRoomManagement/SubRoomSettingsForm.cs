using System;
using System.Windows.Forms;
using System.Drawing;
using VeldeLia;
using RoomCommands;

namespace SubRoomManagement
{
    internal partial class SubRoomSettingsForm : Forms2.SkinFormBase
    {
        private bool active;

        public SubRoomSettingsForm()
        {
            InitializeComponent();
        }

        public bool IsActive()
        {
            return active;
        }

        /// <summary>
        /// true shows the basic panel, false the permission panel; the active tab is drawn
        /// DeepSkyBlue.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (active)
            {
                this.label_PermissionTab.BackColor = Color.Transparent;
                this.label_BasicTab.BackColor = Color.DeepSkyBlue;
                this.panel_Basic.Visible = true;
                this.panel_Permission.Visible = false;
            }
            else
            {
                this.label_BasicTab.BackColor = Color.Transparent;
                this.label_PermissionTab.BackColor = Color.DeepSkyBlue;
                this.panel_Basic.Visible = false;
                this.panel_Permission.Visible = true;
            }
        }

        /// <summary>
        /// Read fresh on every call, so the RoomID and SubRoomID saved are those current when Save
        /// is clicked.
        /// </summary>
        public SubRoom GetCurrentSubRoom()
        {
            return RoomCommandHandler.GetInstance().CurrentSubRoom();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!this.DesignMode)
            {
                try
                {
                    // checkBox_OpenToVip holds IsNeedPassword here; on save it decides whether the
                    // password text is sent at all.
                    this.checkBox_OpenToVip.Checked = GetCurrentSubRoom().IsNeedPassword;
                    this.checkBox_IsOpenToVip.Checked = GetCurrentSubRoom().IsOpenToVip;
                    this.textBox_Name.SkinTxt.Text = GetCurrentSubRoom().Name;
                    this.textBox_Password.SkinTxt.Text = GetCurrentSubRoom().Password;
                    this.checkBox_NoSendToAdmin.Checked = GetCurrentSubRoom().IsVisitorNoSendToMgr;
                    this.checkBox_NoSendText.Checked = GetCurrentSubRoom().IsVisitorNoSendText;
                    this.checkBox_NoSendPic.Checked = GetCurrentSubRoom().IsVisitorNoSendPic;
                    // Setting Value outside the control's Minimum to Maximum range throws, so the
                    // range is widened first to hold the stored count, which a save sends back.
                    this.textBox_VirtualPeopleNum.Maximum = Math.Max(this.textBox_VirtualPeopleNum.Maximum, GetCurrentSubRoom().VirtualPeopleNum);
                    this.textBox_VirtualPeopleNum.Minimum = Math.Min(this.textBox_VirtualPeopleNum.Minimum, GetCurrentSubRoom().VirtualPeopleNum);
                    this.textBox_VirtualPeopleNum.Value = GetCurrentSubRoom().VirtualPeopleNum;
                    this.textBox_NickFormat.SkinTxt.Text = GetCurrentSubRoom().NickFormat;
                    this.textBox_Notice.SkinTxt.Text = GetCurrentSubRoom().Notice;

                    // Hidden first, so a null userBelongRoom, a non-Admin member or an empty
                    // GroupID all leave panel_Admin hidden.
                    this.panel_Admin.Visible = false;
                    var userBelongRoom = RoomCommandHandler.GetInstance().GetUserBelongRoom2();
                    if (userBelongRoom != null
                        && userBelongRoom.MemberVip == MemberVIP.Admin
                        && !string.IsNullOrEmpty(RoomCommandHandler.GetInstance().GetRoom().GroupID))
                    {
                        this.panel_Admin.Visible = true;
                    }
                    SetActive(true);
                }
                catch
                { }
            }
            // Runs after the fields are filled, so Load handlers see the current values.
            base.OnLoad(e);
        }

        private void label_BasicTab_Click(object sender, EventArgs e)
        {
            SetActive(true);
        }

        private void label_PermissionTab_Click(object sender, EventArgs e)
        {
            SetActive(false);
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            VeldeLia.ChangeSubRoomInfoReq cc = new VeldeLia.ChangeSubRoomInfoReq();
            cc.OperatorID = RoomCommandHandler.GetInstance().GetCurrentUser().UserID;
            cc.RoomID = GetCurrentSubRoom().RoomID;
            cc.SubRoomID = GetCurrentSubRoom().SubRoomID;
            cc.IsNoSendPic = this.checkBox_NoSendPic.Checked;
            cc.IsNoSendText = this.checkBox_NoSendText.Checked;
            cc.IsNoSendToAdmin = this.checkBox_NoSendToAdmin.Checked;
            cc.IsOpenToVip = this.checkBox_IsOpenToVip.Checked;
            cc.Name = this.textBox_Name.SkinTxt.Text;
            cc.VirtualPeopleNum = Convert.ToInt32(this.textBox_VirtualPeopleNum.Value);
            cc.NickFormat = this.textBox_NickFormat.SkinTxt.Text;
            cc.Notice = this.textBox_Notice.SkinTxt.Text;
            // The password is sent only while checkBox_OpenToVip is checked; otherwise an empty
            // string goes out, whatever the password box holds.
            if (this.checkBox_OpenToVip.Checked)
            {
                cc.SubRoomPWD = this.textBox_Password.SkinTxt.Text;
            }
            else
            {
                cc.SubRoomPWD = string.Empty;
            }

            RoomCommandHandler.GetInstance().SendSerialized(typeof(VeldeLia.ChangeSubRoomInfoReq), cc, 505);

            // OK is returned as soon as the request is sent; no server reply is awaited here.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void toolStripMenuItem_r_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
            {
                // Tag holds the text to insert, while Text is only the menu label.
                string strFlag = (string)item.Tag;
                insertNickFormatString(strFlag);
            }
        }

        private void insertNickFormatString(String strFlag)
        {
            // With "abcd" and "bc" selected, the caret moves to after "c" and a tag "X" gives
            // "abcXd"; with no selection the tag goes at the caret.
            if (textBox_NickFormat.SkinTxt.SelectionLength > 0)
            {
                //选中状态时，插入到选中内容之后
                textBox_NickFormat.SkinTxt.Select(textBox_NickFormat.SkinTxt.SelectionStart + textBox_NickFormat.SkinTxt.SelectionLength, 0);
            }
            textBox_NickFormat.SkinTxt.SelectedText = strFlag;
        }

        private void button_NickFormat_Click(object sender, EventArgs e)
        {
            // Opens at the button's bottom-right corner, in the button's own coordinates.
            contextMenuStrip_nickFormat.Show(this.button_NickFormat, new Point(this.button_NickFormat.Width, this.button_NickFormat.Height));
        }
    }
}
