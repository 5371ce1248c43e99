using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CCWin.SkinClass;
using CCWin.SkinControl;
using ESPlus.Serialization;
using Forms2;
using VeldeLia;
using Reflection3;
using Resources3;
using RoomCommands;

namespace App.UserPowers
{
    internal class UserPowerForm : SkinFormBase
    {
        private IContainer components;
        private SkinTextBox remarkTextBox;
        private SkinButton cancelButton;
        private SkinButton okButton;
        private SkinCheckBox recvLlCheckBox;
        private SkinCheckBox sendLlCheckBox;
        private SkinCheckBox recvJdCheckBox;
        private SkinCheckBox sendJdCheckBox;
        private SkinCheckBox notSendAdvanceTaskCheckBox;
        private SkinCheckBox recvAdvanceTaskCheckBox;
        private SkinCheckBox recvTaskCheckBox;
        private SkinCheckBox managerMgrCheckBox;
        private SkinCheckBox managerRecvTaskCheckBox;
        private SkinCheckBox managerSendTaskCheckBox;
        private SkinCheckBox rechargeCheckBox;
        private SkinCheckBox verifyCheckBox;
        private SkinCheckBox sendTaskCheckBox;
        private UserPowerInfo userInfo;
        private bool isLocked;

        public UserPowerForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The title is built once, here, so SetUserInfo and SetIsLocked must be called before the
        /// form is shown. Later calls leave the title unchanged.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (GetUserInfo() != null)
            {
                Text = Text + GetUserInfo().RoomNick;
                // The boxes start from the powers the user holds, so viewing shows them and an
                // edit changes only what the operator unticks or ticks.
                ApplyCheckedStates(GetUserInfo().UserPower);
            }
            if (GetIsLocked())
            {
                Text = Text + StringTable.GetString(22386);
            }
            base.OnLoad(e);
        }

        public UserPowerInfo GetUserInfo()
        {
            return userInfo;
        }

        public void SetUserInfo(UserPowerInfo info)
        {
            userInfo = info;
        }

        public bool GetIsLocked()
        {
            return isLocked;
        }

        public void SetIsLocked(bool locked)
        {
            isLocked = locked;
        }

        /// <summary>
        /// One operator bit can gate several boxes: RecvTask enables three and SendTask enables
        /// four. Only Enabled changes here. A disabled box keeps its ticked state, and
        /// CollectPowers still counts it.
        /// </summary>
        public void ApplyEnabledStates(UserPower power)
        {
            managerMgrCheckBox.Enabled = HasPower(power, UserPower.ManagerMgr);
            managerRecvTaskCheckBox.Enabled = HasPower(power, UserPower.ManagerRecvTask);
            managerSendTaskCheckBox.Enabled = HasPower(power, UserPower.ManagerSendTask);
            rechargeCheckBox.Enabled = HasPower(power, UserPower.Recharge);

            bool canRecv = HasPower(power, UserPower.RecvTask);
            recvTaskCheckBox.Enabled = canRecv;
            recvJdCheckBox.Enabled = canRecv;
            recvLlCheckBox.Enabled = canRecv;

            recvAdvanceTaskCheckBox.Enabled = HasPower(power, UserPower.RecvAdvanceTask);

            bool canSend = HasPower(power, UserPower.SendTask);
            sendTaskCheckBox.Enabled = canSend;
            notSendAdvanceTaskCheckBox.Enabled = canSend;
            sendJdCheckBox.Enabled = canSend;
            sendLlCheckBox.Enabled = canSend;

            verifyCheckBox.Enabled = HasPower(power, UserPower.Verify);
        }

        /// <summary>
        /// Each box is ticked exactly when its own power is in power.
        /// </summary>
        public void ApplyCheckedStates(UserPower power)
        {
            managerMgrCheckBox.Checked = HasPower(power, UserPower.ManagerMgr);
            managerRecvTaskCheckBox.Checked = HasPower(power, UserPower.ManagerRecvTask);
            managerSendTaskCheckBox.Checked = HasPower(power, UserPower.ManagerSendTask);
            rechargeCheckBox.Checked = HasPower(power, UserPower.Recharge);
            recvTaskCheckBox.Checked = HasPower(power, UserPower.RecvTask);
            recvAdvanceTaskCheckBox.Checked = HasPower(power, UserPower.RecvAdvanceTask);
            recvJdCheckBox.Checked = HasPower(power, UserPower.RecvJD);
            recvLlCheckBox.Checked = HasPower(power, UserPower.RecvLL);

            bool canSend = HasPower(power, UserPower.SendTask);
            sendTaskCheckBox.Checked = canSend;
            notSendAdvanceTaskCheckBox.Checked = HasPower(power, UserPower.NotSendAdvanceTask);
            sendJdCheckBox.Checked = HasPower(power, UserPower.SendJD);
            sendLlCheckBox.Checked = HasPower(power, UserPower.SendLL);

            verifyCheckBox.Checked = HasPower(power, UserPower.Verify);
        }

