using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;
using ESBasic.Widget;
using ESPlus.Rapid;
using ZenroNex.Controls;
using SOLTADEX.Passive;
using SOLTADEX.Passive.Audio;
using SOLTADEX.Passive.Video;
using Resources3;

namespace VideoCallClient
{
    /// <summary>
    /// One-to-one call window: remote video with a local preview, audio level meters, link quality
    /// and a call timer. Raises HungUp when it closes.
    /// </summary>
    internal class VideoCallForm : Forms2.SkinFormBase
    {
        private VeldeLia.HungUpCauseType hungUpCause;
        private bool needNotifyHungUp;
        private IMultimediaManager multimediaManager;
        private IRapidPassiveEngine rapidPassiveEngine;
        private bool skipAutoConnect;
        private ESBasic.Threading.Timers.CallbackTimer<Size> callbackTimer;
        /// <summary>
        /// Raised from FormClosing with the cause of the close.
        /// </summary>
        public event ESBasic.CbGeneric<VeldeLia.HungUpCauseType> HungUp;
        private string previewOwnerID;
        private string destUserID;
        private IContainer components;
        private SkinPanel pnlVideo;
        private DynamicCameraConnector dynamicCameraConnector;
        private MicrophoneConnector microphoneConnector;
        private SkinPanel pnlSelfVideo;
        private CameraConnector cameraConnector;
        private ImageList imageList1;
        private SkinCheckBox chkCamera;
        private SkinCheckBox chkMicrophone;
        private SkinCheckBox chkSpeaker;
        private SkinCheckBox chkSelfVideo;
        private SkinPanel pnlToolbar;
        private SkinLabel lblStatus;
        private SkinButton btnHangUp;
        private ToolTip toolTip1;
        private PictureBox pbCameraClosed;
        private PictureBox pbMicrophoneClosed;
        private ChannelQualityDisplayer channelQualityDisplayer;
        private TimerLabel timerLabel;
        private SkinCheckBox chkHighResolution;
        private Label lblVideoQuality;
        private SkinCheckBox chkAutoQuality;
        private SkinComboBox cbQuality;
        private DecibelDisplayer remoteDecibelDisplayer;
        private DecibelDisplayer localDecibelDisplayer;
        private SkinLabel lblConnectResult;

        /// <summary>
        /// A call with destUserID; the small preview shows currentUserID's own camera. With
        /// skipAutoConnect the devices are connected later through ConnectDevices.
        /// </summary>
        public VideoCallForm(string currentUserID, string destUserID, string destUserName, bool skipAutoConnect)
        {
            this.previewOwnerID = currentUserID;
            this.destUserID = destUserID;
            this.skipAutoConnect = skipAutoConnect;
            this.needNotifyHungUp = true;
            this.callbackTimer = new ESBasic.Threading.Timers.CallbackTimer<Size>();
            this.InitializeComponent();
            this.Text = this.Text + " " + destUserName;
        }

        public void AddHungUpHandler(ESBasic.CbGeneric<VeldeLia.HungUpCauseType> handler)
        {
            this.HungUp += handler;
        }

        private void ShowVideoQuality()
        {
            this.lblVideoQuality.Text = this.dynamicCameraConnector.GetVideoQuality().ToString();
        }

        public void Setup(IRapidPassiveEngine engine, IMultimediaManager manager)
        {
            this.rapidPassiveEngine = engine;
            this.multimediaManager = manager;
            this.multimediaManager.CameraEncodeQuality = 6;

            this.multimediaManager.AudioCaptured += new ESBasic.CbGeneric<byte[]>(multimediaManager_AudioCaptured);
            this.microphoneConnector.AudioDataReceived += new ESBasic.CbGeneric<byte[]>(microphoneConnector_AudioDataReceived);

            this.microphoneConnector.Disconnected += new ESBasic.CbGeneric<ConnectorDisconnectedType>(microphoneConnector_Disconnected);
            this.cameraConnector.Disconnected += new ESBasic.CbGeneric<ConnectorDisconnectedType>(cameraConnector_Disconnected);

            // Setting Checked can raise CheckedChanged, which writes the same value back to the
            // manager.
            this.chkCamera.Checked = this.multimediaManager.OutputVideo;
            this.chkMicrophone.Checked = this.multimediaManager.OutputAudio;

            // When auto-connect is skipped, the caller must call ConnectDevices itself.
            if (!this.skipAutoConnect)
            {
                this.ConnectDevices();
            }

            this.channelQualityDisplayer.Initialize(this.destUserID);
            this.callbackTimer.DetectSpanInSecs = 1;
            this.callbackTimer.Start();
        }

        #region Callback

        void cameraConnector_Disconnected(ConnectorDisconnectedType obj)
        {
            // A GuestActiveDisconnect is ignored before any thread switch. Only other kinds can
            // end the call.
            if (obj == ConnectorDisconnectedType.GuestActiveDisconnect)
            {
                return;
            }

            // Connector events may arrive off the UI thread. BeginInvoke re-enters on the UI
            // thread without blocking the caller.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ESBasic.CbGeneric<ConnectorDisconnectedType>(cameraConnector_Disconnected), new object[] { obj });
                return;
            }

