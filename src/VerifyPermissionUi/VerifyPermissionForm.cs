using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CCWin.SkinControl;
using Forms2;
using VeldeLia;
using Resources3;
using RoomCommands;

namespace VerifyPermissionUi
{
    /// <summary>
    /// Review dialog for one pending permission request. The caller sets the request with
    /// SetVerifyInfo before showing the form, because OnLoad reads it for the title.
    /// </summary>
    internal class VerifyPermissionForm : SkinFormBase
    {
        private IContainer components;
        private SkinButton rejectButton;
        private SkinButton approveButton;
        private SkinTextBox remarkTextBox;
        private SkinCheckBox managerMgrCheckBox;
        private SkinCheckBox managerRecvTaskCheckBox;
        private SkinCheckBox managerSendTaskCheckBox;
        private SkinCheckBox rechargeCheckBox;
        private SkinCheckBox verifyCheckBox;
        private SkinCheckBox sendTaskCheckBox;
        private SkinCheckBox recvAdvanceTaskCheckBox;
        private SkinCheckBox recvTaskCheckBox;
        private SkinCheckBox notSendAdvanceTaskCheckBox;
        private SkinCheckBox recvJdCheckBox;
        private SkinCheckBox sendJdCheckBox;
        private SkinCheckBox sendLlCheckBox;
        private SkinCheckBox recvLlCheckBox;
        private WaitVerifyInfo verifyInfo;

        public VerifyPermissionForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // With no request set, the title keeps its designer text. The nickname is appended
            // before base.OnLoad, so Load handlers already see the full title.
            if (this.GetVerifyInfo() != null)
            {
                this.Text = this.Text + this.GetVerifyInfo().RoomNick;
            }

            base.OnLoad(e);
        }

        public WaitVerifyInfo GetVerifyInfo()
        { return verifyInfo; }
        public void SetVerifyInfo(WaitVerifyInfo info)
        { verifyInfo = info; }

        /// <summary>
        /// Enables only the boxes for rights present in power. SendTask governs two boxes. The JD
        /// and LL boxes are never changed here.
        /// </summary>
        public void ApplyUserPower(UserPower power)
        {
            if (this.HasUserPower(power, UserPower.ManagerMgr))
            {
                this.managerMgrCheckBox.Enabled = true;
            }
            else
            {
                this.managerMgrCheckBox.Enabled = false;
            }

            if (this.HasUserPower(power, UserPower.ManagerRecvTask))
            {
                this.managerRecvTaskCheckBox.Enabled = true;
            }
            else
            {
                this.managerRecvTaskCheckBox.Enabled = false;
            }

            if (this.HasUserPower(power, UserPower.ManagerSendTask))
            {
                this.managerSendTaskCheckBox.Enabled = true;
            }
            else
            {
                this.managerSendTaskCheckBox.Enabled = false;
            }

            if (this.HasUserPower(power, UserPower.Recharge))
            {
                this.rechargeCheckBox.Enabled = true;
            }
            else
            {
                this.rechargeCheckBox.Enabled = false;
            }

            if (this.HasUserPower(power, UserPower.RecvTask))
            {
                this.recvTaskCheckBox.Enabled = true;
            }
            else
            {
                this.recvTaskCheckBox.Enabled = false;
            }

            if (this.HasUserPower(power, UserPower.RecvAdvanceTask))
            {
                this.recvAdvanceTaskCheckBox.Enabled = true;
            }
            else
            {
                this.recvAdvanceTaskCheckBox.Enabled = false;
            }

            if (this.HasUserPower(power, UserPower.SendTask))
            {
                this.sendTaskCheckBox.Enabled = true;
                this.notSendAdvanceTaskCheckBox.Enabled = true;
            }
            else
            {
                this.sendTaskCheckBox.Enabled = false;
                this.notSendAdvanceTaskCheckBox.Enabled = false;
            }

            if (this.HasUserPower(power, UserPower.Verify))
            {
                this.verifyCheckBox.Enabled = true;
            }
            else
            {
                this.verifyCheckBox.Enabled = false;
            }
        }