        /// <summary>
        /// True only when every bit of flag is set in power. With power = Recharge | Verify, flag
        /// Recharge gives true and flag Recharge | SendTask gives false. A flag of None is always
        /// true.
        /// </summary>
        public bool HasPower(UserPower power, UserPower flag)
        {
            return (power & flag) == flag;
        }

        /// <summary>
        /// The steps run in order: remark, user, then the power guards. Any failing step shows a
        /// message and returns before a packet is built, so nothing reaches the server.
        /// </summary>
        private void OkButtonClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(remarkTextBox.SkinTxt.Text))
            {
                MessageBox.Show(StringTable.GetString(11068));
                return;
            }
            UserPowerInfo info = GetUserInfo();
            if (info == null)
            {
                MessageBox.Show(StringTable.GetString(11088));
                return;
            }
            RoomCommandHandler session = CurrentSession();
            // Each guard pairs a power found in info with a HasManagerPowerFor call on the session. All
            // guards share message 22396, and the first one to fail ends the click.
            if ((info.Containt(UserPower.RecvTask) || info.Containt(UserPower.RecvAdvanceTask))
                && !session.HasManagerPowerFor(UserPower.RecvTask))
            {
                MessageBox.Show(StringTable.GetString(22396));
                return;
            }
            if ((info.Containt(UserPower.SendTask) || info.Containt(UserPower.NotSendAdvanceTask))
                && !session.HasManagerPowerFor(UserPower.SendTask))
            {
                MessageBox.Show(StringTable.GetString(22396));
                return;
            }
            if (info.Containt(UserPower.Recharge) && !session.HasManagerPowerFor(UserPower.Recharge))
            {
                MessageBox.Show(StringTable.GetString(22396));
                return;
            }
            if (info.Containt(UserPower.Verify) && !session.HasManagerPowerFor(UserPower.Verify))
            {
                MessageBox.Show(StringTable.GetString(22396));
                return;
            }
            if (info.Containt(UserPower.ManagerRecvTask) && !session.HasManagerPowerFor(UserPower.ManagerRecvTask))
            {
                MessageBox.Show(StringTable.GetString(22396));
                return;
            }
            if (info.Containt(UserPower.ManagerSendTask) && !session.HasManagerPowerFor(UserPower.ManagerRecvTask))
            {
                MessageBox.Show(StringTable.GetString(22396));
                return;
            }
            if (info.Containt(UserPower.ManagerMgr) && !session.HasManagerPowerFor(UserPower.ManagerMgr))
            {
                MessageBox.Show(StringTable.GetString(22396));
                return;
            }

            // UserPower comes from the checkboxes, not from info. This means what is sent is the
            // ticked state at the moment OK is pressed.
            ChangeUserPowserPacket packet = new ChangeUserPowserPacket();
            packet.UPID = info.AutoID;
            packet.UserPower = CollectPowers();
            packet.Remark = remarkTextBox.SkinTxt.Text;
            packet.IsLock = GetIsLocked();

            byte[] data = CompactPropertySerializer.Default.Serialize<ChangeUserPowserPacket>(packet);
            // The reply bytes are shown as UTF-8 text exactly as received. DialogResult is set to
            // OK whatever that text says.
            byte[] response = session.GetRapidEngine().CustomizeOutter.Query(204, data);
            MessageBox.Show(Encoding.UTF8.GetString(response));
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// All thirteen boxes are read, enabled or not. With nothing ticked the result is None.
        /// </summary>
        private UserPower CollectPowers()
        {
            UserPower power = UserPower.None;
            if (rechargeCheckBox.Checked)
            {
                power |= UserPower.Recharge;
            }
            if (managerMgrCheckBox.Checked)
            {
                power |= UserPower.ManagerMgr;
            }
            if (managerRecvTaskCheckBox.Checked)
            {
                power |= UserPower.ManagerRecvTask;
            }
            if (managerSendTaskCheckBox.Checked)
            {
                power |= UserPower.ManagerSendTask;
            }
            if (recvTaskCheckBox.Checked)
            {
                power |= UserPower.RecvTask;
            }
            if (recvAdvanceTaskCheckBox.Checked)
            {
                power |= UserPower.RecvAdvanceTask;
            }
            if (sendTaskCheckBox.Checked)
            {
                power |= UserPower.SendTask;
            }
            if (notSendAdvanceTaskCheckBox.Checked)
            {
                power |= UserPower.NotSendAdvanceTask;
            }
            if (verifyCheckBox.Checked)
            {
                power |= UserPower.Verify;
            }
            if (sendJdCheckBox.Checked)
            {
                power |= UserPower.SendJD;
            }
            if (recvJdCheckBox.Checked)
            {
                power |= UserPower.RecvJD;
            }
            if (sendLlCheckBox.Checked)
            {
                power |= UserPower.SendLL;
            }
            if (recvLlCheckBox.Checked)
            {
                power |= UserPower.RecvLL;
            }
            return power;
        }

        /// <summary>
        /// The cast throws InvalidCastException if the shared instance is not a RoomCommandHandler.
        /// </summary>
        public RoomCommandHandler CurrentSession()
        {
            return RoomCommandHandler.GetInstance();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only okButton has a Click handler. Cancel closes the dialog through DialogResult.Cancel
        /// and the form's CancelButton, which also makes Esc close it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(Type.GetTypeFromHandle(TypeHandleResolver.ResolveHandle(33554495)));
            this.remarkTextBox = new SkinTextBox();
            this.cancelButton = new SkinButton();
            this.okButton = new SkinButton();
            this.recvLlCheckBox = new SkinCheckBox();
            this.sendLlCheckBox = new SkinCheckBox();
            this.recvJdCheckBox = new SkinCheckBox();
            this.sendJdCheckBox = new SkinCheckBox();
            this.notSendAdvanceTaskCheckBox = new SkinCheckBox();
            this.recvAdvanceTaskCheckBox = new SkinCheckBox();
            this.recvTaskCheckBox = new SkinCheckBox();
            this.managerMgrCheckBox = new SkinCheckBox();
            this.managerRecvTaskCheckBox = new SkinCheckBox();
            this.managerSendTaskCheckBox = new SkinCheckBox();
            this.rechargeCheckBox = new SkinCheckBox();
            this.verifyCheckBox = new SkinCheckBox();
            this.sendTaskCheckBox = new SkinCheckBox();
            this.remarkTextBox.SuspendLayout();
            this.SuspendLayout();

            this.remarkTextBox.BackColor = Color.Transparent;
            this.remarkTextBox.Icon = null;
            this.remarkTextBox.IconIsButton = false;
            this.remarkTextBox.IconMouseState = ControlState.Normal;
            this.remarkTextBox.Location = new Point(26, 162);
            this.remarkTextBox.Margin = new Padding(0);
            this.remarkTextBox.MinimumSize = new Size(28, 28);
            this.remarkTextBox.MouseBack = null;
            this.remarkTextBox.MouseState = ControlState.Normal;
            this.remarkTextBox.Name = StringTable.GetString(11234);
            this.remarkTextBox.NormlBack = null;
            this.remarkTextBox.Padding = new Padding(5);
            this.remarkTextBox.Size = new Size(205, 28);
            this.remarkTextBox.SkinTxt.BorderStyle = BorderStyle.None;
            this.remarkTextBox.SkinTxt.Dock = DockStyle.Fill;
            this.remarkTextBox.SkinTxt.Font = new Font(StringTable.GetString(1276), 9.75f);
            this.remarkTextBox.SkinTxt.Location = new Point(5, 5);
            this.remarkTextBox.SkinTxt.Name = StringTable.GetString(7378);
            this.remarkTextBox.SkinTxt.Size = new Size(195, 15);
            this.remarkTextBox.SkinTxt.TabIndex = 0;
            this.remarkTextBox.SkinTxt.WaterColor = Color.FromArgb(127, 127, 127);
            this.remarkTextBox.SkinTxt.WaterText = StringTable.GetString(22424);
            this.remarkTextBox.TabIndex = 130;

            this.cancelButton.BackColor = Color.Transparent;
            this.cancelButton.BaseColor = Color.FromArgb(97, 159, 215);
            this.cancelButton.ControlState = ControlState.Normal;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.DownBack = (Image)resources.GetObject(StringTable.GetString(11102));
            this.cancelButton.DrawType = DrawStyle.Img;
            this.cancelButton.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.cancelButton.Location = new Point(189, 194);
            this.cancelButton.MouseBack = (Image)resources.GetObject(StringTable.GetString(11142));
            this.cancelButton.Name = StringTable.GetString(10762);
            this.cancelButton.NormlBack = (Image)resources.GetObject(StringTable.GetString(11184));
            this.cancelButton.Size = new Size(69, 24);
            this.cancelButton.TabIndex = 138;
            this.cancelButton.Text = StringTable.GetString(4516);
            this.cancelButton.UseVisualStyleBackColor = false;

            this.okButton.BackColor = Color.Transparent;
            this.okButton.BaseColor = Color.FromArgb(97, 159, 215);
            this.okButton.ControlState = ControlState.Normal;
            this.okButton.DownBack = (Image)resources.GetObject(StringTable.GetString(3378));
            this.okButton.DrawType = DrawStyle.Img;
            this.okButton.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.okButton.Location = new Point(264, 194);
            this.okButton.MouseBack = (Image)resources.GetObject(StringTable.GetString(3416));
            this.okButton.Name = StringTable.GetString(3456);
            this.okButton.NormlBack = (Image)resources.GetObject(StringTable.GetString(3476));
            this.okButton.Size = new Size(69, 24);
            this.okButton.TabIndex = 137;
            this.okButton.Text = StringTable.GetString(11226);
            this.okButton.UseVisualStyleBackColor = false;
            this.okButton.Click += new EventHandler(this.OkButtonClick);

            this.recvLlCheckBox.AutoSize = true;
            this.recvLlCheckBox.BackColor = Color.Transparent;
            this.recvLlCheckBox.ControlState = ControlState.Normal;
            this.recvLlCheckBox.DefaultCheckButtonWidth = 15;
            this.recvLlCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.recvLlCheckBox.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.recvLlCheckBox.ForeColor = Color.Black;
            this.recvLlCheckBox.LightEffect = false;
            this.recvLlCheckBox.Location = new Point(94, 66);
            this.recvLlCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.recvLlCheckBox.Name = StringTable.GetString(22452);
            this.recvLlCheckBox.NormlBack = (Image)resources.GetObject(StringTable.GetString(22482));
            this.recvLlCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.recvLlCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.recvLlCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.recvLlCheckBox.Size = new Size(72, 16);
            this.recvLlCheckBox.TabIndex = 166;
            this.recvLlCheckBox.Text = StringTable.GetString(22532);
            this.recvLlCheckBox.UseVisualStyleBackColor = false;

            this.sendLlCheckBox.AutoSize = true;
            this.sendLlCheckBox.BackColor = Color.Transparent;
            this.sendLlCheckBox.ControlState = ControlState.Normal;
            this.sendLlCheckBox.DefaultCheckButtonWidth = 15;
            this.sendLlCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.sendLlCheckBox.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.sendLlCheckBox.ForeColor = Color.Black;
            this.sendLlCheckBox.LightEffect = false;
            this.sendLlCheckBox.Location = new Point(16, 66);
            this.sendLlCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.sendLlCheckBox.Name = StringTable.GetString(22544);
            this.sendLlCheckBox.NormlBack = (Image)resources.GetObject(StringTable.GetString(22576));
            this.sendLlCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.sendLlCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.sendLlCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.sendLlCheckBox.Size = new Size(72, 16);
            this.sendLlCheckBox.TabIndex = 167;
            this.sendLlCheckBox.Text = StringTable.GetString(22628);
            this.sendLlCheckBox.UseVisualStyleBackColor = false;

            this.recvJdCheckBox.AutoSize = true;
            this.recvJdCheckBox.BackColor = Color.Transparent;
            this.recvJdCheckBox.ControlState = ControlState.Normal;
            this.recvJdCheckBox.DefaultCheckButtonWidth = 15;
            this.recvJdCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.recvJdCheckBox.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.recvJdCheckBox.ForeColor = Color.Black;
            this.recvJdCheckBox.LightEffect = false;
            this.recvJdCheckBox.Location = new Point(174, 42);
            this.recvJdCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.recvJdCheckBox.Name = StringTable.GetString(22640);
            this.recvJdCheckBox.NormlBack = (Image)resources.GetObject(StringTable.GetString(22670));
            this.recvJdCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.recvJdCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.recvJdCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.recvJdCheckBox.Size = new Size(72, 16);
            this.recvJdCheckBox.TabIndex = 164;
            this.recvJdCheckBox.Text = StringTable.GetString(22720);
            this.recvJdCheckBox.UseVisualStyleBackColor = false;

            this.sendJdCheckBox.AutoSize = true;
            this.sendJdCheckBox.BackColor = Color.Transparent;
            this.sendJdCheckBox.ControlState = ControlState.Normal;
            this.sendJdCheckBox.DefaultCheckButtonWidth = 15;
            this.sendJdCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.sendJdCheckBox.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.sendJdCheckBox.ForeColor = Color.Black;
            this.sendJdCheckBox.LightEffect = false;
            this.sendJdCheckBox.Location = new Point(259, 42);
            this.sendJdCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.sendJdCheckBox.Name = StringTable.GetString(22732);
            this.sendJdCheckBox.NormlBack = (Image)resources.GetObject(StringTable.GetString(22752));
            this.sendJdCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.sendJdCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.sendJdCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.sendJdCheckBox.Size = new Size(72, 16);
            this.sendJdCheckBox.TabIndex = 165;
            this.sendJdCheckBox.Text = StringTable.GetString(22792);
            this.sendJdCheckBox.UseVisualStyleBackColor = false;

            this.notSendAdvanceTaskCheckBox.AutoSize = true;
            this.notSendAdvanceTaskCheckBox.BackColor = Color.Transparent;
            this.notSendAdvanceTaskCheckBox.ControlState = ControlState.Normal;
            this.notSendAdvanceTaskCheckBox.DefaultCheckButtonWidth = 15;
            this.notSendAdvanceTaskCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.notSendAdvanceTaskCheckBox.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.notSendAdvanceTaskCheckBox.ForeColor = Color.Black;
            this.notSendAdvanceTaskCheckBox.LightEffect = false;
            this.notSendAdvanceTaskCheckBox.Location = new Point(235, 91);
            this.notSendAdvanceTaskCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.notSendAdvanceTaskCheckBox.Name = StringTable.GetString(22804);
            this.notSendAdvanceTaskCheckBox.NormlBack = (Image)resources.GetObject(StringTable.GetString(22828));
            this.notSendAdvanceTaskCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.notSendAdvanceTaskCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.notSendAdvanceTaskCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.notSendAdvanceTaskCheckBox.Size = new Size(96, 16);
            this.notSendAdvanceTaskCheckBox.TabIndex = 163;
            this.notSendAdvanceTaskCheckBox.Text = StringTable.GetString(22872);
            this.notSendAdvanceTaskCheckBox.UseVisualStyleBackColor = false;

            this.recvAdvanceTaskCheckBox.AutoSize = true;
            this.recvAdvanceTaskCheckBox.BackColor = Color.Transparent;
            this.recvAdvanceTaskCheckBox.ControlState = ControlState.Normal;
            this.recvAdvanceTaskCheckBox.DefaultCheckButtonWidth = 15;
            this.recvAdvanceTaskCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.recvAdvanceTaskCheckBox.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.recvAdvanceTaskCheckBox.ForeColor = Color.Black;
            this.recvAdvanceTaskCheckBox.LightEffect = false;
            this.recvAdvanceTaskCheckBox.Location = new Point(174, 67);
            this.recvAdvanceTaskCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.recvAdvanceTaskCheckBox.Name = StringTable.GetString(22888);
            this.recvAdvanceTaskCheckBox.NormlBack = (Image)resources.GetObject(StringTable.GetString(22926));
            this.recvAdvanceTaskCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.recvAdvanceTaskCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.recvAdvanceTaskCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.recvAdvanceTaskCheckBox.Size = new Size(72, 16);
            this.recvAdvanceTaskCheckBox.TabIndex = 161;
            this.recvAdvanceTaskCheckBox.Text = StringTable.GetString(22984);
            this.recvAdvanceTaskCheckBox.UseVisualStyleBackColor = false;

            this.recvTaskCheckBox.AutoSize = true;
            this.recvTaskCheckBox.BackColor = Color.Transparent;
            this.recvTaskCheckBox.ControlState = ControlState.Normal;
            this.recvTaskCheckBox.DefaultCheckButtonWidth = 15;
            this.recvTaskCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.recvTaskCheckBox.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.recvTaskCheckBox.ForeColor = Color.Black;
            this.recvTaskCheckBox.LightEffect = false;
            this.recvTaskCheckBox.Location = new Point(94, 42);
            this.recvTaskCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.recvTaskCheckBox.Name = StringTable.GetString(22996);
            this.recvTaskCheckBox.NormlBack = (Image)resources.GetObject(StringTable.GetString(23020));
            this.recvTaskCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.recvTaskCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.recvTaskCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.recvTaskCheckBox.Size = new Size(72, 16);
            this.recvTaskCheckBox.TabIndex = 162;
            this.recvTaskCheckBox.Text = StringTable.GetString(23064);
            this.recvTaskCheckBox.UseVisualStyleBackColor = false;

            this.managerMgrCheckBox.AutoSize = true;
            this.managerMgrCheckBox.BackColor = Color.Transparent;
            this.managerMgrCheckBox.ControlState = ControlState.Normal;
            this.managerMgrCheckBox.DefaultCheckButtonWidth = 15;
            this.managerMgrCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.managerMgrCheckBox.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.managerMgrCheckBox.ForeColor = Color.Black;
            this.managerMgrCheckBox.LightEffect = false;
            this.managerMgrCheckBox.Location = new Point(259, 64);
            this.managerMgrCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.managerMgrCheckBox.Name = StringTable.GetString(23076);
            this.managerMgrCheckBox.NormlBack = (Image)resources.GetObject(StringTable.GetString(23096));
            this.managerMgrCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.managerMgrCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.managerMgrCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.managerMgrCheckBox.Size = new Size(84, 16);
            this.managerMgrCheckBox.TabIndex = 155;
            this.managerMgrCheckBox.Text = StringTable.GetString(23136);
            this.managerMgrCheckBox.UseVisualStyleBackColor = false;

            this.managerRecvTaskCheckBox.AutoSize = true;
            this.managerRecvTaskCheckBox.BackColor = Color.Transparent;
            this.managerRecvTaskCheckBox.ControlState = ControlState.Normal;
            this.managerRecvTaskCheckBox.DefaultCheckButtonWidth = 15;
            this.managerRecvTaskCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.managerRecvTaskCheckBox.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.managerRecvTaskCheckBox.ForeColor = Color.Black;
            this.managerRecvTaskCheckBox.LightEffect = false;
            this.managerRecvTaskCheckBox.Location = new Point(123, 91);
            this.managerRecvTaskCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.managerRecvTaskCheckBox.Name = StringTable.GetString(23150);
            this.managerRecvTaskCheckBox.NormlBack = (Image)resources.GetObject(StringTable.GetString(23180));
            this.managerRecvTaskCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.managerRecvTaskCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.managerRecvTaskCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.managerRecvTaskCheckBox.Size = new Size(96, 16);
            this.managerRecvTaskCheckBox.TabIndex = 156;
            this.managerRecvTaskCheckBox.Text = StringTable.GetString(23230);
            this.managerRecvTaskCheckBox.UseVisualStyleBackColor = false;

            this.managerSendTaskCheckBox.AutoSize = true;
            this.managerSendTaskCheckBox.BackColor = Color.Transparent;
            this.managerSendTaskCheckBox.ControlState = ControlState.Normal;
            this.managerSendTaskCheckBox.DefaultCheckButtonWidth = 15;
            this.managerSendTaskCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.managerSendTaskCheckBox.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.managerSendTaskCheckBox.ForeColor = Color.Black;
            this.managerSendTaskCheckBox.LightEffect = false;
            this.managerSendTaskCheckBox.Location = new Point(16, 91);
            this.managerSendTaskCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.managerSendTaskCheckBox.Name = StringTable.GetString(23246);
            this.managerSendTaskCheckBox.NormlBack = (Image)resources.GetObject(StringTable.GetString(23276));
            this.managerSendTaskCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.managerSendTaskCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.managerSendTaskCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.managerSendTaskCheckBox.Size = new Size(96, 16);
            this.managerSendTaskCheckBox.TabIndex = 157;
            this.managerSendTaskCheckBox.Text = StringTable.GetString(23326);
            this.managerSendTaskCheckBox.UseVisualStyleBackColor = false;

            this.rechargeCheckBox.AutoSize = true;
            this.rechargeCheckBox.BackColor = Color.Transparent;
            this.rechargeCheckBox.ControlState = ControlState.Normal;
            this.rechargeCheckBox.DefaultCheckButtonWidth = 15;
            this.rechargeCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.rechargeCheckBox.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.rechargeCheckBox.ForeColor = Color.Black;
            this.rechargeCheckBox.LightEffect = false;
            this.rechargeCheckBox.Location = new Point(94, 121);
            this.rechargeCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.rechargeCheckBox.Name = StringTable.GetString(23342);
            this.rechargeCheckBox.NormlBack = (Image)resources.GetObject(StringTable.GetString(23366));
            this.rechargeCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.rechargeCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.rechargeCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.rechargeCheckBox.Size = new Size(48, 16);
            this.rechargeCheckBox.TabIndex = 158;
            this.rechargeCheckBox.Text = StringTable.GetString(20668);
            this.rechargeCheckBox.UseVisualStyleBackColor = false;

            this.verifyCheckBox.AutoSize = true;
            this.verifyCheckBox.BackColor = Color.Transparent;
            this.verifyCheckBox.ControlState = ControlState.Normal;
            this.verifyCheckBox.DefaultCheckButtonWidth = 15;
            this.verifyCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.verifyCheckBox.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.verifyCheckBox.ForeColor = Color.Black;
            this.verifyCheckBox.LightEffect = false;
            this.verifyCheckBox.Location = new Point(16, 121);
            this.verifyCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.verifyCheckBox.Name = StringTable.GetString(23410);
            this.verifyCheckBox.NormlBack = (Image)resources.GetObject(StringTable.GetString(23430));
            this.verifyCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.verifyCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.verifyCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.verifyCheckBox.Size = new Size(48, 16);
            this.verifyCheckBox.TabIndex = 159;
            this.verifyCheckBox.Text = StringTable.GetString(23470);
            this.verifyCheckBox.UseVisualStyleBackColor = false;

            this.sendTaskCheckBox.AutoSize = true;
            this.sendTaskCheckBox.BackColor = Color.Transparent;
            this.sendTaskCheckBox.ControlState = ControlState.Normal;
            this.sendTaskCheckBox.DefaultCheckButtonWidth = 15;
            this.sendTaskCheckBox.DownBack = VeldeLia.Properties.Resources.LoadBitmap155158();
            this.sendTaskCheckBox.Font = new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.sendTaskCheckBox.ForeColor = Color.Black;
            this.sendTaskCheckBox.LightEffect = false;
            this.sendTaskCheckBox.Location = new Point(16, 42);
            this.sendTaskCheckBox.MouseBack = VeldeLia.Properties.Resources.LoadBitmap155082();
            this.sendTaskCheckBox.Name = StringTable.GetString(23478);
            this.sendTaskCheckBox.NormlBack = (Image)resources.GetObject(StringTable.GetString(23502));
            this.sendTaskCheckBox.SelectedDownBack = VeldeLia.Properties.Resources.LoadBitmap155286();
            this.sendTaskCheckBox.SelectedMouseBack = VeldeLia.Properties.Resources.LoadBitmap155192();
            this.sendTaskCheckBox.SelectedNormlBack = VeldeLia.Properties.Resources.LoadBitmap155242();
            this.sendTaskCheckBox.Size = new Size(72, 16);
            this.sendTaskCheckBox.TabIndex = 160;
            this.sendTaskCheckBox.Text = StringTable.GetString(23546);
            this.sendTaskCheckBox.UseVisualStyleBackColor = false;

            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(353, 228);
            this.Controls.Add(this.recvLlCheckBox);
            this.Controls.Add(this.sendLlCheckBox);
            this.Controls.Add(this.recvJdCheckBox);
            this.Controls.Add(this.sendJdCheckBox);
            this.Controls.Add(this.notSendAdvanceTaskCheckBox);
            this.Controls.Add(this.recvAdvanceTaskCheckBox);
            this.Controls.Add(this.recvTaskCheckBox);
            this.Controls.Add(this.managerMgrCheckBox);
            this.Controls.Add(this.managerRecvTaskCheckBox);
            this.Controls.Add(this.managerSendTaskCheckBox);
            this.Controls.Add(this.rechargeCheckBox);
            this.Controls.Add(this.verifyCheckBox);
            this.Controls.Add(this.sendTaskCheckBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.remarkTextBox);
            this.Name = StringTable.GetString(23558);
            this.Text = StringTable.GetString(23580);
            this.remarkTextBox.ResumeLayout(false);
            this.remarkTextBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
