using System;
using System.Drawing;
using System.Windows.Forms;
using ESBasic.Helpers;
using ESPlus.Serialization;
using Forms2;
using ImageViewer;
using Resources3;
using RoomCommands;

namespace CertVerification
{
    /// <summary>
    /// Review form for one identity submission. The decision buttons stay disabled until the
    /// server's reply shows a state that still allows a decision.
    /// </summary>
    internal class CertVerifyForm : SkinFormBase
    {
        private System.ComponentModel.IContainer components = null;
        private CCWin.SkinControl.SkinButton failButton;
        private CCWin.SkinControl.SkinButton approveButton;
        private CCWin.SkinControl.SkinPictureBox lifePhotoBox;
        private CCWin.SkinControl.SkinPictureBox holdCertPhotoBox;
        private CCWin.SkinControl.SkinPictureBox certReversePhotoBox;
        private CCWin.SkinControl.SkinPictureBox certPositivePhotoBox;
        private CCWin.SkinControl.SkinComboBox genderComboBox;
        private CCWin.SkinControl.SkinTextBox phoneTextBox;
        private CCWin.SkinControl.SkinTextBox addressTextBox;
        private CCWin.SkinControl.SkinTextBox certIdTextBox;
        private CCWin.SkinControl.SkinTextBox nameTextBox;
        private CCWin.SkinControl.SkinLabel phoneLabel;
        private CCWin.SkinControl.SkinLabel addressLabel;
        private CCWin.SkinControl.SkinLabel certIdLabel;
        private CCWin.SkinControl.SkinLabel genderLabel;
        private CCWin.SkinControl.SkinLabel nameLabel;
        private CCWin.SkinControl.SkinButton lockButton;
        private CCWin.SkinControl.SkinLabel certPositiveLabel;
        private CCWin.SkinControl.SkinLabel certReverseLabel;
        private CCWin.SkinControl.SkinLabel holdCertPhotoLabel;
        private CCWin.SkinControl.SkinLabel lifePhotoLabel;
        private CCWin.SkinControl.SkinLabel statusLabel;
        private VeldeLia.SubCertInfo subCertificate;

        public CertVerifyForm()
        {
            InitializeComponent();
            GetServerConnection().AddPacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(OnCommandReceived));
        }

        /// <summary>
        /// Must be assigned before the form loads. If it is not, no request is sent and the fields
        /// stay empty.
        /// </summary>
        public VeldeLia.SubCertInfo CurrentSubCertificate
        {
            get { return subCertificate; }
            set { subCertificate = value; }
        }

        private static RoomCommandHandler GetServerConnection()
        {
            return RoomCommandHandler.GetInstance();
        }

