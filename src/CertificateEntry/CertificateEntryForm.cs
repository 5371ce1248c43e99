using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using ESBasic.Helpers;
using ESBasic;
using Newtonsoft.Json;

namespace CertificateEntry
{
    /// <summary>
    /// Modal dialog that collects one identity-verification application for the current room. The
    /// caller reads DialogResult: OK only after the data has been sent, Cancel otherwise.
    /// </summary>
    internal class CertificateEntryForm : Forms2.SkinFormBase
	{
    	public CertificateEntryForm()
    	{
    		InitializeComponent();
    	}

		/// <summary>
		/// Counts how many times OK has got past the name and gender checks. The empty-referee
		/// reminder is shown only while this is 0, so it appears at most once per dialog instance.
		/// </summary>
		private int refereeReminderCount;

		private IContainer components;

		private CCWin.SkinControl.SkinLabel nameLabel;

		private CCWin.SkinControl.SkinTextBox nameTextBox;

		private CCWin.SkinControl.SkinLabel idNumberLabel;

		private CCWin.SkinControl.SkinTextBox idNumberTextBox;

		private CCWin.SkinControl.SkinLabel genderLabel;

		private CCWin.SkinControl.SkinComboBox genderComboBox;

		private CCWin.SkinControl.SkinLabel phoneLabel;

		private CCWin.SkinControl.SkinTextBox phoneTextBox;

		private CCWin.SkinControl.SkinLabel addressLabel;

		private CCWin.SkinControl.SkinTextBox addressTextBox;

		private CCWin.SkinControl.SkinPictureBox frontPictureBox;

		private CCWin.SkinControl.SkinPictureBox backPictureBox;

		private CCWin.SkinControl.SkinPictureBox holdingPictureBox;

		private CCWin.SkinControl.SkinPictureBox lifePictureBox;

		private CCWin.SkinControl.SkinButton selectFrontButton;

		private CCWin.SkinControl.SkinButton selectBackButton;

		private CCWin.SkinControl.SkinButton selectHoldingButton;

		private CCWin.SkinControl.SkinButton selectLifeButton;

		private CCWin.SkinControl.SkinButton okButton;

		private CCWin.SkinControl.SkinButton cancelButton;

		private CCWin.SkinControl.SkinLabel refereeLabel;

		private CCWin.SkinControl.SkinTextBox refereeTextBox;

		/// <summary>
		/// Closes without sending. The DialogResult is set before Close so the caller sees Cancel.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CancelButton_Click(object sender, EventArgs e)
        {
            SetDialogResult(this, DialogResult.Cancel);
            CloseForm(this);
        }

        /// <summary>
        /// Checks the fields in a fixed order and stops at the first failure with a single message
        /// box. Nothing is sent unless every check passes. The half-filled info object is dropped
        /// on each early return, so a later click starts again from the form's current contents.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OkButton_Click(object sender, EventArgs e)
		{
			// A new info object is built on every click, so values from a failed attempt never
			// carry over.
			VeldeLia.CertificatesInfo certificatesInfo = default(VeldeLia.CertificatesInfo);
			certificatesInfo = new VeldeLia.CertificatesInfo();
			// User and room ids come from the room command handler's current state at click time,
			// not from anything the user typed.
			SetUserId(certificatesInfo, GetUserId(GetInnerValue(GetCurrentContext())));
			// IsEmpty only rejects an empty string. A name made only of spaces counts as filled.
			if (IsEmpty(GetText(GetSkinText(nameTextBox))))
			{
				ShowMessage(Resources3.StringTable.GetString(42832));
				return;
			}
			SetName(certificatesInfo, GetText(GetSkinText(nameTextBox)));
			// SelectedIndex is -1 when no gender has been chosen.
			if (GetSelectedIndex(genderComboBox) < 0)
			{
				ShowMessage(Resources3.StringTable.GetString(42852));
				return;
			}
			// The list index itself is sent as the gender value: 0 for the first item, 1 for the
			// second.
			SetGender(certificatesInfo, GetSelectedIndex(genderComboBox));
			// The referee is optional. The first pass through here reminds the user once if the
			// box is empty. After that the check is skipped, so a second OK goes through with an
			// empty referee.
			if (refereeReminderCount < 1)
			{
				// The counter goes up before the emptiness test. A filled referee on the first
				// pass also uses up the reminder, so clearing the box later brings no second
				// reminder.
				refereeReminderCount++;
				if (IsEmpty(GetText(GetSkinText(refereeTextBox))))
				{
					ShowMessage(Resources3.StringTable.GetString(42872));
					return;
				}
			}
			// The referee text is always set, even when it is empty.
			SetRefereeId(certificatesInfo, GetText(GetSkinText(refereeTextBox)));
			SetRoomId(certificatesInfo, GetRoomId(GetRawValue(GetCurrentContext())));
			if (IsEmpty(GetText(GetSkinText(phoneTextBox))))
			{
				ShowMessage(Resources3.StringTable.GetString(42896));
				return;
			}
			// Phone and ID number both need at least 10 characters. For example, "123456789" (9
			// characters) is rejected and "1234567890" is accepted. There is no upper limit here.
			if (GetLength(GetText(GetSkinText(phoneTextBox))) < 10)
			{
				ShowMessage(Resources3.StringTable.GetString(42920));
				return;
			}
			SetPhoneNum(certificatesInfo, GetText(GetSkinText(phoneTextBox)));
			if (IsEmpty(GetText(GetSkinText(idNumberTextBox))))
			{
				ShowMessage(Resources3.StringTable.GetString(42948));
				return;
			}
			if (GetLength(GetText(GetSkinText(idNumberTextBox))) < 10)
			{
				ShowMessage(Resources3.StringTable.GetString(42974));
				return;
			}
			SetCertificatesId(certificatesInfo, GetText(GetSkinText(idNumberTextBox)));
			if (IsEmpty(GetText(GetSkinText(addressTextBox))))
			{
				ShowMessage(Resources3.StringTable.GetString(43004));
				return;
			}
			SetAddress(certificatesInfo, GetText(GetSkinText(addressTextBox)));
			// Each photo is checked and converted in turn, front, back, holding and life. A
			// missing photo stops the process before any later photo is converted.
			if (GetBackgroundImage(frontPictureBox) == null)
			{
				ShowMessage(Resources3.StringTable.GetString(43028));
				return;
			}
			// The certificate name is a fixed resource string, not user input.
			SetCertificatesName(certificatesInfo, Resources3.StringTable.GetString(43056));
			// Images are sent as byte arrays produced by ImageHelper.Convert from the picture
			// box's BackgroundImage. The Image property is never used.
			SetCertPositive(certificatesInfo, ConvertImageToBytes(GetBackgroundImage(frontPictureBox)));
			if (GetBackgroundImage(backPictureBox) == null)
			{
				ShowMessage(Resources3.StringTable.GetString(43066));
				return;
			}
			SetCertReverse(certificatesInfo, ConvertImageToBytes(GetBackgroundImage(backPictureBox)));
			if (GetBackgroundImage(holdingPictureBox) == null)
			{
				ShowMessage(Resources3.StringTable.GetString(43094));
				return;
			}
			SetHodCertPhoto(certificatesInfo, ConvertImageToBytes(GetBackgroundImage(holdingPictureBox)));
			if (GetBackgroundImage(lifePictureBox) == null)
			{
				ShowMessage(Resources3.StringTable.GetString(43122));
				return;
			}
			SetLifePhoto(certificatesInfo, ConvertImageToBytes(GetBackgroundImage(lifePictureBox)));
			// The command id and the type resolved from the token are passed through to
			// SendSerialized unchanged. The success message and OK result follow this call
			// directly and do not depend on any reply.
			InvokeWithArgs(GetCurrentContext(), ToType(GetTypeHandleByToken(33555316)), certificatesInfo, 515);
			ShowMessage(Resources3.StringTable.GetString(43154));
			// DialogResult is set before Close so ShowDialog returns OK to the caller.
			SetDialogResult(this, DialogResult.OK);
			CloseForm(this);
		}

