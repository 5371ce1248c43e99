using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CCWin.SkinControl;
using VeldeLia;
using SOLTADEX.Passive;

namespace SystemSettingsUi
{
	/// <summary>
	/// Edits the shared SystemSettings singleton; most fields are copied only on Save.
	/// </summary>
	internal class SystemSettingsForm : Forms2.SkinFormBase
	{
		private IContainer components = null;
		private SkinButton skinButtonSave;
		private SkinLabel skinLabelCloseMainForm;
		private SkinRadioButton skinRadioButtonMinimize;
		private SkinRadioButton skinRadioButtonExit;
		private SkinLabel skinLabelMicrophone;
		private SkinComboBox skinComboBoxCamera;
		private SkinLabel skinLabelCamera;
		private SkinComboBox skinComboBoxMicrophone;
		private SkinCheckBox skinCheckBoxAutoRun;
		private SkinCheckBox skinCheckBoxAutoLogin;
		private SkinCheckBox skinCheckBoxPlayMessageSound;
		private SkinLabel skinLabelMessageSound;
		private SkinLabel skinLabelStartup;
		private SkinCheckBox skinCheckBoxLoadLastWords;
		private SkinLabel skinLabelChatHistory;
		private SkinLabel skinLabelCallSound;
		private SkinCheckBox skinCheckBoxPlayCallSound;
		private SkinLabel skinLabelZhengPing;
		private SkinCheckBox skinCheckBoxZhengPing;
		private SkinLabel skinLabelFanKuanInfo;
		private SkinTextBox skinTextBoxFanKuanInfo;
		private SkinCheckBox skinCheckBoxRememberLoginType;
		private SkinLabel skinLabelLoginType;

		public SystemSettingsForm()
		{
			InitializeComponent();
			// The controls show the stored settings, so Save keeps whatever the user leaves alone.
			SystemSettings settings = SystemSettings.Singleton;
			try
			{
				SOLTADEX.Tools.Camera.GetCameras().ForEach(c => skinComboBoxCamera.Items.Add(c.Name));
				SOLTADEX.Tools.SoundDevice.GetMicrophones().ForEach(m => skinComboBoxMicrophone.Items.Add(m.Name));
			}
			catch (System.Exception)
			{
			}
			skinComboBoxCamera.SelectedIndex = settings.WebcamIndex < skinComboBoxCamera.Items.Count ? settings.WebcamIndex : -1;
			skinComboBoxMicrophone.SelectedIndex = settings.MicrophoneIndex < skinComboBoxMicrophone.Items.Count ? settings.MicrophoneIndex : -1;
			skinCheckBoxAutoRun.Checked = settings.AutoRun;
			skinCheckBoxAutoLogin.Checked = settings.AutoLogin;
			skinRadioButtonMinimize.Checked = !settings.ExitWhenCloseMainForm;
			skinRadioButtonExit.Checked = settings.ExitWhenCloseMainForm;
			skinCheckBoxPlayMessageSound.Checked = settings.PlayAudio4Message;
			skinCheckBoxPlayCallSound.Checked = settings.PlayAudio4CallTask;
			skinCheckBoxZhengPing.Checked = settings.ZHengPing;
			skinTextBoxFanKuanInfo.SkinTxt.Text = settings.ZFanKuanInfo;
			skinCheckBoxLoadLastWords.Checked = settings.LoadLastWordsWhenChatFormOpened;
			skinCheckBoxRememberLoginType.Checked = settings.IsRemberLoginType;
		}

		[DllImport("User32", EntryPoint = "SendMessage", CharSet = CharSet.Auto, SetLastError = true)]
		public static extern int SendMessage(IntPtr hWnd, uint msg, int wParam, IntPtr lParam);