        /// <summary>
        /// Only service 574 is handled. This is the same id that OnLoad uses to request the full
        /// record, so other traffic on the handler is ignored.
        /// </summary>
        private void OnCommandReceived(string sourceId, int serviceId, byte[] data)
        {
            if (serviceId == 574)
            {
                VeldeLia.CertificatesInfo certInfo = CompactPropertySerializer.Default.Deserialize<VeldeLia.CertificatesInfo>(data, 0);
                ShowCertificate(certInfo);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // Runs before base.OnClosed and passes the same handler method that receives the 574
            // reply.
            GetServerConnection().RemovePacketReceivedListener(new ESBasic.CbGeneric<string, int, byte[]>(OnCommandReceived));
            base.OnClosed(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            if (CurrentSubCertificate != null)
            {
                this.nameTextBox.SkinTxt.Text = CurrentSubCertificate.Name;
                // The gender box holds two items, so Gender must be 0 or 1. A value of -1 clears
                // the selection, and any other value throws.
                this.genderComboBox.SelectedIndex = CurrentSubCertificate.Gender;
                this.phoneTextBox.SkinTxt.Text = CurrentSubCertificate.PhoneNum;
                this.certIdTextBox.SkinTxt.Text = CurrentSubCertificate.CertificatesID;
                // The full record, with address and photos, only arrives in the 574 reply. Until
                // then only these four fields are shown.
                GetServerConnection().SendPacket(BitConverter.GetBytes(CurrentSubCertificate.AutoID), 574);
            }
            // These are disabled again here so that no decision can be sent before the reply sets
            // a state that allows one.
            this.failButton.Enabled = false;
            this.lockButton.Enabled = false;
            this.approveButton.Enabled = false;
            base.OnLoad(e);
        }

        private void ShowCertificate(VeldeLia.CertificatesInfo certInfo)
        {
            // A null record leaves the form as loaded, with all buttons still disabled.
            if (certInfo == null)
            {
                return;
            }
            this.nameTextBox.SkinTxt.Text = certInfo.Name;
            this.genderComboBox.SelectedIndex = certInfo.Gender;
            this.phoneTextBox.SkinTxt.Text = certInfo.PhoneNum;
            this.certIdTextBox.SkinTxt.Text = certInfo.CertificatesID;
            this.addressTextBox.SkinTxt.Text = certInfo.Addr;
            this.certPositivePhotoBox.BackgroundImage = ImageHelper.Convert(certInfo.CertPositive);
            this.certReversePhotoBox.BackgroundImage = ImageHelper.Convert(certInfo.CertReverse);
            this.holdCertPhotoBox.BackgroundImage = ImageHelper.Convert(certInfo.HodCertPotho);
            this.lifePhotoBox.BackgroundImage = ImageHelper.Convert(certInfo.LifePotho);

            // Only Faild and WaitVerify enable the buttons, so Success and Lock stay read-only.
            // WaitVerify sets no status text.
            switch (certInfo.VerifyState)
            {
                case VeldeLia.VerifyState.Faild:
                    this.statusLabel.Text = StringTable.GetString(46170);
                    this.failButton.Enabled = true;
                    this.lockButton.Enabled = true;
                    this.approveButton.Enabled = true;
                    break;
                case VeldeLia.VerifyState.Success:
                    this.statusLabel.Text = StringTable.GetString(46234);
                    break;
                case VeldeLia.VerifyState.Lock:
                    this.statusLabel.Text = StringTable.GetString(46196);
                    break;
                case VeldeLia.VerifyState.WaitVerify:
                    this.failButton.Enabled = true;
                    this.lockButton.Enabled = true;
                    this.approveButton.Enabled = true;
                    break;
            }
        }

        private void OnApproveClick(object sender, EventArgs e)
        {
            SetVerifyState(VeldeLia.VerifyState.Success);
        }

        private void OnLockClick(object sender, EventArgs e)
        {
            SetVerifyState(VeldeLia.VerifyState.Lock);
        }

        private void OnFailClick(object sender, EventArgs e)
        {
            SetVerifyState(VeldeLia.VerifyState.Faild);
        }

        /// <summary>
        /// Requires CurrentSubCertificate to be set. The confirmation is shown right after sending
        /// on 575, without waiting for a server reply, and then the form closes.
        /// </summary>
        private void SetVerifyState(VeldeLia.VerifyState state)
        {
            VeldeLia.SetCertInfoStatePacket packet = new VeldeLia.SetCertInfoStatePacket();
            packet.CertID = CurrentSubCertificate.AutoID;
            packet.VID = GetServerConnection().GetCurrentUser().UserID;
            packet.VS = state;
            GetServerConnection().SendSerialized(typeof(VeldeLia.SetCertInfoStatePacket), packet, 575);
            MessageBox.Show(StringTable.GetString(46272));
            this.Close();
        }

        private void OnPhotoClick(object sender, EventArgs e)
        {
            CCWin.SkinControl.SkinPictureBox pictureBox = sender as CCWin.SkinControl.SkinPictureBox;
            if (pictureBox != null)
            {
                ImageViewerForm viewer = new ImageViewerForm();
                try
                {
                    // BackgroundImage is null if the photo has not arrived yet.
                    viewer.Image = pictureBox.BackgroundImage;
                    viewer.ShowDialog();
                }
                finally
                {
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here even if showing it throws.
                    if (viewer != null)
                    {
                        viewer.Dispose();
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.failButton = new CCWin.SkinControl.SkinButton();
            this.approveButton = new CCWin.SkinControl.SkinButton();
            this.lifePhotoBox = new CCWin.SkinControl.SkinPictureBox();
            this.holdCertPhotoBox = new CCWin.SkinControl.SkinPictureBox();
            this.certReversePhotoBox = new CCWin.SkinControl.SkinPictureBox();
            this.certPositivePhotoBox = new CCWin.SkinControl.SkinPictureBox();
            this.genderComboBox = new CCWin.SkinControl.SkinComboBox();
            this.phoneTextBox = new CCWin.SkinControl.SkinTextBox();
            this.addressTextBox = new CCWin.SkinControl.SkinTextBox();
            this.certIdTextBox = new CCWin.SkinControl.SkinTextBox();
            this.nameTextBox = new CCWin.SkinControl.SkinTextBox();
            this.phoneLabel = new CCWin.SkinControl.SkinLabel();
            this.addressLabel = new CCWin.SkinControl.SkinLabel();
            this.certIdLabel = new CCWin.SkinControl.SkinLabel();
            this.genderLabel = new CCWin.SkinControl.SkinLabel();
            this.nameLabel = new CCWin.SkinControl.SkinLabel();
            this.lockButton = new CCWin.SkinControl.SkinButton();
            this.certPositiveLabel = new CCWin.SkinControl.SkinLabel();
            this.certReverseLabel = new CCWin.SkinControl.SkinLabel();
            this.holdCertPhotoLabel = new CCWin.SkinControl.SkinLabel();
            this.lifePhotoLabel = new CCWin.SkinControl.SkinLabel();
            this.statusLabel = new CCWin.SkinControl.SkinLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lifePhotoBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.holdCertPhotoBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.certReversePhotoBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.certPositivePhotoBox)).BeginInit();
            this.phoneTextBox.SuspendLayout();
            this.addressTextBox.SuspendLayout();
            this.certIdTextBox.SuspendLayout();
            this.nameTextBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // failButton
            // 
            this.failButton.BackColor = System.Drawing.Color.Transparent;
            this.failButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.failButton.DownBack = null;
            this.failButton.Enabled = false;
            this.failButton.Location = new System.Drawing.Point(336, 584);
            this.failButton.MouseBack = null;
            this.failButton.Name = StringTable.GetString(46284);
            this.failButton.NormlBack = null;
            this.failButton.Size = new System.Drawing.Size(75, 29);
            this.failButton.TabIndex = 25;
            this.failButton.Text = StringTable.GetString(46304);
            this.failButton.UseVisualStyleBackColor = false;
            this.failButton.Click += new System.EventHandler(this.OnFailClick);
            // 
            // approveButton
            // 
            this.approveButton.BackColor = System.Drawing.Color.Transparent;
            this.approveButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.approveButton.DownBack = null;
            this.approveButton.Enabled = false;
            this.approveButton.Location = new System.Drawing.Point(469, 584);
            this.approveButton.MouseBack = null;
            this.approveButton.Name = StringTable.GetString(15966);
            this.approveButton.NormlBack = null;
            this.approveButton.Size = new System.Drawing.Size(75, 29);
            this.approveButton.TabIndex = 24;
            this.approveButton.Text = StringTable.GetString(23610);
            this.approveButton.UseVisualStyleBackColor = false;
            this.approveButton.Click += new System.EventHandler(this.OnApproveClick);
            // 
            // lifePhotoBox
            // 
            this.lifePhotoBox.BackColor = System.Drawing.Color.Transparent;
            this.lifePhotoBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.lifePhotoBox.Location = new System.Drawing.Point(287, 412);
            this.lifePhotoBox.Name = StringTable.GetString(43428);
            this.lifePhotoBox.Size = new System.Drawing.Size(250, 150);
            this.lifePhotoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.lifePhotoBox.TabIndex = 18;
            this.lifePhotoBox.TabStop = false;
            this.lifePhotoBox.Click += new System.EventHandler(this.OnPhotoClick);
            // 
            // holdCertPhotoBox
            // 
            this.holdCertPhotoBox.BackColor = System.Drawing.Color.Transparent;
            this.holdCertPhotoBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.holdCertPhotoBox.Location = new System.Drawing.Point(24, 412);
            this.holdCertPhotoBox.Name = StringTable.GetString(43404);
            this.holdCertPhotoBox.Size = new System.Drawing.Size(250, 150);
            this.holdCertPhotoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.holdCertPhotoBox.TabIndex = 17;
            this.holdCertPhotoBox.TabStop = false;
            this.holdCertPhotoBox.Click += new System.EventHandler(this.OnPhotoClick);
            // 
            // certReversePhotoBox
            // 
            this.certReversePhotoBox.BackColor = System.Drawing.Color.Transparent;
            this.certReversePhotoBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.certReversePhotoBox.Location = new System.Drawing.Point(287, 228);
            this.certReversePhotoBox.Name = StringTable.GetString(43384);
            this.certReversePhotoBox.Size = new System.Drawing.Size(250, 150);
            this.certReversePhotoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.certReversePhotoBox.TabIndex = 19;
            this.certReversePhotoBox.TabStop = false;
            this.certReversePhotoBox.Click += new System.EventHandler(this.OnPhotoClick);
            // 
            // certPositivePhotoBox
            // 
            this.certPositivePhotoBox.BackColor = System.Drawing.Color.Transparent;
            this.certPositivePhotoBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.certPositivePhotoBox.Location = new System.Drawing.Point(24, 228);
            this.certPositivePhotoBox.Name = StringTable.GetString(43364);
            this.certPositivePhotoBox.Size = new System.Drawing.Size(250, 150);
            this.certPositivePhotoBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.certPositivePhotoBox.TabIndex = 16;
            this.certPositivePhotoBox.TabStop = false;
            this.certPositivePhotoBox.Click += new System.EventHandler(this.OnPhotoClick);
            // 
            // genderComboBox
            // 
            this.genderComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.genderComboBox.Enabled = false;
            this.genderComboBox.FormattingEnabled = true;
            this.genderComboBox.Items.AddRange(new object[] {
            StringTable.GetString(21498),
            StringTable.GetString(21504)});
            this.genderComboBox.Location = new System.Drawing.Point(314, 55);
            this.genderComboBox.Name = StringTable.GetString(21510);
            this.genderComboBox.Size = new System.Drawing.Size(97, 22);
            this.genderComboBox.TabIndex = 15;
            this.genderComboBox.WaterText = "";
            // 
            // phoneTextBox
            // 
            this.phoneTextBox.BackColor = System.Drawing.Color.Transparent;
            this.phoneTextBox.Icon = null;
            this.phoneTextBox.IconIsButton = false;
            this.phoneTextBox.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.phoneTextBox.Location = new System.Drawing.Point(108, 93);
            this.phoneTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.phoneTextBox.MinimumSize = new System.Drawing.Size(28, 28);
            this.phoneTextBox.MouseBack = null;
            this.phoneTextBox.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.phoneTextBox.Name = StringTable.GetString(43274);
            this.phoneTextBox.NormlBack = null;
            this.phoneTextBox.Padding = new System.Windows.Forms.Padding(5);
            this.phoneTextBox.Size = new System.Drawing.Size(303, 28);
            this.phoneTextBox.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.phoneTextBox.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.phoneTextBox.SkinTxt.Font = new System.Drawing.Font(StringTable.GetString(1276), 9.75F);
            this.phoneTextBox.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.phoneTextBox.SkinTxt.Name = StringTable.GetString(7378);
            this.phoneTextBox.SkinTxt.ReadOnly = true;
            this.phoneTextBox.SkinTxt.Size = new System.Drawing.Size(293, 18);
            this.phoneTextBox.SkinTxt.TabIndex = 0;
            this.phoneTextBox.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.phoneTextBox.SkinTxt.WaterText = StringTable.GetString(43292);
            this.phoneTextBox.TabIndex = 14;
            // 
            // addressTextBox
            // 
            this.addressTextBox.BackColor = System.Drawing.Color.Transparent;
            this.addressTextBox.Icon = null;
            this.addressTextBox.IconIsButton = false;
            this.addressTextBox.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.addressTextBox.Location = new System.Drawing.Point(108, 168);
            this.addressTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.addressTextBox.MinimumSize = new System.Drawing.Size(28, 28);
            this.addressTextBox.MouseBack = null;
            this.addressTextBox.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.addressTextBox.Name = StringTable.GetString(43324);
            this.addressTextBox.NormlBack = null;
            this.addressTextBox.Padding = new System.Windows.Forms.Padding(5);
            this.addressTextBox.Size = new System.Drawing.Size(303, 28);
            this.addressTextBox.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.addressTextBox.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addressTextBox.SkinTxt.Font = new System.Drawing.Font(StringTable.GetString(1276), 9.75F);
            this.addressTextBox.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.addressTextBox.SkinTxt.Name = StringTable.GetString(7378);
            this.addressTextBox.SkinTxt.ReadOnly = true;
            this.addressTextBox.SkinTxt.Size = new System.Drawing.Size(293, 18);
            this.addressTextBox.SkinTxt.TabIndex = 0;
            this.addressTextBox.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.addressTextBox.SkinTxt.WaterText = StringTable.GetString(43242);
            this.addressTextBox.TabIndex = 13;
            // 
            // certIdTextBox
            // 
            this.certIdTextBox.BackColor = System.Drawing.Color.Transparent;
            this.certIdTextBox.Icon = null;
            this.certIdTextBox.IconIsButton = false;
            this.certIdTextBox.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.certIdTextBox.Location = new System.Drawing.Point(108, 129);
            this.certIdTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.certIdTextBox.MinimumSize = new System.Drawing.Size(28, 28);
            this.certIdTextBox.MouseBack = null;
            this.certIdTextBox.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.certIdTextBox.Name = StringTable.GetString(43224);
            this.certIdTextBox.NormlBack = null;
            this.certIdTextBox.Padding = new System.Windows.Forms.Padding(5);
            this.certIdTextBox.Size = new System.Drawing.Size(303, 28);
            this.certIdTextBox.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.certIdTextBox.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.certIdTextBox.SkinTxt.Font = new System.Drawing.Font(StringTable.GetString(1276), 9.75F);
            this.certIdTextBox.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.certIdTextBox.SkinTxt.Name = StringTable.GetString(7378);
            this.certIdTextBox.SkinTxt.ReadOnly = true;
            this.certIdTextBox.SkinTxt.Size = new System.Drawing.Size(293, 18);
            this.certIdTextBox.SkinTxt.TabIndex = 0;
            this.certIdTextBox.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.certIdTextBox.SkinTxt.WaterText = StringTable.GetString(43242);
            this.certIdTextBox.TabIndex = 12;
            // 
            // nameTextBox
            // 
            this.nameTextBox.BackColor = System.Drawing.Color.Transparent;
            this.nameTextBox.Icon = null;
            this.nameTextBox.IconIsButton = false;
            this.nameTextBox.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.nameTextBox.Location = new System.Drawing.Point(108, 51);
            this.nameTextBox.Margin = new System.Windows.Forms.Padding(0);
            this.nameTextBox.MinimumSize = new System.Drawing.Size(28, 28);
            this.nameTextBox.MouseBack = null;
            this.nameTextBox.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.nameTextBox.Name = StringTable.GetString(40866);
            this.nameTextBox.NormlBack = null;
            this.nameTextBox.Padding = new System.Windows.Forms.Padding(5);
            this.nameTextBox.Size = new System.Drawing.Size(133, 28);
            this.nameTextBox.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.nameTextBox.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nameTextBox.SkinTxt.Font = new System.Drawing.Font(StringTable.GetString(1276), 9.75F);
            this.nameTextBox.SkinTxt.Location = new System.Drawing.Point(5, 5);
            this.nameTextBox.SkinTxt.Name = StringTable.GetString(7378);
            this.nameTextBox.SkinTxt.ReadOnly = true;
            this.nameTextBox.SkinTxt.Size = new System.Drawing.Size(123, 18);
            this.nameTextBox.SkinTxt.TabIndex = 0;
            this.nameTextBox.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.nameTextBox.SkinTxt.WaterText = StringTable.GetString(43194);
            this.nameTextBox.TabIndex = 11;
            // 
            // phoneLabel
            // 
            this.phoneLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.phoneLabel.AutoSize = true;
            this.phoneLabel.BackColor = System.Drawing.Color.Transparent;
            this.phoneLabel.BorderColor = System.Drawing.Color.White;
            this.phoneLabel.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.phoneLabel.Location = new System.Drawing.Point(25, 93);
            this.phoneLabel.Name = StringTable.GetString(7208);
            this.phoneLabel.Size = new System.Drawing.Size(68, 17);
            this.phoneLabel.TabIndex = 9;
            this.phoneLabel.Text = StringTable.GetString(43260);
            // 
            // addressLabel
            // 
            this.addressLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.addressLabel.AutoSize = true;
            this.addressLabel.BackColor = System.Drawing.Color.Transparent;
            this.addressLabel.BorderColor = System.Drawing.Color.White;
            this.addressLabel.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.addressLabel.Location = new System.Drawing.Point(25, 172);
            this.addressLabel.Name = StringTable.GetString(21418);
            this.addressLabel.Size = new System.Drawing.Size(68, 17);
            this.addressLabel.TabIndex = 8;
            this.addressLabel.Text = StringTable.GetString(43310);
            // 
            // certIdLabel
            // 
            this.certIdLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.certIdLabel.AutoSize = true;
            this.certIdLabel.BackColor = System.Drawing.Color.Transparent;
            this.certIdLabel.BorderColor = System.Drawing.Color.White;
            this.certIdLabel.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.certIdLabel.Location = new System.Drawing.Point(13, 133);
            this.certIdLabel.Name = StringTable.GetString(1060);
            this.certIdLabel.Size = new System.Drawing.Size(80, 17);
            this.certIdLabel.TabIndex = 7;
            this.certIdLabel.Text = StringTable.GetString(43208);
            // 
            // genderLabel
            // 
            this.genderLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.genderLabel.AutoSize = true;
            this.genderLabel.BackColor = System.Drawing.Color.Transparent;
            this.genderLabel.BorderColor = System.Drawing.Color.White;
            this.genderLabel.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.genderLabel.Location = new System.Drawing.Point(264, 55);
            this.genderLabel.Name = StringTable.GetString(6624);
            this.genderLabel.Size = new System.Drawing.Size(44, 17);
            this.genderLabel.TabIndex = 10;
            this.genderLabel.Text = StringTable.GetString(21548);
            // 
            // nameLabel
            // 
            this.nameLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.nameLabel.AutoSize = true;
            this.nameLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameLabel.BorderColor = System.Drawing.Color.White;
            this.nameLabel.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.nameLabel.Location = new System.Drawing.Point(49, 55);
            this.nameLabel.Name = StringTable.GetString(1026);
            this.nameLabel.Size = new System.Drawing.Size(44, 17);
            this.nameLabel.TabIndex = 6;
            this.nameLabel.Text = StringTable.GetString(26732);
            // 
            // lockButton
            // 
            this.lockButton.BackColor = System.Drawing.Color.Transparent;
            this.lockButton.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.lockButton.DownBack = null;
            this.lockButton.Enabled = false;
            this.lockButton.Location = new System.Drawing.Point(243, 584);
            this.lockButton.MouseBack = null;
            this.lockButton.Name = StringTable.GetString(46314);
            this.lockButton.NormlBack = null;
            this.lockButton.Size = new System.Drawing.Size(75, 29);
            this.lockButton.TabIndex = 25;
            this.lockButton.Text = StringTable.GetString(46334);
            this.lockButton.UseVisualStyleBackColor = false;
            this.lockButton.Click += new System.EventHandler(this.OnLockClick);
            // 
            // certPositiveLabel
            // 
            this.certPositiveLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.certPositiveLabel.AutoSize = true;
            this.certPositiveLabel.BackColor = System.Drawing.Color.Transparent;
            this.certPositiveLabel.BorderColor = System.Drawing.Color.White;
            this.certPositiveLabel.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.certPositiveLabel.Location = new System.Drawing.Point(28, 209);
            this.certPositiveLabel.Name = StringTable.GetString(21524);
            this.certPositiveLabel.Size = new System.Drawing.Size(104, 17);
            this.certPositiveLabel.TabIndex = 26;
            this.certPositiveLabel.Text = StringTable.GetString(46342);
            // 
            // certReverseLabel
            // 
            this.certReverseLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.certReverseLabel.AutoSize = true;
            this.certReverseLabel.BackColor = System.Drawing.Color.Transparent;
            this.certReverseLabel.BorderColor = System.Drawing.Color.White;
            this.certReverseLabel.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.certReverseLabel.Location = new System.Drawing.Point(284, 209);
            this.certReverseLabel.Name = StringTable.GetString(21558);
            this.certReverseLabel.Size = new System.Drawing.Size(104, 17);
            this.certReverseLabel.TabIndex = 26;
            this.certReverseLabel.Text = StringTable.GetString(46362);
            // 
            // holdCertPhotoLabel
            // 
            this.holdCertPhotoLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.holdCertPhotoLabel.AutoSize = true;
            this.holdCertPhotoLabel.BackColor = System.Drawing.Color.Transparent;
            this.holdCertPhotoLabel.BorderColor = System.Drawing.Color.White;
            this.holdCertPhotoLabel.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.holdCertPhotoLabel.Location = new System.Drawing.Point(25, 392);
            this.holdCertPhotoLabel.Name = StringTable.GetString(14842);
            this.holdCertPhotoLabel.Size = new System.Drawing.Size(80, 17);
            this.holdCertPhotoLabel.TabIndex = 26;
            this.holdCertPhotoLabel.Text = StringTable.GetString(46382);
            // 
            // lifePhotoLabel
            // 
            this.lifePhotoLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lifePhotoLabel.AutoSize = true;
            this.lifePhotoLabel.BackColor = System.Drawing.Color.Transparent;
            this.lifePhotoLabel.BorderColor = System.Drawing.Color.White;
            this.lifePhotoLabel.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lifePhotoLabel.Location = new System.Drawing.Point(284, 392);
            this.lifePhotoLabel.Name = StringTable.GetString(20734);
            this.lifePhotoLabel.Size = new System.Drawing.Size(68, 17);
            this.lifePhotoLabel.TabIndex = 26;
            this.lifePhotoLabel.Text = StringTable.GetString(46398);
            // 
            // statusLabel
            // 
            this.statusLabel.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.statusLabel.AutoSize = true;
            this.statusLabel.BackColor = System.Drawing.Color.Transparent;
            this.statusLabel.BorderColor = System.Drawing.Color.White;
            this.statusLabel.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.statusLabel.ForeColor = System.Drawing.Color.Red;
            this.statusLabel.Location = new System.Drawing.Point(21, 584);
            this.statusLabel.Name = StringTable.GetString(35638);
            this.statusLabel.Size = new System.Drawing.Size(0, 17);
            this.statusLabel.TabIndex = 8;
            // 
            // CertVerifyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 632);
            this.Controls.Add(this.certReverseLabel);
            this.Controls.Add(this.lifePhotoLabel);
            this.Controls.Add(this.holdCertPhotoLabel);
            this.Controls.Add(this.certPositiveLabel);
            this.Controls.Add(this.lockButton);
            this.Controls.Add(this.failButton);
            this.Controls.Add(this.approveButton);
            this.Controls.Add(this.lifePhotoBox);
            this.Controls.Add(this.holdCertPhotoBox);
            this.Controls.Add(this.certReversePhotoBox);
            this.Controls.Add(this.certPositivePhotoBox);
            this.Controls.Add(this.genderComboBox);
            this.Controls.Add(this.phoneTextBox);
            this.Controls.Add(this.addressTextBox);
            this.Controls.Add(this.certIdTextBox);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.phoneLabel);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.addressLabel);
            this.Controls.Add(this.certIdLabel);
            this.Controls.Add(this.genderLabel);
            this.Controls.Add(this.nameLabel);
            this.Name = StringTable.GetString(46412);
            this.Text = StringTable.GetString(46442);
            ((System.ComponentModel.ISupportInitialize)(this.lifePhotoBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.holdCertPhotoBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.certReversePhotoBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.certPositivePhotoBox)).EndInit();
            this.phoneTextBox.ResumeLayout(false);
            this.phoneTextBox.PerformLayout();
            this.addressTextBox.ResumeLayout(false);
            this.addressTextBox.PerformLayout();
            this.certIdTextBox.ResumeLayout(false);
            this.certIdTextBox.PerformLayout();
            this.nameTextBox.ResumeLayout(false);
            this.nameTextBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