        /// <summary>
        /// The four Select*_Click handlers differ only in which picture box receives the image.
        /// Cancelling the selection form leaves the current image in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectFrontButton_Click(object sender, EventArgs e)
		{
			// The selection form is disposed when the using block ends, so its image is read
			// inside the block.
			using (FileDialogs.ImagePartSelectionForm selectionForm = new FileDialogs.ImagePartSelectionForm(500))
			{
				if (ShowDialogForm(selectionForm) == DialogResult.OK)
				{
					// The image goes into BackgroundImage because that is the property
					// OkButton_Click checks and converts.
					SetBackgroundImage(frontPictureBox, GetImageResult(selectionForm));
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SelectBackButton_Click(object sender, EventArgs e)
		{
			using (FileDialogs.ImagePartSelectionForm selectionForm = new FileDialogs.ImagePartSelectionForm(500))
			{
				if (ShowDialogForm(selectionForm) == DialogResult.OK)
				{
					SetBackgroundImage(backPictureBox, GetImageResult(selectionForm));
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SelectHoldingButton_Click(object sender, EventArgs e)
		{
			using (FileDialogs.ImagePartSelectionForm selectionForm = new FileDialogs.ImagePartSelectionForm(500))
			{
				if (ShowDialogForm(selectionForm) == DialogResult.OK)
				{
					SetBackgroundImage(holdingPictureBox, GetImageResult(selectionForm));
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SelectLifeButton_Click(object sender, EventArgs e)
		{
			using (FileDialogs.ImagePartSelectionForm selectionForm = new FileDialogs.ImagePartSelectionForm(500))
			{
				if (ShowDialogForm(selectionForm) == DialogResult.OK)
				{
					SetBackgroundImage(lifePictureBox, GetImageResult(selectionForm));
				}
			}
		}

        /// <summary>
        /// KeyPress filter shared by the phone, ID number and referee boxes. It lets through
        /// backspace, the digits 0 to 9 and an uppercase X. Marking any other key as handled keeps
        /// it out of the box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DigitTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Backspace must pass, or typed characters could not be deleted.
			if (GetKeyChar(e) == '\b')
			{
				return;
			}
			if (GetKeyChar(e) >= '0' && GetKeyChar(e) <= '9')
			{
				return;
			}
			// Only uppercase X is accepted. A lowercase x is blocked.
			if (GetKeyChar(e) == 'X')
			{
				return;
			}
			SetHandled(e, true);
		}

		/// <summary>
		/// components may be null when the designer created no container components, so it is
		/// disposed only if present.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and the picture boxes are put into init mode before properties are
        /// set. Afterwards everything is resumed in matching order, so no layout runs against
        /// half-set sizes and positions. Several controls share a TabIndex, and the picture boxes
        /// have TabStop turned off, so tabbing goes from the text boxes to the gender box and then
        /// to the buttons.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
		{
			nameLabel = new CCWin.SkinControl.SkinLabel();
			nameTextBox = new CCWin.SkinControl.SkinTextBox();
			idNumberLabel = new CCWin.SkinControl.SkinLabel();
			idNumberTextBox = new CCWin.SkinControl.SkinTextBox();
			genderLabel = new CCWin.SkinControl.SkinLabel();
			genderComboBox = new CCWin.SkinControl.SkinComboBox();
			phoneLabel = new CCWin.SkinControl.SkinLabel();
			phoneTextBox = new CCWin.SkinControl.SkinTextBox();
			addressLabel = new CCWin.SkinControl.SkinLabel();
			addressTextBox = new CCWin.SkinControl.SkinTextBox();
			frontPictureBox = new CCWin.SkinControl.SkinPictureBox();
			backPictureBox = new CCWin.SkinControl.SkinPictureBox();
			holdingPictureBox = new CCWin.SkinControl.SkinPictureBox();
			lifePictureBox = new CCWin.SkinControl.SkinPictureBox();
			selectFrontButton = new CCWin.SkinControl.SkinButton();
			selectBackButton = new CCWin.SkinControl.SkinButton();
			selectHoldingButton = new CCWin.SkinControl.SkinButton();
			selectLifeButton = new CCWin.SkinControl.SkinButton();
			okButton = new CCWin.SkinControl.SkinButton();
			cancelButton = new CCWin.SkinControl.SkinButton();
			refereeLabel = new CCWin.SkinControl.SkinLabel();
			refereeTextBox = new CCWin.SkinControl.SkinTextBox();
			SuspendLayoutOf(nameTextBox);
			SuspendLayoutOf(idNumberTextBox);
			SuspendLayoutOf(phoneTextBox);
			SuspendLayoutOf(addressTextBox);
			BeginInitOf(frontPictureBox);
			BeginInitOf(backPictureBox);
			BeginInitOf(holdingPictureBox);
			BeginInitOf(lifePictureBox);
			SuspendLayoutOf(refereeTextBox);
			SuspendLayoutFor(this);
			SetArtTextStyle(nameLabel, CCWin.SkinControl.ArtTextStyle.None);
			SetAutoSize(nameLabel, true);
			SetBackColor(nameLabel, GetTransparentColor());
			SetBorderColor(nameLabel, GetWhiteColor());
			SetFont(nameLabel, new Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134));
			SetLocation(nameLabel, new Point(43, 62));
			SetControlName(nameLabel, Resources3.StringTable.GetString(1026));
			SetSize(nameLabel, new Size(44, 17));
			SetTabIndex(nameLabel, 0);
			SetText(nameLabel, Resources3.StringTable.GetString(26732));
			SetBackColor(nameTextBox, GetTransparentColor());
			SetIcon(nameTextBox, null);
			SetIconIsButton(nameTextBox, false);
			SetIconMouseState(nameTextBox, CCWin.SkinClass.ControlState.Normal);
			SetLocation(nameTextBox, new Point(95, 58));
			SetMargin(nameTextBox, new Padding(0));
			SetMinimumSize(nameTextBox, new Size(28, 28));
			SetMouseBack(nameTextBox, null);
			SetMouseState(nameTextBox, CCWin.SkinClass.ControlState.Normal);
			SetControlName(nameTextBox, Resources3.StringTable.GetString(40866));
			SetNormalBack(nameTextBox, null);
			SetPadding(nameTextBox, new Padding(5));
			SetSize(nameTextBox, new Size(133, 28));
			SetBorderStyle(GetSkinText(nameTextBox), BorderStyle.None);
			SetDock(GetSkinText(nameTextBox), DockStyle.Fill);
			SetFont(GetSkinText(nameTextBox), new Font(Resources3.StringTable.GetString(1276), 9.75f));
			SetLocation(GetSkinText(nameTextBox), new Point(5, 5));
			SetControlName(GetSkinText(nameTextBox), Resources3.StringTable.GetString(7378));
			SetSize(GetSkinText(nameTextBox), new Size(123, 18));
			SetTabIndex(GetSkinText(nameTextBox), 0);
			SetWaterColor(GetSkinText(nameTextBox), FromArgbColor(127, 127, 127));
			SetWaterText(GetSkinText(nameTextBox), Resources3.StringTable.GetString(43194));
			SetTabIndex(nameTextBox, 1);
			SetArtTextStyle(idNumberLabel, CCWin.SkinControl.ArtTextStyle.None);
			SetAutoSize(idNumberLabel, true);
			SetBackColor(idNumberLabel, GetTransparentColor());
			SetBorderColor(idNumberLabel, GetWhiteColor());
			SetFont(idNumberLabel, new Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134));
			SetLocation(idNumberLabel, new Point(7, 141));
			SetControlName(idNumberLabel, Resources3.StringTable.GetString(1060));
			SetSize(idNumberLabel, new Size(80, 17));
			SetTabIndex(idNumberLabel, 0);
			SetText(idNumberLabel, Resources3.StringTable.GetString(43208));
			SetBackColor(idNumberTextBox, GetTransparentColor());
			SetIcon(idNumberTextBox, null);
			SetIconIsButton(idNumberTextBox, false);
			SetIconMouseState(idNumberTextBox, CCWin.SkinClass.ControlState.Normal);
			SetLocation(idNumberTextBox, new Point(95, 137));
			SetMargin(idNumberTextBox, new Padding(0));
			SetMinimumSize(idNumberTextBox, new Size(28, 28));
			SetMouseBack(idNumberTextBox, null);
			SetMouseState(idNumberTextBox, CCWin.SkinClass.ControlState.Normal);
			SetControlName(idNumberTextBox, Resources3.StringTable.GetString(43224));
			SetNormalBack(idNumberTextBox, null);
			SetPadding(idNumberTextBox, new Padding(5));
			SetSize(idNumberTextBox, new Size(303, 28));
			SetBorderStyle(GetSkinText(idNumberTextBox), BorderStyle.None);
			SetDock(GetSkinText(idNumberTextBox), DockStyle.Fill);
			SetFont(GetSkinText(idNumberTextBox), new Font(Resources3.StringTable.GetString(1276), 9.75f));
			SetLocation(GetSkinText(idNumberTextBox), new Point(5, 5));
			SetControlName(GetSkinText(idNumberTextBox), Resources3.StringTable.GetString(7378));
			SetSize(GetSkinText(idNumberTextBox), new Size(293, 18));
			SetTabIndex(GetSkinText(idNumberTextBox), 0);
			SetWaterColor(GetSkinText(idNumberTextBox), FromArgbColor(127, 127, 127));
			SetWaterText(GetSkinText(idNumberTextBox), Resources3.StringTable.GetString(43242));
			AddKeyPressHandler(GetSkinText(idNumberTextBox), new KeyPressEventHandler(DigitTextBox_KeyPress));
			SetTabIndex(idNumberTextBox, 1);
			SetArtTextStyle(genderLabel, CCWin.SkinControl.ArtTextStyle.None);
			SetAutoSize(genderLabel, true);
			SetBackColor(genderLabel, GetTransparentColor());
			SetBorderColor(genderLabel, GetWhiteColor());
			SetFont(genderLabel, new Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134));
			SetLocation(genderLabel, new Point(232, 63));
			SetControlName(genderLabel, Resources3.StringTable.GetString(6624));
			SetSize(genderLabel, new Size(44, 17));
			SetTabIndex(genderLabel, 0);
			SetText(genderLabel, Resources3.StringTable.GetString(21548));
			SetDrawMode(genderComboBox, DrawMode.OwnerDrawFixed);
			SetFormattingEnabled(genderComboBox, true);
			AddItems(GetItems(genderComboBox), new object[2]
			{
				Resources3.StringTable.GetString(21498),
				Resources3.StringTable.GetString(21504)
			});
			SetLocation(genderComboBox, new Point(275, 60));
			SetControlName(genderComboBox, Resources3.StringTable.GetString(21510));
			SetSize(genderComboBox, new Size(71, 22));
			SetTabIndex(genderComboBox, 2);
			SetComboWaterText(genderComboBox, "");
			SetArtTextStyle(phoneLabel, CCWin.SkinControl.ArtTextStyle.None);
			SetAutoSize(phoneLabel, true);
			SetBackColor(phoneLabel, GetTransparentColor());
			SetBorderColor(phoneLabel, GetWhiteColor());
			SetFont(phoneLabel, new Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134));
			SetLocation(phoneLabel, new Point(19, 98));
			SetControlName(phoneLabel, Resources3.StringTable.GetString(7208));
			SetSize(phoneLabel, new Size(68, 17));
			SetTabIndex(phoneLabel, 0);
			SetText(phoneLabel, Resources3.StringTable.GetString(43260));
			SetBackColor(phoneTextBox, GetTransparentColor());
			SetIcon(phoneTextBox, null);
			SetIconIsButton(phoneTextBox, false);
			SetIconMouseState(phoneTextBox, CCWin.SkinClass.ControlState.Normal);
			SetLocation(phoneTextBox, new Point(95, 98));
			SetMargin(phoneTextBox, new Padding(0));
			SetMinimumSize(phoneTextBox, new Size(28, 28));
			SetMouseBack(phoneTextBox, null);
			SetMouseState(phoneTextBox, CCWin.SkinClass.ControlState.Normal);
			SetControlName(phoneTextBox, Resources3.StringTable.GetString(43274));
			SetNormalBack(phoneTextBox, null);
			SetPadding(phoneTextBox, new Padding(5));
			SetSize(phoneTextBox, new Size(303, 28));
			SetBorderStyle(GetSkinText(phoneTextBox), BorderStyle.None);
			SetDock(GetSkinText(phoneTextBox), DockStyle.Fill);
			SetFont(GetSkinText(phoneTextBox), new Font(Resources3.StringTable.GetString(1276), 9.75f));
			SetLocation(GetSkinText(phoneTextBox), new Point(5, 5));
			SetControlName(GetSkinText(phoneTextBox), Resources3.StringTable.GetString(7378));
			SetSize(GetSkinText(phoneTextBox), new Size(293, 18));
			SetTabIndex(GetSkinText(phoneTextBox), 0);
			SetWaterColor(GetSkinText(phoneTextBox), FromArgbColor(127, 127, 127));
			SetWaterText(GetSkinText(phoneTextBox), Resources3.StringTable.GetString(43292));
			AddKeyPressHandler(GetSkinText(phoneTextBox), new KeyPressEventHandler(DigitTextBox_KeyPress));
			SetTabIndex(phoneTextBox, 1);
			SetArtTextStyle(addressLabel, CCWin.SkinControl.ArtTextStyle.None);
			SetAutoSize(addressLabel, true);
			SetBackColor(addressLabel, GetTransparentColor());
			SetBorderColor(addressLabel, GetWhiteColor());
			SetFont(addressLabel, new Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134));
			SetLocation(addressLabel, new Point(19, 182));
			SetControlName(addressLabel, Resources3.StringTable.GetString(21418));
			SetSize(addressLabel, new Size(68, 17));
			SetTabIndex(addressLabel, 0);
			SetText(addressLabel, Resources3.StringTable.GetString(43310));
			SetBackColor(addressTextBox, GetTransparentColor());
			SetIcon(addressTextBox, null);
			SetIconIsButton(addressTextBox, false);
			SetIconMouseState(addressTextBox, CCWin.SkinClass.ControlState.Normal);
			SetLocation(addressTextBox, new Point(95, 178));
			SetMargin(addressTextBox, new Padding(0));
			SetMinimumSize(addressTextBox, new Size(28, 28));
			SetMouseBack(addressTextBox, null);
			SetMouseState(addressTextBox, CCWin.SkinClass.ControlState.Normal);
			SetControlName(addressTextBox, Resources3.StringTable.GetString(43324));
			SetNormalBack(addressTextBox, null);
			SetPadding(addressTextBox, new Padding(5));
			SetSize(addressTextBox, new Size(303, 28));
			SetBorderStyle(GetSkinText(addressTextBox), BorderStyle.None);
			SetDock(GetSkinText(addressTextBox), DockStyle.Fill);
			SetFont(GetSkinText(addressTextBox), new Font(Resources3.StringTable.GetString(1276), 9.75f));
			SetLocation(GetSkinText(addressTextBox), new Point(5, 5));
			SetControlName(GetSkinText(addressTextBox), Resources3.StringTable.GetString(7378));
			SetSize(GetSkinText(addressTextBox), new Size(293, 18));
			SetTabIndex(GetSkinText(addressTextBox), 0);
			SetWaterColor(GetSkinText(addressTextBox), FromArgbColor(127, 127, 127));
			SetWaterText(GetSkinText(addressTextBox), Resources3.StringTable.GetString(43340));
			SetTabIndex(addressTextBox, 1);
			SetBackColor(frontPictureBox, GetTransparentColor());
			SetBackgroundImageLayout(frontPictureBox, ImageLayout.Zoom);
			SetLocation(frontPictureBox, new Point(26, 257));
			SetControlName(frontPictureBox, Resources3.StringTable.GetString(43364));
			SetSize(frontPictureBox, new Size(240, 135));
			SetSizeMode(frontPictureBox, PictureBoxSizeMode.Zoom);
			SetPictureTabIndex(frontPictureBox, 3);
			SetTabStop(frontPictureBox, false);
			SetBackColor(backPictureBox, GetTransparentColor());
			SetBackgroundImageLayout(backPictureBox, ImageLayout.Zoom);
			SetLocation(backPictureBox, new Point(289, 257));
			SetControlName(backPictureBox, Resources3.StringTable.GetString(43384));
			SetSize(backPictureBox, new Size(240, 135));
			SetSizeMode(backPictureBox, PictureBoxSizeMode.Zoom);
			SetPictureTabIndex(backPictureBox, 3);
			SetTabStop(backPictureBox, false);
			SetBackColor(holdingPictureBox, GetTransparentColor());
			SetBackgroundImageLayout(holdingPictureBox, ImageLayout.Zoom);
			SetLocation(holdingPictureBox, new Point(26, 435));
			SetControlName(holdingPictureBox, Resources3.StringTable.GetString(43404));
			SetSize(holdingPictureBox, new Size(240, 135));
			SetSizeMode(holdingPictureBox, PictureBoxSizeMode.Zoom);
			SetPictureTabIndex(holdingPictureBox, 3);
			SetTabStop(holdingPictureBox, false);
			SetBackColor(lifePictureBox, GetTransparentColor());
			SetBackgroundImageLayout(lifePictureBox, ImageLayout.Zoom);
			SetLocation(lifePictureBox, new Point(289, 435));
			SetControlName(lifePictureBox, Resources3.StringTable.GetString(43428));
			SetSize(lifePictureBox, new Size(240, 135));
			SetSizeMode(lifePictureBox, PictureBoxSizeMode.Zoom);
			SetPictureTabIndex(lifePictureBox, 3);
			SetTabStop(lifePictureBox, false);
			SetBackColor(selectFrontButton, GetTransparentColor());
			SetButtonControlState(selectFrontButton, CCWin.SkinClass.ControlState.Normal);
			SetDownBack(selectFrontButton, null);
			SetLocation(selectFrontButton, new Point(66, 398));
			SetButtonMouseBack(selectFrontButton, null);
			SetControlName(selectFrontButton, Resources3.StringTable.GetString(43452));
			SetButtonNormalBack(selectFrontButton, null);
			SetSize(selectFrontButton, new Size(145, 23));
			SetTabIndex(selectFrontButton, 4);
			SetText(selectFrontButton, Resources3.StringTable.GetString(43472));
			SetUseVisualStyleBackColor(selectFrontButton, false);
			AddClickHandler(selectFrontButton, new EventHandler(SelectFrontButton_Click));
			SetBackColor(selectBackButton, GetTransparentColor());
			SetButtonControlState(selectBackButton, CCWin.SkinClass.ControlState.Normal);
			SetDownBack(selectBackButton, null);
			SetLocation(selectBackButton, new Point(332, 398));
			SetButtonMouseBack(selectBackButton, null);
			SetControlName(selectBackButton, Resources3.StringTable.GetString(43496));
			SetButtonNormalBack(selectBackButton, null);
			SetSize(selectBackButton, new Size(145, 23));
			SetTabIndex(selectBackButton, 4);
			SetText(selectBackButton, Resources3.StringTable.GetString(43516));
			SetUseVisualStyleBackColor(selectBackButton, false);
			AddClickHandler(selectBackButton, new EventHandler(SelectBackButton_Click));
			SetBackColor(selectHoldingButton, GetTransparentColor());
			SetButtonControlState(selectHoldingButton, CCWin.SkinClass.ControlState.Normal);
			SetDownBack(selectHoldingButton, null);
			SetLocation(selectHoldingButton, new Point(66, 574));
			SetButtonMouseBack(selectHoldingButton, null);
			SetControlName(selectHoldingButton, Resources3.StringTable.GetString(43540));
			SetButtonNormalBack(selectHoldingButton, null);
			SetSize(selectHoldingButton, new Size(145, 23));
			SetTabIndex(selectHoldingButton, 4);
			SetText(selectHoldingButton, Resources3.StringTable.GetString(43564));
			SetUseVisualStyleBackColor(selectHoldingButton, false);
			AddClickHandler(selectHoldingButton, new EventHandler(SelectHoldingButton_Click));
			SetBackColor(selectLifeButton, GetTransparentColor());
			SetButtonControlState(selectLifeButton, CCWin.SkinClass.ControlState.Normal);
			SetDownBack(selectLifeButton, null);
			SetLocation(selectLifeButton, new Point(332, 574));
			SetButtonMouseBack(selectLifeButton, null);
			SetControlName(selectLifeButton, Resources3.StringTable.GetString(43584));
			SetButtonNormalBack(selectLifeButton, null);
			SetSize(selectLifeButton, new Size(145, 23));
			SetTabIndex(selectLifeButton, 4);
			SetText(selectLifeButton, Resources3.StringTable.GetString(43608));
			SetUseVisualStyleBackColor(selectLifeButton, false);
			AddClickHandler(selectLifeButton, new EventHandler(SelectLifeButton_Click));
			SetBackColor(okButton, GetTransparentColor());
			SetButtonControlState(okButton, CCWin.SkinClass.ControlState.Normal);
			SetDownBack(okButton, null);
			SetLocation(okButton, new Point(463, 613));
			SetButtonMouseBack(okButton, null);
			SetControlName(okButton, Resources3.StringTable.GetString(37756));
			SetButtonNormalBack(okButton, null);
			SetSize(okButton, new Size(75, 29));
			SetTabIndex(okButton, 5);
			SetText(okButton, Resources3.StringTable.GetString(18444));
			SetUseVisualStyleBackColor(okButton, false);
			AddClickHandler(okButton, new EventHandler(OkButton_Click));
			SetBackColor(cancelButton, GetTransparentColor());
			SetButtonControlState(cancelButton, CCWin.SkinClass.ControlState.Normal);
			SetDownBack(cancelButton, null);
			SetLocation(cancelButton, new Point(373, 613));
			SetButtonMouseBack(cancelButton, null);
			SetControlName(cancelButton, Resources3.StringTable.GetString(10762));
			SetButtonNormalBack(cancelButton, null);
			SetSize(cancelButton, new Size(75, 29));
			SetTabIndex(cancelButton, 5);
			SetText(cancelButton, Resources3.StringTable.GetString(4516));
			SetUseVisualStyleBackColor(cancelButton, false);
			AddClickHandler(cancelButton, new EventHandler(CancelButton_Click));
			SetArtTextStyle(refereeLabel, CCWin.SkinControl.ArtTextStyle.None);
			SetAutoSize(refereeLabel, true);
			SetBackColor(refereeLabel, GetTransparentColor());
			SetBorderColor(refereeLabel, GetWhiteColor());
			SetFont(refereeLabel, new Font(Resources3.StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134));
			SetLocation(refereeLabel, new Point(28, 220));
			SetControlName(refereeLabel, Resources3.StringTable.GetString(21524));
			SetSize(refereeLabel, new Size(56, 17));
			SetTabIndex(refereeLabel, 0);
			SetText(refereeLabel, Resources3.StringTable.GetString(43626));
			SetBackColor(refereeTextBox, GetTransparentColor());
			SetIcon(refereeTextBox, null);
			SetIconIsButton(refereeTextBox, false);
			SetIconMouseState(refereeTextBox, CCWin.SkinClass.ControlState.Normal);
			SetLocation(refereeTextBox, new Point(95, 217));
			SetMargin(refereeTextBox, new Padding(0));
			SetMinimumSize(refereeTextBox, new Size(28, 28));
			SetMouseBack(refereeTextBox, null);
			SetMouseState(refereeTextBox, CCWin.SkinClass.ControlState.Normal);
			SetControlName(refereeTextBox, Resources3.StringTable.GetString(43638));
			SetNormalBack(refereeTextBox, null);
			SetPadding(refereeTextBox, new Padding(5));
			SetSize(refereeTextBox, new Size(107, 28));
			SetBorderStyle(GetSkinText(refereeTextBox), BorderStyle.None);
			SetDock(GetSkinText(refereeTextBox), DockStyle.Fill);
			SetFont(GetSkinText(refereeTextBox), new Font(Resources3.StringTable.GetString(1276), 9.75f));
			SetLocation(GetSkinText(refereeTextBox), new Point(5, 5));
			SetControlName(GetSkinText(refereeTextBox), Resources3.StringTable.GetString(7378));
			SetSize(GetSkinText(refereeTextBox), new Size(97, 18));
			SetTabIndex(GetSkinText(refereeTextBox), 0);
			SetWaterColor(GetSkinText(refereeTextBox), FromArgbColor(127, 127, 127));
			SetWaterText(GetSkinText(refereeTextBox), Resources3.StringTable.GetString(43664));
			AddKeyPressHandler(GetSkinText(refereeTextBox), new KeyPressEventHandler(DigitTextBox_KeyPress));
			SetTabIndex(refereeTextBox, 1);
			SetAutoScaleDimensions(this, new SizeF(6f, 12f));
			SetAutoScaleMode(this, AutoScaleMode.Font);
			SetClientSize(this, new Size(560, 652));
			AddControl(GetControls(this), cancelButton);
			AddControl(GetControls(this), okButton);
			AddControl(GetControls(this), selectBackButton);
			AddControl(GetControls(this), selectLifeButton);
			AddControl(GetControls(this), selectHoldingButton);
			AddControl(GetControls(this), selectFrontButton);
			AddControl(GetControls(this), lifePictureBox);
			AddControl(GetControls(this), holdingPictureBox);
			AddControl(GetControls(this), backPictureBox);
			AddControl(GetControls(this), frontPictureBox);
			AddControl(GetControls(this), genderComboBox);
			AddControl(GetControls(this), phoneTextBox);
			AddControl(GetControls(this), addressTextBox);
			AddControl(GetControls(this), idNumberTextBox);
			AddControl(GetControls(this), refereeTextBox);
			AddControl(GetControls(this), nameTextBox);
			AddControl(GetControls(this), phoneLabel);
			AddControl(GetControls(this), addressLabel);
			AddControl(GetControls(this), idNumberLabel);
			AddControl(GetControls(this), genderLabel);
			AddControl(GetControls(this), refereeLabel);
			AddControl(GetControls(this), nameLabel);
			SetNameText(this, Resources3.StringTable.GetString(43684));
			SetText(this, Resources3.StringTable.GetString(43708));
			ResumeLayoutWith(nameTextBox, false);
			PerformLayoutOf(nameTextBox);
			ResumeLayoutWith(idNumberTextBox, false);
			PerformLayoutOf(idNumberTextBox);
			ResumeLayoutWith(phoneTextBox, false);
			PerformLayoutOf(phoneTextBox);
			ResumeLayoutWith(addressTextBox, false);
			PerformLayoutOf(addressTextBox);
			EndInitOf(frontPictureBox);
			EndInitOf(backPictureBox);
			EndInitOf(holdingPictureBox);
			EndInitOf(lifePictureBox);
			ResumeLayoutWith(refereeTextBox, false);
			PerformLayoutOf(refereeTextBox);
			ResumeLayoutOf(this, false);
			PerformLayoutSafe(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDialogResult(object form, DialogResult result)
		{
			((Form)form).DialogResult = result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseForm(object form)
		{
			((Form)form).Close();
		}

		/// <summary>
		/// Returns the room command handler instance. Both the user and room lookups in
		/// OkButton_Click go through it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetCurrentContext()
		{
			return RoomCommands.RoomCommandHandler.GetInstance();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetInnerValue(object handler)
		{
			return ((RoomCommands.RoomCommandHandler)handler).GetCurrentUser();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUserId(object user)
		{
			return ((VeldeLia.TBUser)user).UserID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUserId(object info, object userId)
		{
			((VeldeLia.CertificatesInfo)info).UserID = (string)userId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSkinText(object textBox)
		{
			return ((CCWin.SkinControl.SkinTextBox)textBox).SkinTxt;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetText(object control)
		{
			return ((Control)control).Text;
		}

		/// <summary>
		/// True for null or an empty string only. Whitespace is treated as content.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsEmpty(object text)
		{
			return string.IsNullOrEmpty((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text)
		{
			return MessageBox.Show((string)text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetName(object info, object name)
		{
			((VeldeLia.CertificatesInfo)info).Name = (string)name;
		}

		/// <summary>
		/// Returns -1 when nothing is selected. Callers test for less than 0 rather than for
		/// equality with -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSelectedIndex(object listControl)
		{
			return ((ListControl)listControl).SelectedIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGender(object info, int gender)
		{
			((VeldeLia.CertificatesInfo)info).Gender = gender;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRefereeId(object info, object refereeId)
		{
			((VeldeLia.CertificatesInfo)info).RefereeID = (string)refereeId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRawValue(object handler)
		{
			return ((RoomCommands.RoomCommandHandler)handler).GetRoom();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRoomId(object room)
		{
			return ((VeldeLia.Room)room).RoomID;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRoomId(object info, object roomId)
		{
			((VeldeLia.CertificatesInfo)info).RoomID = (string)roomId;
		}

		/// <summary>
		/// Counts UTF-16 characters. The cast means a null string throws here instead of returning
		/// 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetLength(object text)
		{
			return ((string)text).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPhoneNum(object info, object phoneNum)
		{
			((VeldeLia.CertificatesInfo)info).PhoneNum = (string)phoneNum;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCertificatesId(object info, object certificatesId)
		{
			((VeldeLia.CertificatesInfo)info).CertificatesID = (string)certificatesId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAddress(object info, object address)
		{
			((VeldeLia.CertificatesInfo)info).Addr = (string)address;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBackgroundImage(object control)
		{
			return ((Control)control).BackgroundImage;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCertificatesName(object info, object certificatesName)
		{
			((VeldeLia.CertificatesInfo)info).CertificatesName = (string)certificatesName;
		}

		/// <summary>
		/// The returned object is expected to be a byte array. The Set* photo helpers cast it with
		/// (byte[]).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertImageToBytes(object image)
		{
			return ImageHelper.Convert((Image)image);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCertPositive(object info, object data)
		{
			((VeldeLia.CertificatesInfo)info).CertPositive = (byte[])data;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCertReverse(object info, object data)
		{
			((VeldeLia.CertificatesInfo)info).CertReverse = (byte[])data;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHodCertPhoto(object info, object data)
		{
			((VeldeLia.CertificatesInfo)info).HodCertPotho = (byte[])data;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLifePhoto(object info, object data)
		{
			((VeldeLia.CertificatesInfo)info).LifePotho = (byte[])data;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle GetTypeHandleByToken(int token)
		{
			return Reflection3.TypeHandleResolver.ResolveHandle(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type ToType(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// The type argument tells SendSerialized how to serialize the data, so it must match the
		/// runtime type of the object passed in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeWithArgs(object handler, Type type, object data, int commandId)
		{
			((RoomCommands.RoomCommandHandler)handler).SendSerialized(type, data, commandId);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowDialogForm(object form)
		{
			return ((Form)form).ShowDialog();
		}

		/// <summary>
		/// Called only after the selection form returned OK, while the form is still undisposed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetImageResult(object selectionForm)
		{
			return ((FileDialogs.ImagePartSelectionForm)selectionForm).GetSelectedImage();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackgroundImage(object control, object image)
		{
			((Control)control).BackgroundImage = (Image)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static char GetKeyChar(object args)
		{
			return ((KeyPressEventArgs)args).KeyChar;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetHandled(object args, bool handled)
		{
			((KeyPressEventArgs)args).Handled = handled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendLayoutOf(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginInitOf(object component)
		{
			((ISupportInitialize)component).BeginInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuspendLayoutFor(object control)
		{
			((Control)control).SuspendLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetArtTextStyle(object label, CCWin.SkinControl.ArtTextStyle style)
		{
			((CCWin.SkinControl.SkinLabel)label).ArtTextStyle = style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTransparentColor()
		{
			return Color.Transparent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderColor(object label, Color color)
		{
			((CCWin.SkinControl.SkinLabel)label).BorderColor = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabIndex(object control, int tabIndex)
		{
			((Control)control).TabIndex = tabIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIcon(object textBox, object icon)
		{
			((CCWin.SkinControl.SkinTextBox)textBox).Icon = (Image)icon;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIconIsButton(object textBox, bool value)
		{
			((CCWin.SkinControl.SkinTextBox)textBox).IconIsButton = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIconMouseState(object textBox, CCWin.SkinClass.ControlState state)
		{
			((CCWin.SkinControl.SkinTextBox)textBox).IconMouseState = state;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMargin(object control, Padding margin)
		{
			((Control)control).Margin = margin;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMinimumSize(object control, Size size)
		{
			((Control)control).MinimumSize = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMouseBack(object textBox, object image)
		{
			((CCWin.SkinControl.SkinTextBox)textBox).MouseBack = (Bitmap)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMouseState(object textBox, CCWin.SkinClass.ControlState state)
		{
			((CCWin.SkinControl.SkinTextBox)textBox).MouseState = state;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNormalBack(object textBox, object image)
		{
			((CCWin.SkinControl.SkinTextBox)textBox).NormlBack = (Bitmap)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPadding(object control, Padding padding)
		{
			((Control)control).Padding = padding;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorderStyle(object textBox, BorderStyle style)
		{
			((TextBoxBase)textBox).BorderStyle = style;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDock(object control, DockStyle dock)
		{
			((Control)control).Dock = dock;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color FromArgbColor(int red, int green, int blue)
		{
			return Color.FromArgb(red, green, blue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWaterColor(object textBox, Color color)
		{
			((CCWin.SkinControl.SkinWaterTextBox)textBox).WaterColor = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWaterText(object textBox, object text)
		{
			((CCWin.SkinControl.SkinWaterTextBox)textBox).WaterText = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddKeyPressHandler(object control, object handler)
		{
			((Control)control).KeyPress += (KeyPressEventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDrawMode(object comboBox, DrawMode mode)
		{
			((ComboBox)comboBox).DrawMode = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormattingEnabled(object listControl, bool value)
		{
			((ListControl)listControl).FormattingEnabled = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetItems(object comboBox)
		{
			return ((ComboBox)comboBox).Items;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddItems(object items, object values)
		{
			((ComboBox.ObjectCollection)items).AddRange((object[])values);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetComboWaterText(object comboBox, object text)
		{
			((CCWin.SkinControl.SkinComboBox)comboBox).WaterText = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackgroundImageLayout(object control, ImageLayout layout)
		{
			((Control)control).BackgroundImageLayout = layout;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSizeMode(object pictureBox, PictureBoxSizeMode mode)
		{
			((PictureBox)pictureBox).SizeMode = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureTabIndex(object pictureBox, int tabIndex)
		{
			((PictureBox)pictureBox).TabIndex = tabIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTabStop(object pictureBox, bool tabStop)
		{
			((PictureBox)pictureBox).TabStop = tabStop;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonControlState(object button, CCWin.SkinClass.ControlState state)
		{
			((CCWin.SkinControl.SkinButton)button).ControlState = state;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDownBack(object button, object image)
		{
			((CCWin.SkinControl.SkinButton)button).DownBack = (Image)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonMouseBack(object button, object image)
		{
			((CCWin.SkinControl.SkinButton)button).MouseBack = (Image)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetButtonNormalBack(object button, object image)
		{
			((CCWin.SkinControl.SkinButton)button).NormlBack = (Image)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
		{
			((ContainerControl)container).AutoScaleDimensions = dimensions;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
		{
			((ContainerControl)container).AutoScaleMode = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object form, Size size)
		{
			((Form)form).ClientSize = size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetNameText(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeLayoutWith(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformLayoutOf(object control)
		{
			((Control)control).PerformLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndInitOf(object component)
		{
			((ISupportInitialize)component).EndInit();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeLayoutOf(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformLayoutSafe(object control)
		{
			((Control)control).PerformLayout();
		}
	}
}