		private void skinButtonSave_Click(object sender, EventArgs e)
		{
			// Any exception leaves the dialog open, with values assigned so far kept on the
			// singleton but unsaved.
			try
			{
				SystemSettings.Singleton.AutoRun = skinCheckBoxAutoRun.Checked;
				// SelectedIndex is -1 when nothing is selected, and is stored as is.
				SystemSettings.Singleton.WebcamIndex = skinComboBoxCamera.SelectedIndex;
				SystemSettings.Singleton.MicrophoneIndex = skinComboBoxMicrophone.SelectedIndex;
				// The radio buttons are exclusive, so exit is stored as "minimize not checked".
				SystemSettings.Singleton.ExitWhenCloseMainForm = !skinRadioButtonMinimize.Checked;
				SystemSettings.Singleton.AutoLogin = skinCheckBoxAutoLogin.Checked;
				SystemSettings.Singleton.PlayAudio4Message = skinCheckBoxPlayMessageSound.Checked;
				SystemSettings.Singleton.PlayAudio4CallTask = skinCheckBoxPlayCallSound.Checked;
				SystemSettings.Singleton.ZHengPing = skinCheckBoxZhengPing.Checked;
				SystemSettings.Singleton.ZFanKuanInfo = skinTextBoxFanKuanInfo.SkinTxt.Text;
				SystemSettings.Singleton.LoadLastWordsWhenChatFormOpened = skinCheckBoxLoadLastWords.Checked;
				// Applies the stored camera index before Save, so it takes effect even if Save
				// throws.
				MultimediaManagerFactory.GetSingleton().CameraDeviceIndex = SystemSettings.Singleton.WebcamIndex;
				SystemSettings.Singleton.Save();
				this.Close();
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Updates the singleton on each toggle rather than on Save, so closing without saving
		/// still changes the in-memory value.
		/// </summary>
		private void skinCheckBoxRememberLoginType_CheckedChanged(object sender, EventArgs e)
		{
			SystemSettings.Singleton.IsRemberLoginType = skinCheckBoxRememberLoginType.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemSettingsForm));
			skinButtonSave = new CCWin.SkinControl.SkinButton();
			skinLabelCloseMainForm = new CCWin.SkinControl.SkinLabel();
			skinRadioButtonMinimize = new CCWin.SkinControl.SkinRadioButton();
			skinRadioButtonExit = new CCWin.SkinControl.SkinRadioButton();
			skinLabelMicrophone = new CCWin.SkinControl.SkinLabel();
			skinComboBoxCamera = new CCWin.SkinControl.SkinComboBox();
			skinLabelCamera = new CCWin.SkinControl.SkinLabel();
			skinComboBoxMicrophone = new CCWin.SkinControl.SkinComboBox();
			skinCheckBoxAutoRun = new CCWin.SkinControl.SkinCheckBox();
			skinCheckBoxAutoLogin = new CCWin.SkinControl.SkinCheckBox();
			skinCheckBoxPlayMessageSound = new CCWin.SkinControl.SkinCheckBox();
			skinLabelMessageSound = new CCWin.SkinControl.SkinLabel();
			skinLabelStartup = new CCWin.SkinControl.SkinLabel();
			skinCheckBoxLoadLastWords = new CCWin.SkinControl.SkinCheckBox();
			skinLabelChatHistory = new CCWin.SkinControl.SkinLabel();
			skinLabelCallSound = new CCWin.SkinControl.SkinLabel();
			skinCheckBoxPlayCallSound = new CCWin.SkinControl.SkinCheckBox();
			skinLabelZhengPing = new CCWin.SkinControl.SkinLabel();
			skinCheckBoxZhengPing = new CCWin.SkinControl.SkinCheckBox();
			skinLabelFanKuanInfo = new CCWin.SkinControl.SkinLabel();
			skinTextBoxFanKuanInfo = new CCWin.SkinControl.SkinTextBox();
			skinCheckBoxRememberLoginType = new CCWin.SkinControl.SkinCheckBox();
			skinLabelLoginType = new CCWin.SkinControl.SkinLabel();
			skinTextBoxFanKuanInfo.SuspendLayout();
			this.SuspendLayout();
			skinButtonSave.BackColor = System.Drawing.Color.Transparent;
			skinButtonSave.BaseColor = System.Drawing.Color.FromArgb(97, 159, 215);
			skinButtonSave.ControlState = CCWin.SkinClass.ControlState.Normal;
			skinButtonSave.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			skinButtonSave.DownBack = (System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(3378)));
			skinButtonSave.DrawType = CCWin.SkinControl.DrawStyle.Img;
			skinButtonSave.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			skinButtonSave.Location = new System.Drawing.Point(147, 335);
			skinButtonSave.MouseBack = (System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(3416)));
			skinButtonSave.Name = Resources3.StringTable.GetString(3456);
			skinButtonSave.NormlBack = (System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(3476)));
			skinButtonSave.Size = new System.Drawing.Size(69, 24);
			skinButtonSave.TabIndex = 133;
			skinButtonSave.Text = Resources3.StringTable.GetString(11226);
			skinButtonSave.UseVisualStyleBackColor = false;
			skinButtonSave.Click += new System.EventHandler(skinButtonSave_Click);
			skinLabelCloseMainForm.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
			skinLabelCloseMainForm.AutoSize = true;
			skinLabelCloseMainForm.BackColor = System.Drawing.Color.Transparent;
			skinLabelCloseMainForm.BorderColor = System.Drawing.Color.White;
			skinLabelCloseMainForm.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			skinLabelCloseMainForm.Location = new System.Drawing.Point(11, 51);
			skinLabelCloseMainForm.Name = Resources3.StringTable.GetString(1060);
			skinLabelCloseMainForm.Size = new System.Drawing.Size(89, 12);
			skinLabelCloseMainForm.TabIndex = 135;
			skinLabelCloseMainForm.Text = Resources3.StringTable.GetString(24052);
			skinRadioButtonMinimize.AutoSize = true;
			skinRadioButtonMinimize.BackColor = System.Drawing.Color.Transparent;
			skinRadioButtonMinimize.ControlState = CCWin.SkinClass.ControlState.Normal;
			skinRadioButtonMinimize.DownBack = null;
			skinRadioButtonMinimize.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			skinRadioButtonMinimize.Location = new System.Drawing.Point(109, 49);
			skinRadioButtonMinimize.MouseBack = null;
			skinRadioButtonMinimize.Name = Resources3.StringTable.GetString(24070);
			skinRadioButtonMinimize.NormlBack = null;
			skinRadioButtonMinimize.SelectedDownBack = null;
			skinRadioButtonMinimize.SelectedMouseBack = null;
			skinRadioButtonMinimize.SelectedNormlBack = null;
			skinRadioButtonMinimize.Size = new System.Drawing.Size(143, 16);
			skinRadioButtonMinimize.TabIndex = 136;
			skinRadioButtonMinimize.Text = Resources3.StringTable.GetString(24114);
			skinRadioButtonMinimize.UseVisualStyleBackColor = false;
			skinRadioButtonExit.AutoSize = true;
			skinRadioButtonExit.BackColor = System.Drawing.Color.Transparent;
			skinRadioButtonExit.Checked = true;
			skinRadioButtonExit.ControlState = CCWin.SkinClass.ControlState.Normal;
			skinRadioButtonExit.DownBack = null;
			skinRadioButtonExit.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			skinRadioButtonExit.Location = new System.Drawing.Point(284, 49);
			skinRadioButtonExit.MouseBack = null;
			skinRadioButtonExit.Name = Resources3.StringTable.GetString(24138);
			skinRadioButtonExit.NormlBack = null;
			skinRadioButtonExit.SelectedDownBack = null;
			skinRadioButtonExit.SelectedMouseBack = null;
			skinRadioButtonExit.SelectedNormlBack = null;
			skinRadioButtonExit.Size = new System.Drawing.Size(71, 16);
			skinRadioButtonExit.TabIndex = 136;
			skinRadioButtonExit.TabStop = true;
			skinRadioButtonExit.Text = Resources3.StringTable.GetString(24174);
			skinRadioButtonExit.UseVisualStyleBackColor = false;
			skinLabelMicrophone.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
			skinLabelMicrophone.AutoSize = true;
			skinLabelMicrophone.BackColor = System.Drawing.Color.Transparent;
			skinLabelMicrophone.BorderColor = System.Drawing.Color.White;
			skinLabelMicrophone.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			skinLabelMicrophone.Location = new System.Drawing.Point(23, 113);
			skinLabelMicrophone.Name = Resources3.StringTable.GetString(6624);
			skinLabelMicrophone.Size = new System.Drawing.Size(77, 12);
			skinLabelMicrophone.TabIndex = 135;
			skinLabelMicrophone.Text = Resources3.StringTable.GetString(24186);
			skinComboBoxCamera.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			skinComboBoxCamera.FormattingEnabled = true;
			skinComboBoxCamera.Location = new System.Drawing.Point(109, 82);
			skinComboBoxCamera.Name = Resources3.StringTable.GetString(24202);
			skinComboBoxCamera.Size = new System.Drawing.Size(281, 22);
			skinComboBoxCamera.TabIndex = 137;
			skinComboBoxCamera.WaterText = "";
			skinLabelCamera.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
			skinLabelCamera.AutoSize = true;
			skinLabelCamera.BackColor = System.Drawing.Color.Transparent;
			skinLabelCamera.BorderColor = System.Drawing.Color.White;
			skinLabelCamera.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			skinLabelCamera.Location = new System.Drawing.Point(23, 82);
			skinLabelCamera.Name = Resources3.StringTable.GetString(1026);
			skinLabelCamera.Size = new System.Drawing.Size(77, 12);
			skinLabelCamera.TabIndex = 135;
			skinLabelCamera.Text = Resources3.StringTable.GetString(24244);
			skinComboBoxMicrophone.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			skinComboBoxMicrophone.FormattingEnabled = true;
			skinComboBoxMicrophone.Location = new System.Drawing.Point(109, 113);
			skinComboBoxMicrophone.Name = Resources3.StringTable.GetString(24260);
			skinComboBoxMicrophone.Size = new System.Drawing.Size(281, 22);
			skinComboBoxMicrophone.TabIndex = 137;
			skinComboBoxMicrophone.WaterText = "";
			skinCheckBoxAutoRun.AutoSize = true;
			skinCheckBoxAutoRun.BackColor = System.Drawing.Color.Transparent;
			skinCheckBoxAutoRun.ControlState = CCWin.SkinClass.ControlState.Normal;
			skinCheckBoxAutoRun.DownBack = null;
			skinCheckBoxAutoRun.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			skinCheckBoxAutoRun.Location = new System.Drawing.Point(108, 200);
			skinCheckBoxAutoRun.MouseBack = null;
			skinCheckBoxAutoRun.Name = Resources3.StringTable.GetString(24296);
			skinCheckBoxAutoRun.NormlBack = null;
			skinCheckBoxAutoRun.SelectedDownBack = null;
			skinCheckBoxAutoRun.SelectedMouseBack = null;
			skinCheckBoxAutoRun.SelectedNormlBack = null;
			skinCheckBoxAutoRun.Size = new System.Drawing.Size(108, 16);
			skinCheckBoxAutoRun.TabIndex = 138;
			skinCheckBoxAutoRun.Text = Resources3.StringTable.GetString(24340);
			skinCheckBoxAutoRun.UseVisualStyleBackColor = false;
			skinCheckBoxAutoLogin.AutoSize = true;
			skinCheckBoxAutoLogin.BackColor = System.Drawing.Color.Transparent;
			skinCheckBoxAutoLogin.ControlState = CCWin.SkinClass.ControlState.Normal;
			skinCheckBoxAutoLogin.DownBack = null;
			skinCheckBoxAutoLogin.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			skinCheckBoxAutoLogin.Location = new System.Drawing.Point(224, 200);
			skinCheckBoxAutoLogin.MouseBack = null;
			skinCheckBoxAutoLogin.Name = Resources3.StringTable.GetString(24358);
			skinCheckBoxAutoLogin.NormlBack = null;
			skinCheckBoxAutoLogin.SelectedDownBack = null;
			skinCheckBoxAutoLogin.SelectedMouseBack = null;
			skinCheckBoxAutoLogin.SelectedNormlBack = null;
			skinCheckBoxAutoLogin.Size = new System.Drawing.Size(72, 16);
			skinCheckBoxAutoLogin.TabIndex = 139;
			skinCheckBoxAutoLogin.Text = Resources3.StringTable.GetString(17392);
			skinCheckBoxAutoLogin.UseVisualStyleBackColor = false;
			skinCheckBoxPlayMessageSound.AutoSize = true;
			skinCheckBoxPlayMessageSound.BackColor = System.Drawing.Color.Transparent;
			skinCheckBoxPlayMessageSound.Checked = true;
			skinCheckBoxPlayMessageSound.CheckState = System.Windows.Forms.CheckState.Checked;
			skinCheckBoxPlayMessageSound.ControlState = CCWin.SkinClass.ControlState.Normal;
			skinCheckBoxPlayMessageSound.DownBack = null;
			skinCheckBoxPlayMessageSound.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			skinCheckBoxPlayMessageSound.Location = new System.Drawing.Point(108, 173);
			skinCheckBoxPlayMessageSound.MouseBack = null;
			skinCheckBoxPlayMessageSound.Name = Resources3.StringTable.GetString(24406);
			skinCheckBoxPlayMessageSound.NormlBack = null;
			skinCheckBoxPlayMessageSound.SelectedDownBack = null;
			skinCheckBoxPlayMessageSound.SelectedMouseBack = null;
			skinCheckBoxPlayMessageSound.SelectedNormlBack = null;
			skinCheckBoxPlayMessageSound.Size = new System.Drawing.Size(192, 16);
			skinCheckBoxPlayMessageSound.TabIndex = 138;
			skinCheckBoxPlayMessageSound.Text = Resources3.StringTable.GetString(24444);
			skinCheckBoxPlayMessageSound.UseVisualStyleBackColor = false;
			skinLabelMessageSound.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
			skinLabelMessageSound.AutoSize = true;
			skinLabelMessageSound.BackColor = System.Drawing.Color.Transparent;
			skinLabelMessageSound.BorderColor = System.Drawing.Color.White;
			skinLabelMessageSound.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			skinLabelMessageSound.Location = new System.Drawing.Point(22, 174);
			skinLabelMessageSound.Name = Resources3.StringTable.GetString(7208);
			skinLabelMessageSound.Size = new System.Drawing.Size(77, 12);
			skinLabelMessageSound.TabIndex = 135;
			skinLabelMessageSound.Text = Resources3.StringTable.GetString(24476);
			skinLabelStartup.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
			skinLabelStartup.AutoSize = true;
			skinLabelStartup.BackColor = System.Drawing.Color.Transparent;
			skinLabelStartup.BorderColor = System.Drawing.Color.White;
			skinLabelStartup.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			skinLabelStartup.Location = new System.Drawing.Point(34, 201);
			skinLabelStartup.Name = Resources3.StringTable.GetString(21418);
			skinLabelStartup.Size = new System.Drawing.Size(65, 12);
			skinLabelStartup.TabIndex = 135;
			skinLabelStartup.Text = Resources3.StringTable.GetString(24492);
			skinCheckBoxLoadLastWords.AutoSize = true;
			skinCheckBoxLoadLastWords.BackColor = System.Drawing.Color.Transparent;
			skinCheckBoxLoadLastWords.Checked = true;
			skinCheckBoxLoadLastWords.CheckState = System.Windows.Forms.CheckState.Checked;
			skinCheckBoxLoadLastWords.ControlState = CCWin.SkinClass.ControlState.Normal;
			skinCheckBoxLoadLastWords.DownBack = null;
			skinCheckBoxLoadLastWords.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			skinCheckBoxLoadLastWords.Location = new System.Drawing.Point(108, 146);
			skinCheckBoxLoadLastWords.MouseBack = null;
			skinCheckBoxLoadLastWords.Name = Resources3.StringTable.GetString(24506);
			skinCheckBoxLoadLastWords.NormlBack = null;
			skinCheckBoxLoadLastWords.SelectedDownBack = null;
			skinCheckBoxLoadLastWords.SelectedMouseBack = null;
			skinCheckBoxLoadLastWords.SelectedNormlBack = null;
			skinCheckBoxLoadLastWords.Size = new System.Drawing.Size(168, 16);
			skinCheckBoxLoadLastWords.TabIndex = 138;
			skinCheckBoxLoadLastWords.Text = Resources3.StringTable.GetString(24554);
			skinCheckBoxLoadLastWords.UseVisualStyleBackColor = false;
			skinLabelChatHistory.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
			skinLabelChatHistory.AutoSize = true;
			skinLabelChatHistory.BackColor = System.Drawing.Color.Transparent;
			skinLabelChatHistory.BorderColor = System.Drawing.Color.White;
			skinLabelChatHistory.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			skinLabelChatHistory.Location = new System.Drawing.Point(22, 148);
			skinLabelChatHistory.Name = Resources3.StringTable.GetString(21524);
			skinLabelChatHistory.Size = new System.Drawing.Size(77, 12);
			skinLabelChatHistory.TabIndex = 135;
			skinLabelChatHistory.Text = Resources3.StringTable.GetString(24582);
			skinLabelCallSound.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
			skinLabelCallSound.AutoSize = true;
			skinLabelCallSound.BackColor = System.Drawing.Color.Transparent;
			skinLabelCallSound.BorderColor = System.Drawing.Color.White;
			skinLabelCallSound.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			skinLabelCallSound.Location = new System.Drawing.Point(23, 229);
			skinLabelCallSound.Name = Resources3.StringTable.GetString(21558);
			skinLabelCallSound.Size = new System.Drawing.Size(77, 12);
			skinLabelCallSound.TabIndex = 135;
			skinLabelCallSound.Text = Resources3.StringTable.GetString(24598);
			skinCheckBoxPlayCallSound.AutoSize = true;
			skinCheckBoxPlayCallSound.BackColor = System.Drawing.Color.Transparent;
			skinCheckBoxPlayCallSound.Checked = true;
			skinCheckBoxPlayCallSound.CheckState = System.Windows.Forms.CheckState.Checked;
			skinCheckBoxPlayCallSound.ControlState = CCWin.SkinClass.ControlState.Normal;
			skinCheckBoxPlayCallSound.DownBack = null;
			skinCheckBoxPlayCallSound.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			skinCheckBoxPlayCallSound.Location = new System.Drawing.Point(108, 225);
			skinCheckBoxPlayCallSound.MouseBack = null;
			skinCheckBoxPlayCallSound.Name = Resources3.StringTable.GetString(24614);
			skinCheckBoxPlayCallSound.NormlBack = null;
			skinCheckBoxPlayCallSound.SelectedDownBack = null;
			skinCheckBoxPlayCallSound.SelectedMouseBack = null;
			skinCheckBoxPlayCallSound.SelectedNormlBack = null;
			skinCheckBoxPlayCallSound.Size = new System.Drawing.Size(192, 16);
			skinCheckBoxPlayCallSound.TabIndex = 138;
			skinCheckBoxPlayCallSound.Text = Resources3.StringTable.GetString(24630);
			skinCheckBoxPlayCallSound.UseVisualStyleBackColor = false;
			skinLabelZhengPing.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
			skinLabelZhengPing.AutoSize = true;
			skinLabelZhengPing.BackColor = System.Drawing.Color.Transparent;
			skinLabelZhengPing.BorderColor = System.Drawing.Color.White;
			skinLabelZhengPing.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			skinLabelZhengPing.Location = new System.Drawing.Point(33, 253);
			skinLabelZhengPing.Name = Resources3.StringTable.GetString(14842);
			skinLabelZhengPing.Size = new System.Drawing.Size(65, 12);
			skinLabelZhengPing.TabIndex = 135;
			skinLabelZhengPing.Text = Resources3.StringTable.GetString(24662);
			skinCheckBoxZhengPing.AutoSize = true;
			skinCheckBoxZhengPing.BackColor = System.Drawing.Color.Transparent;
			skinCheckBoxZhengPing.ControlState = CCWin.SkinClass.ControlState.Normal;
			skinCheckBoxZhengPing.DownBack = null;
			skinCheckBoxZhengPing.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			skinCheckBoxZhengPing.Location = new System.Drawing.Point(108, 249);
			skinCheckBoxZhengPing.MouseBack = null;
			skinCheckBoxZhengPing.Name = Resources3.StringTable.GetString(24676);
			skinCheckBoxZhengPing.NormlBack = null;
			skinCheckBoxZhengPing.SelectedDownBack = null;
			skinCheckBoxZhengPing.SelectedMouseBack = null;
			skinCheckBoxZhengPing.SelectedNormlBack = null;
			skinCheckBoxZhengPing.Size = new System.Drawing.Size(168, 16);
			skinCheckBoxZhengPing.TabIndex = 138;
			skinCheckBoxZhengPing.Text = Resources3.StringTable.GetString(24700);
			skinCheckBoxZhengPing.UseVisualStyleBackColor = false;
			skinLabelFanKuanInfo.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
			skinLabelFanKuanInfo.AutoSize = true;
			skinLabelFanKuanInfo.BackColor = System.Drawing.Color.Transparent;
			skinLabelFanKuanInfo.BorderColor = System.Drawing.Color.White;
			skinLabelFanKuanInfo.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			skinLabelFanKuanInfo.Location = new System.Drawing.Point(33, 309);
			skinLabelFanKuanInfo.Name = Resources3.StringTable.GetString(20734);
			skinLabelFanKuanInfo.Size = new System.Drawing.Size(65, 12);
			skinLabelFanKuanInfo.TabIndex = 135;
			skinLabelFanKuanInfo.Text = Resources3.StringTable.GetString(24728);
			skinTextBoxFanKuanInfo.BackColor = System.Drawing.Color.Transparent;
			skinTextBoxFanKuanInfo.Icon = null;
			skinTextBoxFanKuanInfo.IconIsButton = false;
			skinTextBoxFanKuanInfo.IconMouseState = CCWin.SkinClass.ControlState.Normal;
			skinTextBoxFanKuanInfo.Location = new System.Drawing.Point(108, 301);
			skinTextBoxFanKuanInfo.Margin = new System.Windows.Forms.Padding(0);
			skinTextBoxFanKuanInfo.MinimumSize = new System.Drawing.Size(28, 28);
			skinTextBoxFanKuanInfo.MouseBack = null;
			skinTextBoxFanKuanInfo.MouseState = CCWin.SkinClass.ControlState.Normal;
			skinTextBoxFanKuanInfo.Name = Resources3.StringTable.GetString(11612);
			skinTextBoxFanKuanInfo.NormlBack = null;
			skinTextBoxFanKuanInfo.Padding = new System.Windows.Forms.Padding(5);
			skinTextBoxFanKuanInfo.Size = new System.Drawing.Size(247, 28);
			skinTextBoxFanKuanInfo.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			skinTextBoxFanKuanInfo.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
			skinTextBoxFanKuanInfo.SkinTxt.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9.75f);
			skinTextBoxFanKuanInfo.SkinTxt.Location = new System.Drawing.Point(5, 5);
			skinTextBoxFanKuanInfo.SkinTxt.Name = Resources3.StringTable.GetString(7378);
			skinTextBoxFanKuanInfo.SkinTxt.Size = new System.Drawing.Size(237, 15);
			skinTextBoxFanKuanInfo.SkinTxt.TabIndex = 1;
			skinTextBoxFanKuanInfo.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
			skinTextBoxFanKuanInfo.SkinTxt.WaterText = Resources3.StringTable.GetString(24742);
			skinTextBoxFanKuanInfo.TabIndex = 140;
			skinCheckBoxRememberLoginType.AutoSize = true;
			skinCheckBoxRememberLoginType.BackColor = System.Drawing.Color.Transparent;
			skinCheckBoxRememberLoginType.ControlState = CCWin.SkinClass.ControlState.Normal;
			skinCheckBoxRememberLoginType.DownBack = null;
			skinCheckBoxRememberLoginType.Font = new System.Drawing.Font(Resources3.StringTable.GetString(6306), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			skinCheckBoxRememberLoginType.Location = new System.Drawing.Point(108, 273);
			skinCheckBoxRememberLoginType.MouseBack = null;
			skinCheckBoxRememberLoginType.Name = Resources3.StringTable.GetString(14188);
			skinCheckBoxRememberLoginType.NormlBack = null;
			skinCheckBoxRememberLoginType.SelectedDownBack = null;
			skinCheckBoxRememberLoginType.SelectedMouseBack = null;
			skinCheckBoxRememberLoginType.SelectedNormlBack = null;
			skinCheckBoxRememberLoginType.Size = new System.Drawing.Size(99, 21);
			skinCheckBoxRememberLoginType.TabIndex = 141;
			skinCheckBoxRememberLoginType.Text = Resources3.StringTable.GetString(24770);
			skinCheckBoxRememberLoginType.UseVisualStyleBackColor = true;
			skinCheckBoxRememberLoginType.CheckedChanged += new System.EventHandler(skinCheckBoxRememberLoginType_CheckedChanged);
			skinLabelLoginType.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
			skinLabelLoginType.AutoSize = true;
			skinLabelLoginType.BackColor = System.Drawing.Color.Transparent;
			skinLabelLoginType.BorderColor = System.Drawing.Color.White;
			skinLabelLoginType.Font = new System.Drawing.Font(Resources3.StringTable.GetString(1276), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			skinLabelLoginType.Location = new System.Drawing.Point(33, 277);
			skinLabelLoginType.Name = Resources3.StringTable.GetString(20676);
			skinLabelLoginType.Size = new System.Drawing.Size(65, 12);
			skinLabelLoginType.TabIndex = 135;
			skinLabelLoginType.Text = Resources3.StringTable.GetString(24786);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Back = (System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(7398)));
			this.BorderPalace = (System.Drawing.Image)(resources.GetObject(Resources3.StringTable.GetString(1236)));
			base.ClientSize = new System.Drawing.Size(397, 372);
			this.CloseDownBack = VeldeLia.Properties.Resources.LoadBitmap17();
			this.CloseMouseBack = VeldeLia.Properties.Resources.LoadBitmap18();
			this.CloseNormlBack = VeldeLia.Properties.Resources.LoadBitmap16();
			this.Controls.Add(skinCheckBoxRememberLoginType);
			this.Controls.Add(skinTextBoxFanKuanInfo);
			this.Controls.Add(skinCheckBoxAutoLogin);
			this.Controls.Add(skinCheckBoxLoadLastWords);
			this.Controls.Add(skinCheckBoxZhengPing);
			this.Controls.Add(skinCheckBoxPlayCallSound);
			this.Controls.Add(skinCheckBoxPlayMessageSound);
			this.Controls.Add(skinCheckBoxAutoRun);
			this.Controls.Add(skinComboBoxMicrophone);
			this.Controls.Add(skinComboBoxCamera);
			this.Controls.Add(skinRadioButtonExit);
			this.Controls.Add(skinRadioButtonMinimize);
			this.Controls.Add(skinLabelFanKuanInfo);
			this.Controls.Add(skinLabelLoginType);
			this.Controls.Add(skinLabelZhengPing);
			this.Controls.Add(skinLabelCamera);
			this.Controls.Add(skinLabelCallSound);
			this.Controls.Add(skinLabelStartup);
			this.Controls.Add(skinLabelChatHistory);
			this.Controls.Add(skinLabelMessageSound);
			this.Controls.Add(skinLabelMicrophone);
			this.Controls.Add(skinLabelCloseMainForm);
			this.Controls.Add(skinButtonSave);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(Resources3.StringTable.GetString(1284))));
			this.MaxDownBack = VeldeLia.Properties.Resources.LoadBitmap202();
			this.MaxMouseBack = VeldeLia.Properties.Resources.LoadBitmap212();
			this.MaxNormlBack = VeldeLia.Properties.Resources.LoadBitmap22();
			this.MiniDownBack = VeldeLia.Properties.Resources.LoadBitmap23();
			this.MiniMouseBack = VeldeLia.Properties.Resources.LoadBitmap242();
			this.MiniNormlBack = VeldeLia.Properties.Resources.LoadBitmap252();
			base.Name = Resources3.StringTable.GetString(24800);
			this.RestoreDownBack = VeldeLia.Properties.Resources.LoadBitmap272();
			this.RestoreMouseBack = VeldeLia.Properties.Resources.LoadBitmap28();
			this.RestoreNormlBack = VeldeLia.Properties.Resources.LoadBitmap292();
			this.Text = Resources3.StringTable.GetString(24838);
			skinTextBoxFanKuanInfo.ResumeLayout(false);
			skinTextBoxFanKuanInfo.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