            this.CheckConnection();
        }

        void microphoneConnector_Disconnected(ConnectorDisconnectedType obj)
        {
            if (obj == ConnectorDisconnectedType.GuestActiveDisconnect)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ESBasic.CbGeneric<ConnectorDisconnectedType>(microphoneConnector_Disconnected), new object[] { obj });
                return;
            }

            this.remoteDecibelDisplayer.Error = true;
            this.CheckConnection();
        }

        private void CheckConnection()
        {
            // The call ends only when both remote video and remote audio are down. One link alone
            // keeps the window open.
            if (this.dynamicCameraConnector.Connected || this.microphoneConnector.Connected)
            {
                return;
            }

            // Set before Close so FormClosing reports this cause. Other closes keep the current
            // value, Unknown by default.
            this.hungUpCause = VeldeLia.HungUpCauseType.ConnectorDisconnected;
            this.Close();
        }

        void microphoneConnector_AudioDataReceived(byte[] obj)
        {
            this.remoteDecibelDisplayer.DisplayAudioData(obj);
        }

        void multimediaManager_AudioCaptured(byte[] obj)
        {
            this.localDecibelDisplayer.DisplayAudioData(obj);
        }

        private void Control_MouseEnter(object sender, EventArgs e)
        {
            this.Focus();
        }

        #endregion

        #region Actions

        public void ConnectDevices()
        {
            try
            {
                this.lblStatus.Text = StringTable.GetString(282);
                // The remote viewer must be set before its connection starts.
                this.dynamicCameraConnector.SetViewer(this.pnlVideo);
                // The small preview connects to previewOwnerID. Remote video and audio both use
                // destUserID.
                this.cameraConnector.BeginConnect(this.previewOwnerID);
                this.dynamicCameraConnector.BeginConnect(this.destUserID);
                this.microphoneConnector.BeginConnect(this.destUserID);
                this.localDecibelDisplayer.Working = true;
                this.remoteDecibelDisplayer.Working = true;
            }
            catch (Exception)
            {
            }
        }

        public void ResetDevices()
        {
            this.multimediaManager.DisconnectGuest(this.destUserID, SOLTADEX.MultimediaDeviceType.Camera, false);
            this.multimediaManager.DisconnectGuest(this.destUserID, SOLTADEX.MultimediaDeviceType.Microphone, false);
            this.Visible = false;
            // Cleared before Close, so FormClosing does not raise HungUp for this teardown.
            this.needNotifyHungUp = false;
            this.Close();
        }

        #endregion

        private void VideoCallForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Null means Setup never ran. Nothing is released and HungUp is not raised.
                if (this.multimediaManager == null)
                {
                    return;
                }

                this.multimediaManager.AudioCaptured -= new ESBasic.CbGeneric<byte[]>(multimediaManager_AudioCaptured);
                this.localDecibelDisplayer.Working = false;
                this.remoteDecibelDisplayer.Working = false;
                this.callbackTimer.Stop();
                this.cameraConnector.Disconnect();
                this.dynamicCameraConnector.Disconnect();
                this.microphoneConnector.Disconnect();
                this.timerLabel.Stop();

                // Raised last, after every connector is released, and only when notification is
                // enabled and someone subscribed.
                if (this.needNotifyHungUp && this.HungUp != null)
                {
                    this.HungUp(this.hungUpCause);
                }
            }
            catch (Exception)
            {
            }
        }

        private void dynamicCameraConnector_ConnectEnded(ConnectResult obj)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ESBasic.CbGeneric<ConnectResult>(dynamicCameraConnector_ConnectEnded), new object[] { obj });
                return;
            }

            try
            {
                // The toolbar and call timer appear whether or not the video connection succeeded.
                this.pnlToolbar.Visible = true;
                this.lblStatus.Visible = false;
                this.timerLabel.Start();

                // On failure the result name replaces the video, and resolution switching is
                // hidden.
                if (obj != ConnectResult.Succeed)
                {
                    this.chkHighResolution.Visible = false;
                    this.lblConnectResult.Text = obj.ToString();
                    this.lblConnectResult.Visible = true;
                    return;
                }

                this.chkHighResolution.Visible = true;
                this.lblVideoQuality.Visible = true;

                Size size = this.dynamicCameraConnector.VideoSize;
                // Width plus height is compared with the two preset sizes, and the nearer one
                // decides the check box. A tie leaves it unchecked.
                int value = size.Width + this.dynamicCameraConnector.VideoSize.Height;
                int commonDistance = Math.Abs(value - VeldeLia.GlobalConsts.CommonQualityVideo);
                int highDistance = Math.Abs(value - VeldeLia.GlobalConsts.HighQualityVideo);
                // If this changes the check state, CheckedChanged fires and asks the owner for the
                // matching size.
                this.chkHighResolution.CheckState = (highDistance < commonDistance ? CheckState.Checked : CheckState.Unchecked);
            }
            catch (Exception ee)
            {
                ClientCore.ClientState.GetLogger().Log(ee, StringTable.GetString(8876), ESBasic.Loggers.ErrorLevel.Standard);
            }
        }

        private void microphoneConnector_ConnectEnded(ConnectResult obj)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ESBasic.CbGeneric<ConnectResult>(microphoneConnector_ConnectEnded), new object[] { obj });
                return;
            }

            // A failed audio connection stops the remote level meter and marks it in error.
            if (obj != ConnectResult.Succeed)
            {
                this.remoteDecibelDisplayer.Working = false;
                this.remoteDecibelDisplayer.Error = true;
            }
        }

        private void chkCamera_CheckedChanged(object sender, EventArgs e)
        {
            this.multimediaManager.OutputVideo = this.chkCamera.Checked;
        }

        private void chkMicrophone_CheckedChanged(object sender, EventArgs e)
        {
            this.multimediaManager.OutputAudio = this.chkMicrophone.Checked;
            // The local level meter follows the microphone switch.
            this.localDecibelDisplayer.Working = this.chkMicrophone.Checked;
        }

        private void chkSpeaker_CheckedChanged(object sender, EventArgs e)
        {
            // The speaker box mutes incoming audio only. The designer sets
            // SpringReceivedEventWhenMute, so the remote meter keeps moving.
            this.microphoneConnector.Mute = !this.chkSpeaker.Checked;
        }

        private void chkSelfVideo_CheckedChanged(object sender, EventArgs e)
        {
            this.pnlSelfVideo.Visible = this.chkSelfVideo.Checked;
        }

        private void btnHangUp_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dynamicCameraConnector_OwnerOutputChanged()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ESBasic.CbGeneric(this.dynamicCameraConnector_OwnerOutputChanged));
                return;
            }

            // When the owner stops sending video, the closed-camera icon replaces the quality
            // label.
            this.pbCameraClosed.Visible = !this.dynamicCameraConnector.OwnerOutput;
            this.lblVideoQuality.Visible = this.dynamicCameraConnector.OwnerOutput;
        }

        private void microphoneConnector_OwnerOutputChanged()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ESBasic.CbGeneric(this.microphoneConnector_OwnerOutputChanged));
                return;
            }

            this.pbMicrophoneClosed.Visible = !this.microphoneConnector.OwnerOutput;
        }

        private void chkHighResolution_CheckedChanged(object sender, EventArgs e)
        {
            // Queues a later call to the same handler, so the wait cursor is cleared even if no
            // size-change event arrives.
            this.callbackTimer.AddCallback(10, new ESBasic.CbGeneric<Size>(this.dynamicCameraConnector_OwnerCameraVideoSizeChanged), new Size(0, 0));
            this.Cursor = Cursors.WaitCursor;

            int value = this.chkHighResolution.Checked ? VeldeLia.GlobalConsts.HighQualityVideo : VeldeLia.GlobalConsts.CommonQualityVideo;
            this.dynamicCameraConnector.ChangeOwnerCameraVideoSize(value);
        }

        private void dynamicCameraConnector_OwnerCameraVideoSizeChanged(Size size)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ESBasic.CbGeneric<Size>(this.dynamicCameraConnector_OwnerCameraVideoSizeChanged), new object[] { size });
                return;
            }

            this.Cursor = Cursors.Default;
        }

        private void chkAutoQuality_CheckedChanged(object sender, EventArgs e)
        {
            this.dynamicCameraConnector.ChangeOwnerAutoAdjustCameraEncodeQuality(this.chkAutoQuality.Checked);

            if (!this.chkAutoQuality.Checked)
            {
                int quality = this.dynamicCameraConnector.GetVideoQuality();
                // Maps encode quality back to a list index, the inverse of quality = index * 5 +
                // 2, clamped to 0..3. Quality 12 gives 2, and 25 gives 4, clamped to 3.
                int index = (quality - 2) / 5;
                if (index < 0)
                {
                    index = 0;
                }

                if (index > 3)
                {
                    index = 3;
                }

                // With auto quality already off, this raises SelectedIndexChanged, which sends the
                // rounded value back. Quality 10 gives index 1, which is sent as 7.
                this.cbQuality.SelectedIndex = index;
            }

            // The quality list shows only in manual mode.
            this.cbQuality.Visible = !this.chkAutoQuality.Checked;
        }

        private void cbQuality_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In auto mode the encoder chooses quality, so list changes are not sent.
            if (this.chkAutoQuality.Checked)
            {
                return;
            }

            // The four entries map to qualities 2, 7, 12 and 17.
            int quality = this.cbQuality.SelectedIndex * 5 + 2;
            this.dynamicCameraConnector.ChangeOwnerCameraEncodeQuality(quality);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoCallForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnHangUp = new CCWin.SkinControl.SkinButton();
            this.pbMicrophoneClosed = new System.Windows.Forms.PictureBox();
            this.pbCameraClosed = new System.Windows.Forms.PictureBox();
            this.chkHighResolution = new CCWin.SkinControl.SkinCheckBox();
            this.chkAutoQuality = new CCWin.SkinControl.SkinCheckBox();
            this.cbQuality = new CCWin.SkinControl.SkinComboBox();
            this.lblStatus = new CCWin.SkinControl.SkinLabel();
            this.pnlToolbar = new CCWin.SkinControl.SkinPanel();
            this.remoteDecibelDisplayer = new ZenroNex.Controls.DecibelDisplayer();
            this.localDecibelDisplayer = new ZenroNex.Controls.DecibelDisplayer();
            this.chkCamera = new CCWin.SkinControl.SkinCheckBox();
            this.chkSelfVideo = new CCWin.SkinControl.SkinCheckBox();
            this.timerLabel = new ESBasic.Widget.TimerLabel();
            this.channelQualityDisplayer = new SOLTADEX.Passive.Audio.ChannelQualityDisplayer();
            this.chkMicrophone = new CCWin.SkinControl.SkinCheckBox();
            this.chkSpeaker = new CCWin.SkinControl.SkinCheckBox();
            this.pnlVideo = new CCWin.SkinControl.SkinPanel();
            this.lblConnectResult = new CCWin.SkinControl.SkinLabel();
            this.lblVideoQuality = new System.Windows.Forms.Label();
            this.pnlSelfVideo = new CCWin.SkinControl.SkinPanel();
            this.cameraConnector = new SOLTADEX.Passive.Video.CameraConnector();
            this.dynamicCameraConnector = new SOLTADEX.Passive.Video.DynamicCameraConnector(this.components);
            this.microphoneConnector = new SOLTADEX.Passive.Audio.MicrophoneConnector(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbMicrophoneClosed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCameraClosed)).BeginInit();
            this.pnlToolbar.SuspendLayout();
            this.pnlVideo.SuspendLayout();
            this.pnlSelfVideo.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringTable.GetString(8952))));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // The six pictures are lost: blank placeholders stand for them.
            while (this.imageList1.Images.Count < 6) this.imageList1.Images.Add(new Bitmap(16, 16));
            this.imageList1.Images.SetKeyName(0, StringTable.GetString(9000));
            this.imageList1.Images.SetKeyName(1, StringTable.GetString(9046));
            this.imageList1.Images.SetKeyName(2, StringTable.GetString(9094));
            this.imageList1.Images.SetKeyName(3, StringTable.GetString(9138));
            this.imageList1.Images.SetKeyName(4, StringTable.GetString(9210));
            this.imageList1.Images.SetKeyName(5, StringTable.GetString(9244));
            // 
            // btnHangUp
            // 
            this.btnHangUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHangUp.BackColor = System.Drawing.Color.Transparent;
            this.btnHangUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnHangUp.BackRectangle = new System.Drawing.Rectangle(4, 4, 4, 4);
            this.btnHangUp.BaseColor = System.Drawing.Color.FromArgb(97, 159, 215);
            this.btnHangUp.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnHangUp.DownBack = VeldeLia.Properties.Resources.Bitmap29;
            this.btnHangUp.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnHangUp.Image = VeldeLia.Properties.Resources.BitmapResource21();
            this.btnHangUp.ImageSize = new System.Drawing.Size(23, 20);
            this.btnHangUp.Location = new System.Drawing.Point(430, 379);
            this.btnHangUp.Margin = new System.Windows.Forms.Padding(0);
            this.btnHangUp.MouseBack = VeldeLia.Properties.Resources.Bitmap30;
            this.btnHangUp.Name = StringTable.GetString(9290);
            this.btnHangUp.NormlBack = null;
            this.btnHangUp.Palace = true;
            this.btnHangUp.Size = new System.Drawing.Size(29, 23);
            this.btnHangUp.TabIndex = 129;
            this.btnHangUp.Tag = StringTable.GetString(9326);
            this.toolTip1.SetToolTip(this.btnHangUp, StringTable.GetString(880));
            this.btnHangUp.UseVisualStyleBackColor = false;
            this.btnHangUp.Click += new System.EventHandler(this.btnHangUp_Click);
            this.btnHangUp.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // pbMicrophoneClosed
            // 
            this.pbMicrophoneClosed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(9332))));
            this.pbMicrophoneClosed.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbMicrophoneClosed.Location = new System.Drawing.Point(3, 3);
            this.pbMicrophoneClosed.Name = StringTable.GetString(9402);
            this.pbMicrophoneClosed.Size = new System.Drawing.Size(32, 32);
            this.pbMicrophoneClosed.TabIndex = 1;
            this.pbMicrophoneClosed.TabStop = false;
            this.toolTip1.SetToolTip(this.pbMicrophoneClosed, StringTable.GetString(9440));
            this.pbMicrophoneClosed.Visible = false;
            this.pbMicrophoneClosed.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // pbCameraClosed
            // 
            this.pbCameraClosed.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbCameraClosed.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(9460))));
            this.pbCameraClosed.Location = new System.Drawing.Point(195, 149);
            this.pbCameraClosed.Name = StringTable.GetString(9516);
            this.pbCameraClosed.Size = new System.Drawing.Size(32, 32);
            this.pbCameraClosed.TabIndex = 1;
            this.pbCameraClosed.TabStop = false;
            this.toolTip1.SetToolTip(this.pbCameraClosed, StringTable.GetString(9560));
            this.pbCameraClosed.Visible = false;
            this.pbCameraClosed.MouseEnter += new System.EventHandler(this.Control_MouseEnter);
            // 
            // chkHighResolution
            // 
            this.chkHighResolution.AutoSize = true;
            this.chkHighResolution.BackColor = System.Drawing.Color.Transparent;
            this.chkHighResolution.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chkHighResolution.DownBack = null;
            this.chkHighResolution.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkHighResolution.Location = new System.Drawing.Point(174, 23);
            this.chkHighResolution.MouseBack = null;
            this.chkHighResolution.Name = StringTable.GetString(9580);
            this.chkHighResolution.NormlBack = null;
            this.chkHighResolution.SelectedDownBack = null;
            this.chkHighResolution.SelectedMouseBack = null;
            this.chkHighResolution.SelectedNormlBack = null;
            this.chkHighResolution.Size = new System.Drawing.Size(75, 21);
            this.chkHighResolution.TabIndex = 8;
            this.chkHighResolution.Text = StringTable.GetString(9620);
            this.toolTip1.SetToolTip(this.chkHighResolution, StringTable.GetString(9632));
            this.chkHighResolution.UseVisualStyleBackColor = false;
            this.chkHighResolution.CheckedChanged += new System.EventHandler(this.chkHighResolution_CheckedChanged);
            // 
            // chkAutoQuality
            // 
            this.chkAutoQuality.AutoSize = true;
            this.chkAutoQuality.BackColor = System.Drawing.Color.Transparent;
            this.chkAutoQuality.Checked = true;
            this.chkAutoQuality.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAutoQuality.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chkAutoQuality.DownBack = null;
            this.chkAutoQuality.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkAutoQuality.Location = new System.Drawing.Point(175, 2);
            this.chkAutoQuality.MouseBack = null;
            this.chkAutoQuality.Name = StringTable.GetString(9664);
            this.chkAutoQuality.NormlBack = null;
            this.chkAutoQuality.SelectedDownBack = null;
            this.chkAutoQuality.SelectedMouseBack = null;
            this.chkAutoQuality.SelectedNormlBack = null;
            this.chkAutoQuality.Size = new System.Drawing.Size(123, 21);
            this.chkAutoQuality.TabIndex = 9;
            this.chkAutoQuality.Text = StringTable.GetString(9726);
            this.toolTip1.SetToolTip(this.chkAutoQuality, StringTable.GetString(9746));
            this.chkAutoQuality.UseVisualStyleBackColor = false;
            this.chkAutoQuality.CheckedChanged += new System.EventHandler(this.chkAutoQuality_CheckedChanged);
            // 
            // cbQuality
            // 
            this.cbQuality.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbQuality.FormattingEnabled = true;
            this.cbQuality.Items.AddRange(new object[] {
            StringTable.GetString(9784),
            StringTable.GetString(9790),
            StringTable.GetString(9796),
            StringTable.GetString(9802)});
            this.cbQuality.Location = new System.Drawing.Point(294, 1);
            this.cbQuality.Name = StringTable.GetString(9808);
            this.cbQuality.Size = new System.Drawing.Size(46, 22);
            this.cbQuality.TabIndex = 5;
            this.toolTip1.SetToolTip(this.cbQuality, StringTable.GetString(9852));
            this.cbQuality.Visible = false;
            this.cbQuality.WaterText = "";
            this.cbQuality.SelectedIndexChanged += new System.EventHandler(this.cbQuality_SelectedIndexChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatus.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.BorderColor = System.Drawing.Color.White;
            this.lblStatus.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStatus.Location = new System.Drawing.Point(182, 9);
            this.lblStatus.Name = StringTable.GetString(9878);
            this.lblStatus.Size = new System.Drawing.Size(149, 17);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = StringTable.GetString(9908);
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlToolbar.BackColor = System.Drawing.Color.Transparent;
            this.pnlToolbar.Controls.Add(this.remoteDecibelDisplayer);
            this.pnlToolbar.Controls.Add(this.localDecibelDisplayer);
            this.pnlToolbar.Controls.Add(this.chkCamera);
            this.pnlToolbar.Controls.Add(this.chkHighResolution);
            this.pnlToolbar.Controls.Add(this.cbQuality);
            this.pnlToolbar.Controls.Add(this.chkSelfVideo);
            this.pnlToolbar.Controls.Add(this.timerLabel);
            this.pnlToolbar.Controls.Add(this.channelQualityDisplayer);
            this.pnlToolbar.Controls.Add(this.chkMicrophone);
            this.pnlToolbar.Controls.Add(this.chkAutoQuality);
            this.pnlToolbar.Controls.Add(this.chkSpeaker);
            this.pnlToolbar.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.pnlToolbar.DownBack = null;
            this.pnlToolbar.Location = new System.Drawing.Point(5, 369);
            this.pnlToolbar.MouseBack = null;
            this.pnlToolbar.Name = StringTable.GetString(9944);
            this.pnlToolbar.NormlBack = null;
            this.pnlToolbar.Size = new System.Drawing.Size(419, 45);
            this.pnlToolbar.TabIndex = 3;
            this.pnlToolbar.Visible = false;
            // 
            // remoteDecibelDisplayer
            // 
            this.remoteDecibelDisplayer.BackColor = System.Drawing.Color.White;
            this.remoteDecibelDisplayer.Location = new System.Drawing.Point(3, 7);
            this.remoteDecibelDisplayer.Name = StringTable.GetString(9976);
            this.remoteDecibelDisplayer.Size = new System.Drawing.Size(20, 10);
            this.remoteDecibelDisplayer.TabIndex = 10;
            this.remoteDecibelDisplayer.ValueVisialbe = false;
            this.remoteDecibelDisplayer.Working = true;
            // 
            // localDecibelDisplayer
            // 
            this.localDecibelDisplayer.BackColor = System.Drawing.Color.White;
            this.localDecibelDisplayer.Location = new System.Drawing.Point(3, 28);
            this.localDecibelDisplayer.Name = StringTable.GetString(10028);
            this.localDecibelDisplayer.Size = new System.Drawing.Size(20, 10);
            this.localDecibelDisplayer.TabIndex = 10;
            this.localDecibelDisplayer.ValueVisialbe = false;
            this.localDecibelDisplayer.Working = true;
            // 
            // chkCamera
            // 
            this.chkCamera.AutoSize = true;
            this.chkCamera.BackColor = System.Drawing.Color.Transparent;
            this.chkCamera.Checked = true;
            this.chkCamera.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCamera.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chkCamera.DownBack = null;
            this.chkCamera.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkCamera.Location = new System.Drawing.Point(94, 23);
            this.chkCamera.MouseBack = null;
            this.chkCamera.Name = StringTable.GetString(10072);
            this.chkCamera.NormlBack = null;
            this.chkCamera.SelectedDownBack = null;
            this.chkCamera.SelectedMouseBack = null;
            this.chkCamera.SelectedNormlBack = null;
            this.chkCamera.Size = new System.Drawing.Size(63, 21);
            this.chkCamera.TabIndex = 2;
            this.chkCamera.Text = StringTable.GetString(10114);
            this.chkCamera.UseVisualStyleBackColor = false;
            this.chkCamera.CheckedChanged += new System.EventHandler(this.chkCamera_CheckedChanged);
            // 
            // chkSelfVideo
            // 
            this.chkSelfVideo.AutoSize = true;
            this.chkSelfVideo.BackColor = System.Drawing.Color.Transparent;
            this.chkSelfVideo.Checked = true;
            this.chkSelfVideo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSelfVideo.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chkSelfVideo.DownBack = null;
            this.chkSelfVideo.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkSelfVideo.Location = new System.Drawing.Point(94, 2);
            this.chkSelfVideo.MouseBack = null;
            this.chkSelfVideo.Name = StringTable.GetString(10124);
            this.chkSelfVideo.NormlBack = null;
            this.chkSelfVideo.SelectedDownBack = null;
            this.chkSelfVideo.SelectedMouseBack = null;
            this.chkSelfVideo.SelectedNormlBack = null;
            this.chkSelfVideo.Size = new System.Drawing.Size(63, 21);
            this.chkSelfVideo.TabIndex = 2;
            this.chkSelfVideo.Text = StringTable.GetString(10158);
            this.chkSelfVideo.UseVisualStyleBackColor = false;
            this.chkSelfVideo.CheckedChanged += new System.EventHandler(this.chkSelfVideo_CheckedChanged);
            // 
            // timerLabel
            // 
            this.timerLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.timerLabel.AutoSize = true;
            this.timerLabel.BackColor = System.Drawing.Color.Transparent;
            this.timerLabel.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.timerLabel.Location = new System.Drawing.Point(376, 25);
            this.timerLabel.Name = StringTable.GetString(256);
            this.timerLabel.Size = new System.Drawing.Size(39, 17);
            this.timerLabel.TabIndex = 7;
            this.timerLabel.Text = StringTable.GetString(10168);
            // 
            // channelQualityDisplayer
            // 
            this.channelQualityDisplayer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.channelQualityDisplayer.BackColor = System.Drawing.Color.Transparent;
            this.channelQualityDisplayer.ColorBadSignal = System.Drawing.Color.Red;
            this.channelQualityDisplayer.ColorNoSignal = System.Drawing.Color.LightGray;
            this.channelQualityDisplayer.ColorSignal = System.Drawing.Color.Green;
            this.channelQualityDisplayer.Location = new System.Drawing.Point(368, 4);
            this.channelQualityDisplayer.Name = StringTable.GetString(974);
            this.channelQualityDisplayer.Size = new System.Drawing.Size(45, 16);
            this.channelQualityDisplayer.TabIndex = 6;
            // 
            // chkMicrophone
            // 
            this.chkMicrophone.AutoSize = true;
            this.chkMicrophone.BackColor = System.Drawing.Color.Transparent;
            this.chkMicrophone.Checked = true;
            this.chkMicrophone.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMicrophone.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chkMicrophone.DownBack = null;
            this.chkMicrophone.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkMicrophone.Location = new System.Drawing.Point(25, 23);
            this.chkMicrophone.MouseBack = null;
            this.chkMicrophone.Name = StringTable.GetString(10182);
            this.chkMicrophone.NormlBack = null;
            this.chkMicrophone.SelectedDownBack = null;
            this.chkMicrophone.SelectedMouseBack = null;
            this.chkMicrophone.SelectedNormlBack = null;
            this.chkMicrophone.Size = new System.Drawing.Size(63, 21);
            this.chkMicrophone.TabIndex = 2;
            this.chkMicrophone.Text = StringTable.GetString(10218);
            this.chkMicrophone.UseVisualStyleBackColor = false;
            this.chkMicrophone.CheckedChanged += new System.EventHandler(this.chkMicrophone_CheckedChanged);
            // 
            // chkSpeaker
            // 
            this.chkSpeaker.AutoSize = true;
            this.chkSpeaker.BackColor = System.Drawing.Color.Transparent;
            this.chkSpeaker.Checked = true;
            this.chkSpeaker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSpeaker.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.chkSpeaker.DownBack = null;
            this.chkSpeaker.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkSpeaker.Location = new System.Drawing.Point(25, 2);
            this.chkSpeaker.MouseBack = null;
            this.chkSpeaker.Name = StringTable.GetString(10228);
            this.chkSpeaker.NormlBack = null;
            this.chkSpeaker.SelectedDownBack = null;
            this.chkSpeaker.SelectedMouseBack = null;
            this.chkSpeaker.SelectedNormlBack = null;
            this.chkSpeaker.Size = new System.Drawing.Size(63, 21);
            this.chkSpeaker.TabIndex = 2;
            this.chkSpeaker.Text = StringTable.GetString(10272);
            this.chkSpeaker.UseVisualStyleBackColor = false;
            this.chkSpeaker.CheckedChanged += new System.EventHandler(this.chkSpeaker_CheckedChanged);
            // 
            // pnlVideo
            // 
            this.pnlVideo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlVideo.BackColor = System.Drawing.Color.Transparent;
            this.pnlVideo.Controls.Add(this.lblConnectResult);
            this.pnlVideo.Controls.Add(this.lblVideoQuality);
            this.pnlVideo.Controls.Add(this.pbMicrophoneClosed);
            this.pnlVideo.Controls.Add(this.pbCameraClosed);
            this.pnlVideo.Controls.Add(this.pnlSelfVideo);
            this.pnlVideo.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.pnlVideo.DownBack = null;
            this.pnlVideo.Location = new System.Drawing.Point(5, 29);
            this.pnlVideo.MouseBack = null;
            this.pnlVideo.Name = StringTable.GetString(7272);
            this.pnlVideo.NormlBack = null;
            this.pnlVideo.Radius = 5;
            this.pnlVideo.Size = new System.Drawing.Size(458, 337);
            this.pnlVideo.TabIndex = 1;
            // 
            // lblConnectResult
            // 
            this.lblConnectResult.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblConnectResult.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
            this.lblConnectResult.AutoSize = true;
            this.lblConnectResult.BackColor = System.Drawing.Color.Transparent;
            this.lblConnectResult.BorderColor = System.Drawing.Color.White;
            this.lblConnectResult.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblConnectResult.Location = new System.Drawing.Point(171, 129);
            this.lblConnectResult.Name = StringTable.GetString(10282);
            this.lblConnectResult.Size = new System.Drawing.Size(90, 17);
            this.lblConnectResult.TabIndex = 4;
            this.lblConnectResult.Text = StringTable.GetString(10328);
            this.lblConnectResult.Visible = false;
            // 
            // lblVideoQuality
            // 
            this.lblVideoQuality.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVideoQuality.AutoSize = true;
            this.lblVideoQuality.Font = new System.Drawing.Font(StringTable.GetString(1276), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVideoQuality.Location = new System.Drawing.Point(434, 3);
            this.lblVideoQuality.Name = StringTable.GetString(10358);
            this.lblVideoQuality.Size = new System.Drawing.Size(22, 17);
            this.lblVideoQuality.TabIndex = 2;
            this.lblVideoQuality.Text = StringTable.GetString(10388);
            this.lblVideoQuality.Visible = false;
            // 
            // pnlSelfVideo
            // 
            this.pnlSelfVideo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSelfVideo.BackColor = System.Drawing.Color.Transparent;
            this.pnlSelfVideo.BackgroundImage = VeldeLia.Properties.Resources.Bitmap46;
            this.pnlSelfVideo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlSelfVideo.Controls.Add(this.cameraConnector);
            this.pnlSelfVideo.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.pnlSelfVideo.DownBack = null;
            this.pnlSelfVideo.Location = new System.Drawing.Point(325, 235);
            this.pnlSelfVideo.MouseBack = null;
            this.pnlSelfVideo.Name = StringTable.GetString(10396);
            this.pnlSelfVideo.NormlBack = null;
            this.pnlSelfVideo.Radius = 4;
            this.pnlSelfVideo.Size = new System.Drawing.Size(130, 99);
            this.pnlSelfVideo.TabIndex = 0;
            // 
            // cameraConnector
            // 
            this.cameraConnector.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cameraConnector.AutoSynchronizeVideoToAudio = true;
            this.cameraConnector.BackColor = System.Drawing.Color.White;
            this.cameraConnector.BackgroundImage = VeldeLia.Properties.Resources.GetBitmap160996();
            this.cameraConnector.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cameraConnector.DrawBadFrame = false;
            this.cameraConnector.Location = new System.Drawing.Point(4, 4);
            this.cameraConnector.MaxIdleSpan4BlackScreen = 5;
            this.cameraConnector.Name = StringTable.GetString(10432);
            this.cameraConnector.Size = new System.Drawing.Size(122, 91);
            this.cameraConnector.TabIndex = 0;
            this.cameraConnector.WaitOwnerOnlineSpanInSecs = 0;
            // 
            // dynamicCameraConnector
            // 
            this.dynamicCameraConnector.AutoSynchronizeVideoToAudio = true;
            this.dynamicCameraConnector.DrawBadFrame = false;
            this.dynamicCameraConnector.MaxIdleSpan4BlackScreen = 60;
            this.dynamicCameraConnector.WaitOwnerOnlineSpanInSecs = 0;
            this.dynamicCameraConnector.OwnerCameraVideoSizeChanged += new ESBasic.CbGeneric<System.Drawing.Size>(this.dynamicCameraConnector_OwnerCameraVideoSizeChanged);
            this.dynamicCameraConnector.OwnerOutputChanged += new ESBasic.CbGeneric(this.dynamicCameraConnector_OwnerOutputChanged);
            this.dynamicCameraConnector.ConnectEnded += new ESBasic.CbGeneric<SOLTADEX.Passive.ConnectResult>(this.dynamicCameraConnector_ConnectEnded);
            // 
            // microphoneConnector
            // 
            this.microphoneConnector.Mute = false;
            this.microphoneConnector.SpringReceivedEventWhenMute = true;
            this.microphoneConnector.WaitOwnerOnlineSpanInSecs = 0;
            this.microphoneConnector.OwnerOutputChanged += new ESBasic.CbGeneric(this.microphoneConnector_OwnerOutputChanged);
            this.microphoneConnector.ConnectEnded += new ESBasic.CbGeneric<SOLTADEX.Passive.ConnectResult>(this.microphoneConnector_ConnectEnded);
            // 
            // VideoCallForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(97, 159, 215);
            this.BorderPalace = ((System.Drawing.Image)(resources.GetObject(StringTable.GetString(1236))));
            this.ClientSize = new System.Drawing.Size(470, 419);
            this.CloseDownBack = VeldeLia.Properties.Resources.LoadBitmap17();
            this.CloseMouseBack = VeldeLia.Properties.Resources.LoadBitmap18();
            this.CloseNormlBack = VeldeLia.Properties.Resources.LoadBitmap16();
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnHangUp);
            this.Controls.Add(this.pnlToolbar);
            this.Controls.Add(this.pnlVideo);
            this.MaxDownBack = VeldeLia.Properties.Resources.LoadBitmap202();
            this.MaxMouseBack = VeldeLia.Properties.Resources.LoadBitmap212();
            this.MaxNormlBack = VeldeLia.Properties.Resources.LoadBitmap22();
            this.MiniDownBack = VeldeLia.Properties.Resources.LoadBitmap23();
            this.MiniMouseBack = VeldeLia.Properties.Resources.LoadBitmap242();
            this.MinimumSize = new System.Drawing.Size(470, 400);
            this.MiniNormlBack = VeldeLia.Properties.Resources.LoadBitmap252();
            this.Name = StringTable.GetString(10468);
            this.RestoreDownBack = VeldeLia.Properties.Resources.LoadBitmap272();
            this.RestoreMouseBack = VeldeLia.Properties.Resources.LoadBitmap28();
            this.RestoreNormlBack = VeldeLia.Properties.Resources.LoadBitmap292();
            this.ShowDrawIcon = false;
            this.ShowInTaskbar = true;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringTable.GetString(10490);
            this.TopMost = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VideoCallForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pbMicrophoneClosed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCameraClosed)).EndInit();
            this.pnlToolbar.ResumeLayout(false);
            this.pnlToolbar.PerformLayout();
            this.pnlVideo.ResumeLayout(false);
            this.pnlVideo.PerformLayout();
            this.pnlSelfVideo.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