        /// <summary>
        /// Ticks exactly the boxes whose rights appear in power and unticks the rest. It covers the
        /// same boxes as ApplyUserPower.
        /// </summary>
        public void ApplyPowerDefaults(UserPower power)
        {
            if (this.HasUserPower(power, UserPower.ManagerMgr))
            {
                this.managerMgrCheckBox.Checked = true;
            }
            else
            {
                this.managerMgrCheckBox.Checked = false;
            }

            if (this.HasUserPower(power, UserPower.ManagerRecvTask))
            {
                this.managerRecvTaskCheckBox.Checked = true;
            }
            else
            {
                this.managerRecvTaskCheckBox.Checked = false;
            }

            if (this.HasUserPower(power, UserPower.ManagerSendTask))
            {
                this.managerSendTaskCheckBox.Checked = true;
            }
            else
            {
                this.managerSendTaskCheckBox.Checked = false;
            }

            if (this.HasUserPower(power, UserPower.Recharge))
            {
                this.rechargeCheckBox.Checked = true;
            }
            else
            {
                this.rechargeCheckBox.Checked = false;
            }

            if (this.HasUserPower(power, UserPower.RecvTask))
            {
                this.recvTaskCheckBox.Checked = true;
            }
            else
            {
                this.recvTaskCheckBox.Checked = false;
            }

            if (this.HasUserPower(power, UserPower.RecvTask))
            {
                this.recvTaskCheckBox.Checked = true;
            }
            else
            {
                this.recvTaskCheckBox.Checked = false;
            }

            if (this.HasUserPower(power, UserPower.RecvAdvanceTask))
            {
                this.recvAdvanceTaskCheckBox.Checked = true;
            }
            else
            {
                this.recvAdvanceTaskCheckBox.Checked = false;
            }

            if (this.HasUserPower(power, UserPower.SendTask))
            {
                this.sendTaskCheckBox.Checked = true;
            }
            else
            {
                this.sendTaskCheckBox.Checked = false;
            }

            if (this.HasUserPower(power, UserPower.NotSendAdvanceTask))
            {
                this.notSendAdvanceTaskCheckBox.Checked = true;
            }
            else
            {
                this.notSendAdvanceTaskCheckBox.Checked = false;
            }

            if (this.HasUserPower(power, UserPower.Verify))
            {
                this.verifyCheckBox.Checked = true;
            }
            else
            {
                this.verifyCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// True only when every bit of required is set in power. For example, if required is
        /// RecvTask|SendTask and power holds only RecvTask, the result is false. A required of
        /// UserPower.None is always satisfied.
        /// </summary>
        public bool HasUserPower(UserPower power, UserPower required)
        {
            return (power & required) == required;
        }

        /// <summary>
        /// ORs together the flag of every ticked box, including the JD and LL boxes. With nothing
        /// ticked the result is UserPower.None.
        /// </summary>
        private UserPower GetSelectedPower()
        {
            UserPower power = UserPower.None;
            if (this.rechargeCheckBox.Checked)
            {
                power |= UserPower.Recharge;
            }

            if (this.managerMgrCheckBox.Checked)
            {
                power |= UserPower.ManagerMgr;
            }

            if (this.managerRecvTaskCheckBox.Checked)
            {
                power |= UserPower.ManagerRecvTask;
            }

            if (this.managerSendTaskCheckBox.Checked)
            {
                power |= UserPower.ManagerSendTask;
            }

            if (this.recvTaskCheckBox.Checked)
            {
                power |= UserPower.RecvTask;
            }

            if (this.recvAdvanceTaskCheckBox.Checked)
            {
                power |= UserPower.RecvAdvanceTask;
            }

            if (this.sendTaskCheckBox.Checked)
            {
                power |= UserPower.SendTask;
            }

            if (this.notSendAdvanceTaskCheckBox.Checked)
            {
                power |= UserPower.NotSendAdvanceTask;
            }

            if (this.verifyCheckBox.Checked)
            {
                power |= UserPower.Verify;
            }

            if (this.sendJdCheckBox.Checked)
            {
                power |= UserPower.SendJD;
            }

            if (this.recvJdCheckBox.Checked)
            {
                power |= UserPower.RecvJD;
            }

            if (this.sendLlCheckBox.Checked)
            {
                power |= UserPower.SendLL;
            }

            if (this.recvLlCheckBox.Checked)
            {
                power |= UserPower.RecvLL;
            }

            return power;
        }

        public RoomCommandHandler GetUserSession()
        { return RoomCommandHandler.GetInstance(); }

        /// <summary>
        /// A rejection still needs a remark. It sends UserPower.None with IsOK false.
        /// </summary>
        private void rejectButton_Click(object sender, EventArgs e)
        {
            // IsNullOrEmpty lets a remark of only spaces through.
            if (string.IsNullOrEmpty(this.remarkTextBox.SkinTxt.Text))
            {
                MessageBox.Show(StringTable.GetString(11068));
                return;
            }

            SetVerifyInfoPacket packet = new SetVerifyInfoPacket();
            packet.VID = this.GetVerifyInfo().AutoID;
            packet.UserPower = UserPower.None;
            packet.Remark = this.remarkTextBox.SkinTxt.Text;
            packet.IsOK = false;
            // Query with command 207 waits for the server's reply. The reply bytes are decoded as
            // UTF-8 and shown unchanged.
            byte[] reply = this.GetUserSession().GetRapidEngine().CustomizeOutter.Query(207, ESPlus.Serialization.CompactPropertySerializer.Default.Serialize<SetVerifyInfoPacket>(packet));
            MessageBox.Show(Encoding.UTF8.GetString(reply));
            // DialogResult is OK after both approval and rejection, so the caller cannot tell the
            // two apart from it.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void approveButton_Click(object sender, EventArgs e)
        {
            // The remark is checked before the request, so an empty remark is reported first.
            if (string.IsNullOrEmpty(this.remarkTextBox.SkinTxt.Text))
            {
                MessageBox.Show(StringTable.GetString(11068));
                return;
            }

            // The request is required because its AutoID becomes the packet's VID.
            if (this.GetVerifyInfo() == null)
            {
                MessageBox.Show(StringTable.GetString(11088));
                return;
            }

            // The checks below compare this selection against the current session's rights through
            // HasManagerPowerFor. The first failing check shows message 22396 and returns without sending
            // anything.
            UserPower power = this.GetSelectedPower();

            // Both receive rights depend on RecvTask alone.
            if ((UserPowerInfo.Containt(power, UserPower.RecvTask) || UserPowerInfo.Containt(power, UserPower.RecvAdvanceTask))
                && !this.GetUserSession().HasManagerPowerFor(UserPower.RecvTask))
            {
                MessageBox.Show(StringTable.GetString(22396));
                return;
            }

            // Both send rights depend on SendTask alone.
            if ((UserPowerInfo.Containt(power, UserPower.SendTask) || UserPowerInfo.Containt(power, UserPower.NotSendAdvanceTask))
                && !this.GetUserSession().HasManagerPowerFor(UserPower.SendTask))
            {
                MessageBox.Show(StringTable.GetString(22396));
                return;
            }

            // The selection is checked one right at a time, so a right that HasManagerPowerFor rejects
            // stops the approval even when other selected rights would pass.
            if (UserPowerInfo.Containt(power, UserPower.Recharge) && !this.GetUserSession().HasManagerPowerFor(UserPower.Recharge))
            {
                MessageBox.Show(StringTable.GetString(22396));
                return;
            }

            if (UserPowerInfo.Containt(power, UserPower.Verify) && !this.GetUserSession().HasManagerPowerFor(UserPower.Verify))
            {
                MessageBox.Show(StringTable.GetString(22396));
                return;
            }

            if (UserPowerInfo.Containt(power, UserPower.ManagerRecvTask) && !this.GetUserSession().HasManagerPowerFor(UserPower.ManagerRecvTask))
            {
                MessageBox.Show(StringTable.GetString(22396));
                return;
            }

            if (UserPowerInfo.Containt(power, UserPower.ManagerSendTask) && !this.GetUserSession().HasManagerPowerFor(UserPower.ManagerRecvTask))
            {
                MessageBox.Show(StringTable.GetString(22396));
                return;
            }

            if (UserPowerInfo.Containt(power, UserPower.ManagerMgr) && !this.GetUserSession().HasManagerPowerFor(UserPower.ManagerMgr))
            {
                MessageBox.Show(StringTable.GetString(22396));
                return;
            }

            // The approval is built only after every check passes. It carries the exact selected
            // flags with IsOK true.
            SetVerifyInfoPacket packet = new SetVerifyInfoPacket();
            packet.VID = this.GetVerifyInfo().AutoID;
            packet.UserPower = power;
            packet.Remark = this.remarkTextBox.SkinTxt.Text;
            packet.IsOK = true;
            byte[] reply = this.GetUserSession().GetRapidEngine().CustomizeOutter.Query(207, ESPlus.Serialization.CompactPropertySerializer.Default.Serialize<SetVerifyInfoPacket>(packet));
            MessageBox.Show(Encoding.UTF8.GetString(reply));
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void VerifyPermissionForm_Load(object sender, EventArgs e)
        {
        }

        private void rechargeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VerifyPermissionForm));
            this.rejectButton = new CCWin.SkinControl.SkinButton();
            this.approveButton = new CCWin.SkinControl.SkinButton();
            this.remarkTextBox = new CCWin.SkinControl.SkinTextBox();
            this.managerMgrCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.managerRecvTaskCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.managerSendTaskCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.rechargeCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.verifyCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.sendTaskCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.recvAdvanceTaskCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.recvTaskCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.notSendAdvanceTaskCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.recvJdCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.sendJdCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.sendLlCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.recvLlCheckBox = new CCWin.SkinControl.SkinCheckBox();
            this.remarkTextBox.SuspendLayout();
            this.SuspendLayout();
            this.rejectButton.BackColor = System.Drawing.Color.Transparent;
            this.rejectButton.BaseColor = System.Drawing.Color.FromArgb(97, 159, 215);
            this.rejectButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rejectButton.DownBack = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(11102))));
            this.rejectButton.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.rejectButton.Font = new System.Drawing.Font(StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rejectButton.Location = new System.Drawing.Point(158, 203);
            this.rejectButton.MouseBack = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(11142))));
            this.rejectButton.Name = StringTable.GetString(10762);
            this.rejectButton.NormlBack = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(11184))));
            this.rejectButton.Size = new System.Drawing.Size(95, 27);
            this.rejectButton.TabIndex = 148;
            this.rejectButton.Text = StringTable.GetString(23596);
            this.rejectButton.UseVisualStyleBackColor = false;
            this.rejectButton.Click += new System.EventHandler(this.rejectButton_Click);
            this.approveButton.BackColor = System.Drawing.Color.Transparent;
            this.approveButton.BaseColor = System.Drawing.Color.FromArgb(97, 159, 215);
            this.approveButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.approveButton.DownBack = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(3378))));
            this.approveButton.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.approveButton.Font = new System.Drawing.Font(StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.approveButton.Location = new System.Drawing.Point(266, 203);
            this.approveButton.MouseBack = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(3416))));
            this.approveButton.Name = StringTable.GetString(3456);
            this.approveButton.NormlBack = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(3476))));
            this.approveButton.Size = new System.Drawing.Size(86, 28);
            this.approveButton.TabIndex = 147;
            this.approveButton.Text = StringTable.GetString(23610);
            this.approveButton.UseVisualStyleBackColor = false;
            this.approveButton.Click += new System.EventHandler(this.approveButton_Click);
            this.remarkTextBox.BackColor = System.Drawing.Color.Transparent;
            this.remarkTextBox.Icon = null;
            this.remarkTextBox.IconIsButton = false;
            this.remarkTextBox.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.remarkTextBox.Location = new System.Drawing.Point(23, 156);
            this.remarkTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.remarkTextBox.MinimumSize = new System.Drawing.Size(28, 28);
            this.remarkTextBox.MouseBack = null;
            this.remarkTextBox.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.remarkTextBox.Name = StringTable.GetString(11234);
            this.remarkTextBox.NormlBack = null;
            this.remarkTextBox.Padding = new System.Windows.Forms.Padding(5);
            this.remarkTextBox.Size = new System.Drawing.Size(205, 28);
            this.remarkTextBox.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.remarkTextBox.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.remarkTextBox.SkinTxt.Font = new System.Drawing.Font(StringTable.GetString(1276), 9.75f);
            this.remarkTextBox.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.remarkTextBox.SkinTxt.Name = StringTable.GetString(7378);
            this.remarkTextBox.SkinTxt.Size = new System.Drawing.Size(195, 15);
            this.remarkTextBox.SkinTxt.TabIndex = 0;
            this.remarkTextBox.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.remarkTextBox.SkinTxt.WaterText = StringTable.GetString(22424);
            this.remarkTextBox.TabIndex = 146;
            this.managerMgrCheckBox.AutoSize = true;
            this.managerMgrCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.managerMgrCheckBox.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.managerMgrCheckBox.DefaultCheckButtonWidth = 15;
            this.managerMgrCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.managerMgrCheckBox.Font = new System.Drawing.Font(StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.managerMgrCheckBox.ForeColor = System.Drawing.Color.Black;
            this.managerMgrCheckBox.LightEffect = false;
            this.managerMgrCheckBox.Location = new System.Drawing.Point(266, 70);
            this.managerMgrCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.managerMgrCheckBox.Name = StringTable.GetString(23076);
            this.managerMgrCheckBox.NormlBack = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(23096))));
            this.managerMgrCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.managerMgrCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.managerMgrCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.managerMgrCheckBox.Size = new System.Drawing.Size(84, 16);
            this.managerMgrCheckBox.TabIndex = 139;
            this.managerMgrCheckBox.Text = StringTable.GetString(23136);
            this.managerMgrCheckBox.UseVisualStyleBackColor = false;
            this.managerRecvTaskCheckBox.AutoSize = true;
            this.managerRecvTaskCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.managerRecvTaskCheckBox.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.managerRecvTaskCheckBox.DefaultCheckButtonWidth = 15;
            this.managerRecvTaskCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.managerRecvTaskCheckBox.Font = new System.Drawing.Font(StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.managerRecvTaskCheckBox.ForeColor = System.Drawing.Color.Black;
            this.managerRecvTaskCheckBox.LightEffect = false;
            this.managerRecvTaskCheckBox.Location = new System.Drawing.Point(130, 97);
            this.managerRecvTaskCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.managerRecvTaskCheckBox.Name = StringTable.GetString(23150);
            this.managerRecvTaskCheckBox.NormlBack = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(23180))));
            this.managerRecvTaskCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.managerRecvTaskCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.managerRecvTaskCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.managerRecvTaskCheckBox.Size = new System.Drawing.Size(96, 16);
            this.managerRecvTaskCheckBox.TabIndex = 140;
            this.managerRecvTaskCheckBox.Text = StringTable.GetString(23230);
            this.managerRecvTaskCheckBox.UseVisualStyleBackColor = false;
            this.managerSendTaskCheckBox.AutoSize = true;
            this.managerSendTaskCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.managerSendTaskCheckBox.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.managerSendTaskCheckBox.DefaultCheckButtonWidth = 15;
            this.managerSendTaskCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.managerSendTaskCheckBox.Font = new System.Drawing.Font(StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.managerSendTaskCheckBox.ForeColor = System.Drawing.Color.Black;
            this.managerSendTaskCheckBox.LightEffect = false;
            this.managerSendTaskCheckBox.Location = new System.Drawing.Point(23, 97);
            this.managerSendTaskCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.managerSendTaskCheckBox.Name = StringTable.GetString(23246);
            this.managerSendTaskCheckBox.NormlBack = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(23276))));
            this.managerSendTaskCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.managerSendTaskCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.managerSendTaskCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.managerSendTaskCheckBox.Size = new System.Drawing.Size(96, 16);
            this.managerSendTaskCheckBox.TabIndex = 141;
            this.managerSendTaskCheckBox.Text = StringTable.GetString(23326);
            this.managerSendTaskCheckBox.UseVisualStyleBackColor = false;
            this.rechargeCheckBox.AutoSize = true;
            this.rechargeCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.rechargeCheckBox.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rechargeCheckBox.DefaultCheckButtonWidth = 15;
            this.rechargeCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.rechargeCheckBox.Font = new System.Drawing.Font(StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rechargeCheckBox.ForeColor = System.Drawing.Color.Black;
            this.rechargeCheckBox.LightEffect = false;
            this.rechargeCheckBox.Location = new System.Drawing.Point(101, 127);
            this.rechargeCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.rechargeCheckBox.Name = StringTable.GetString(23342);
            this.rechargeCheckBox.NormlBack = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(23366))));
            this.rechargeCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.rechargeCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.rechargeCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.rechargeCheckBox.Size = new System.Drawing.Size(48, 16);
            this.rechargeCheckBox.TabIndex = 142;
            this.rechargeCheckBox.Text = StringTable.GetString(20668);
            this.rechargeCheckBox.UseVisualStyleBackColor = false;
            this.rechargeCheckBox.CheckedChanged += new System.EventHandler(this.rechargeCheckBox_CheckedChanged);
            this.verifyCheckBox.AutoSize = true;
            this.verifyCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.verifyCheckBox.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.verifyCheckBox.DefaultCheckButtonWidth = 15;
            this.verifyCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.verifyCheckBox.Font = new System.Drawing.Font(StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.verifyCheckBox.ForeColor = System.Drawing.Color.Black;
            this.verifyCheckBox.LightEffect = false;
            this.verifyCheckBox.Location = new System.Drawing.Point(23, 127);
            this.verifyCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.verifyCheckBox.Name = StringTable.GetString(23410);
            this.verifyCheckBox.NormlBack = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(23430))));
            this.verifyCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.verifyCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.verifyCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.verifyCheckBox.Size = new System.Drawing.Size(48, 16);
            this.verifyCheckBox.TabIndex = 143;
            this.verifyCheckBox.Text = StringTable.GetString(23470);
            this.verifyCheckBox.UseVisualStyleBackColor = false;
            this.sendTaskCheckBox.AutoSize = true;
            this.sendTaskCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.sendTaskCheckBox.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.sendTaskCheckBox.DefaultCheckButtonWidth = 15;
            this.sendTaskCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.sendTaskCheckBox.Font = new System.Drawing.Font(StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sendTaskCheckBox.ForeColor = System.Drawing.Color.Black;
            this.sendTaskCheckBox.LightEffect = false;
            this.sendTaskCheckBox.Location = new System.Drawing.Point(23, 48);
            this.sendTaskCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.sendTaskCheckBox.Name = StringTable.GetString(23478);
            this.sendTaskCheckBox.NormlBack = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(23502))));
            this.sendTaskCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.sendTaskCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.sendTaskCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.sendTaskCheckBox.Size = new System.Drawing.Size(72, 16);
            this.sendTaskCheckBox.TabIndex = 145;
            this.sendTaskCheckBox.Text = StringTable.GetString(23546);
            this.sendTaskCheckBox.UseVisualStyleBackColor = false;
            this.recvAdvanceTaskCheckBox.AutoSize = true;
            this.recvAdvanceTaskCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.recvAdvanceTaskCheckBox.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.recvAdvanceTaskCheckBox.DefaultCheckButtonWidth = 15;
            this.recvAdvanceTaskCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.recvAdvanceTaskCheckBox.Font = new System.Drawing.Font(StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.recvAdvanceTaskCheckBox.ForeColor = System.Drawing.Color.Black;
            this.recvAdvanceTaskCheckBox.LightEffect = false;
            this.recvAdvanceTaskCheckBox.Location = new System.Drawing.Point(181, 73);
            this.recvAdvanceTaskCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.recvAdvanceTaskCheckBox.Name = StringTable.GetString(22888);
            this.recvAdvanceTaskCheckBox.NormlBack = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(22926))));
            this.recvAdvanceTaskCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.recvAdvanceTaskCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.recvAdvanceTaskCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.recvAdvanceTaskCheckBox.Size = new System.Drawing.Size(72, 16);
            this.recvAdvanceTaskCheckBox.TabIndex = 149;
            this.recvAdvanceTaskCheckBox.Text = StringTable.GetString(22984);
            this.recvAdvanceTaskCheckBox.UseVisualStyleBackColor = false;
            this.recvTaskCheckBox.AutoSize = true;
            this.recvTaskCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.recvTaskCheckBox.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.recvTaskCheckBox.DefaultCheckButtonWidth = 15;
            this.recvTaskCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.recvTaskCheckBox.Font = new System.Drawing.Font(StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.recvTaskCheckBox.ForeColor = System.Drawing.Color.Black;
            this.recvTaskCheckBox.LightEffect = false;
            this.recvTaskCheckBox.Location = new System.Drawing.Point(101, 48);
            this.recvTaskCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.recvTaskCheckBox.Name = StringTable.GetString(22996);
            this.recvTaskCheckBox.NormlBack = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(23020))));
            this.recvTaskCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.recvTaskCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.recvTaskCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.recvTaskCheckBox.Size = new System.Drawing.Size(72, 16);
            this.recvTaskCheckBox.TabIndex = 150;
            this.recvTaskCheckBox.Text = StringTable.GetString(23064);
            this.recvTaskCheckBox.UseVisualStyleBackColor = false;
            this.notSendAdvanceTaskCheckBox.AutoSize = true;
            this.notSendAdvanceTaskCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.notSendAdvanceTaskCheckBox.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.notSendAdvanceTaskCheckBox.DefaultCheckButtonWidth = 15;
            this.notSendAdvanceTaskCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.notSendAdvanceTaskCheckBox.Font = new System.Drawing.Font(StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.notSendAdvanceTaskCheckBox.ForeColor = System.Drawing.Color.Black;
            this.notSendAdvanceTaskCheckBox.LightEffect = false;
            this.notSendAdvanceTaskCheckBox.Location = new System.Drawing.Point(242, 97);
            this.notSendAdvanceTaskCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.notSendAdvanceTaskCheckBox.Name = StringTable.GetString(22804);
            this.notSendAdvanceTaskCheckBox.NormlBack = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(22828))));
            this.notSendAdvanceTaskCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.notSendAdvanceTaskCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.notSendAdvanceTaskCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.notSendAdvanceTaskCheckBox.Size = new System.Drawing.Size(96, 16);
            this.notSendAdvanceTaskCheckBox.TabIndex = 151;
            this.notSendAdvanceTaskCheckBox.Text = StringTable.GetString(22872);
            this.notSendAdvanceTaskCheckBox.UseVisualStyleBackColor = false;
            this.recvJdCheckBox.AutoSize = true;
            this.recvJdCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.recvJdCheckBox.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.recvJdCheckBox.DefaultCheckButtonWidth = 15;
            this.recvJdCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.recvJdCheckBox.Font = new System.Drawing.Font(StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.recvJdCheckBox.ForeColor = System.Drawing.Color.Black;
            this.recvJdCheckBox.LightEffect = false;
            this.recvJdCheckBox.Location = new System.Drawing.Point(181, 48);
            this.recvJdCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.recvJdCheckBox.Name = StringTable.GetString(22640);
            this.recvJdCheckBox.NormlBack = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(22670))));
            this.recvJdCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.recvJdCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.recvJdCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.recvJdCheckBox.Size = new System.Drawing.Size(72, 16);
            this.recvJdCheckBox.TabIndex = 152;
            this.recvJdCheckBox.Text = StringTable.GetString(22720);
            this.recvJdCheckBox.UseVisualStyleBackColor = false;
            this.sendJdCheckBox.AutoSize = true;
            this.sendJdCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.sendJdCheckBox.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.sendJdCheckBox.DefaultCheckButtonWidth = 15;
            this.sendJdCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.sendJdCheckBox.Font = new System.Drawing.Font(StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sendJdCheckBox.ForeColor = System.Drawing.Color.Black;
            this.sendJdCheckBox.LightEffect = false;
            this.sendJdCheckBox.Location = new System.Drawing.Point(266, 48);
            this.sendJdCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.sendJdCheckBox.Name = StringTable.GetString(22732);
            this.sendJdCheckBox.NormlBack = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(22752))));
            this.sendJdCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.sendJdCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.sendJdCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.sendJdCheckBox.Size = new System.Drawing.Size(72, 16);
            this.sendJdCheckBox.TabIndex = 153;
            this.sendJdCheckBox.Text = StringTable.GetString(22792);
            this.sendJdCheckBox.UseVisualStyleBackColor = false;
            this.sendLlCheckBox.AutoSize = true;
            this.sendLlCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.sendLlCheckBox.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.sendLlCheckBox.DefaultCheckButtonWidth = 15;
            this.sendLlCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.sendLlCheckBox.Font = new System.Drawing.Font(StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.sendLlCheckBox.ForeColor = System.Drawing.Color.Black;
            this.sendLlCheckBox.LightEffect = false;
            this.sendLlCheckBox.Location = new System.Drawing.Point(23, 72);
            this.sendLlCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.sendLlCheckBox.Name = StringTable.GetString(22544);
            this.sendLlCheckBox.NormlBack = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(22576))));
            this.sendLlCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.sendLlCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.sendLlCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.sendLlCheckBox.Size = new System.Drawing.Size(72, 16);
            this.sendLlCheckBox.TabIndex = 154;
            this.sendLlCheckBox.Text = StringTable.GetString(22628);
            this.sendLlCheckBox.UseVisualStyleBackColor = false;
            this.recvLlCheckBox.AutoSize = true;
            this.recvLlCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.recvLlCheckBox.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.recvLlCheckBox.DefaultCheckButtonWidth = 15;
            this.recvLlCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.recvLlCheckBox.Font = new System.Drawing.Font(StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.recvLlCheckBox.ForeColor = System.Drawing.Color.Black;
            this.recvLlCheckBox.LightEffect = false;
            this.recvLlCheckBox.Location = new System.Drawing.Point(101, 72);
            this.recvLlCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.recvLlCheckBox.Name = StringTable.GetString(22452);
            this.recvLlCheckBox.NormlBack = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(22482))));
            this.recvLlCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.recvLlCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.recvLlCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.recvLlCheckBox.Size = new System.Drawing.Size(72, 16);
            this.recvLlCheckBox.TabIndex = 154;
            this.recvLlCheckBox.Text = StringTable.GetString(22532);
            this.recvLlCheckBox.UseVisualStyleBackColor = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 245);
            this.Controls.Add(this.recvLlCheckBox);
            this.Controls.Add(this.sendLlCheckBox);
            this.Controls.Add(this.recvJdCheckBox);
            this.Controls.Add(this.sendJdCheckBox);
            this.Controls.Add(this.notSendAdvanceTaskCheckBox);
            this.Controls.Add(this.recvAdvanceTaskCheckBox);
            this.Controls.Add(this.recvTaskCheckBox);
            this.Controls.Add(this.rejectButton);
            this.Controls.Add(this.approveButton);
            this.Controls.Add(this.remarkTextBox);
            this.Controls.Add(this.managerMgrCheckBox);
            this.Controls.Add(this.managerRecvTaskCheckBox);
            this.Controls.Add(this.managerSendTaskCheckBox);
            this.Controls.Add(this.rechargeCheckBox);
            this.Controls.Add(this.verifyCheckBox);
            this.Controls.Add(this.sendTaskCheckBox);
            this.Name = StringTable.GetString(23622);
            this.Text = StringTable.GetString(23470);
            this.Load += new System.EventHandler(this.VerifyPermissionForm_Load);
            this.remarkTextBox.ResumeLayout(false);
            this.remarkTextBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
