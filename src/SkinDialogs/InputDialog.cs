using Bootstrap5;
using CCWin.SkinControl;
using CCWin.SkinClass;
using Forms2;
using Reflection3;
using Resources3;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace SkinDialogs
{
    internal partial class InputDialog : SkinFormBase
    {
        private bool flag;
        private object originalText;
        private object enteredText;
        private object components;
        private object promptLabel;
        private object inputTextBox;
        private object cancelButton;
        private object okButton;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InputDialog() : this("")
        {
            // This runs after the chained constructor's body has finished.
            InitializeEnvironment();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InputDialog(string text)
        {
            InitializeComponent();
            originalText = text;
            SetControlText(GetInnerTextBox(inputTextBox), text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string EnteredText()
        {
            // This is null until OK has been clicked once. After that it holds the last trimmed
            // text, whatever result followed.
            return (string) enteredText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CancelButton_Click(object sender, EventArgs e)
        {
            SetDialogResult(this, DialogResult.Cancel);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OkButton_Click(object sender, EventArgs e)
        {
            // The text is trimmed before any check, so "  abc " is stored as "abc" and input of
            // only spaces counts as empty. It is stored before the checks run, so EnteredText also
            // returns text that was rejected or treated as cancel.
            enteredText = TrimText(GetControlText(GetInnerTextBox(inputTextBox)));
            if (IsTextEmpty(enteredText))
            {
                ShowMessage(StringTable.GetString(13472));
                // The result set here is the one the caller gets. None keeps the modal window open
                // so the user can correct the input.
                SetDialogResult(this, DialogResult.None);
                return;
            }
            // This runs before the forbidden-text check, so an unchanged value closes as Cancel
            // even if it contains forbidden text. The == comparison is ordinal and case-sensitive,
            // so "Abc" differs from "abc".
            if (AreEqualStrings(enteredText, originalText))
            {
                SetDialogResult(this, DialogResult.Cancel);
                return;
            }
            // Either of the two table strings found anywhere in the trimmed text rejects it.
            // Contains is ordinal and case-sensitive.
            if (ContainsText(enteredText, StringTable.GetString(13490)) || ContainsText(enteredText, StringTable.GetString(13496)))
            {
                ShowMessage(StringTable.GetString(13502));
                SetDialogResult(this, DialogResult.None);
                return;
            }
            SetDialogResult(this, DialogResult.OK);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The components field can be null because nothing in InitializeComponent assigns it.
            // It is only disposed when disposing is true, not on the finalizer path.
            if (disposing && components != null)
            {
                DisposeObject(components);
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(ResolveType(GetTypeHandleByToken(33554466)));
            promptLabel = new SkinLabel();
            inputTextBox = new SkinTextBox();
            cancelButton = new SkinButton();
            okButton = new SkinButton();
            SuspendControlLayout(inputTextBox);
            SuspendFormLayout(this);

            SetLabelTextStyle(promptLabel, ArtTextStyle.None);
            SetAutoSize(promptLabel, true);
            SetBackColor(promptLabel, GetTransparentColor());
            SetBorderColor(promptLabel, GetWhiteColor());
            SetFont(promptLabel, new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134));
            SetLocation(promptLabel, new Point(7, 59));
            SetControlName(promptLabel, StringTable.GetString(1026));
            SetSize(promptLabel, new Size(68, 17));
            SetTabIndex(promptLabel, 0);
            SetControlText(promptLabel, StringTable.GetString(13530));

            SetBackColor(inputTextBox, GetTransparentColor());
            SetTextBoxIcon(inputTextBox, null);
            SetIconIsButton(inputTextBox, false);
            SetIconMouseState(inputTextBox, ControlState.Normal);
            SetLocation(inputTextBox, new Point(78, 53));
            SetMargin(inputTextBox, new Padding(0));
            SetMinimumSize(inputTextBox, new Size(28, 28));
            SetTextBoxMouseBack(inputTextBox, null);
            SetTextBoxMouseState(inputTextBox, ControlState.Normal);
            SetControlName(inputTextBox, StringTable.GetString(10842));
            SetTextBoxNormalBack(inputTextBox, null);
            SetPadding(inputTextBox, new Padding(5));
            SetSize(inputTextBox, new Size(211, 28));
            SetBorderStyle(GetInnerTextBox(inputTextBox), BorderStyle.None);
            SetDock(GetInnerTextBox(inputTextBox), DockStyle.Fill);
            SetFont(GetInnerTextBox(inputTextBox), new Font(StringTable.GetString(1276), 9.75f));
            SetLocation(GetInnerTextBox(inputTextBox), new Point(5, 5));
            SetControlName(GetInnerTextBox(inputTextBox), StringTable.GetString(7378));
            SetSize(GetInnerTextBox(inputTextBox), new Size(201, 18));
            SetTabIndex(GetInnerTextBox(inputTextBox), 0);
            SetWaterColor(GetInnerTextBox(inputTextBox), CreateColor(127, 127, 127));
            SetWaterText(GetInnerTextBox(inputTextBox), "");
            SetTabIndex(inputTextBox, 1);

            SetAnchor(cancelButton, AnchorStyles.Bottom);
            SetBackColor(cancelButton, GetTransparentColor());
            SetButtonBaseColor(cancelButton, CreateColor(97, 159, 215));
            SetButtonControlState(cancelButton, ControlState.Normal);
            SetButtonDialogResult(cancelButton, DialogResult.Cancel);
            SetButtonDownBack(cancelButton, GetResourceObject(resources, StringTable.GetString(11414)));
            SetButtonDrawType(cancelButton, DrawStyle.Img);
            SetFont(cancelButton, new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134));
            SetLocation(cancelButton, new Point(128, 94));
            SetButtonMouseBack(cancelButton, GetResourceObject(resources, StringTable.GetString(11458)));
            SetControlName(cancelButton, StringTable.GetString(11504));
            SetButtonNormalBack(cancelButton, GetResourceObject(resources, StringTable.GetString(11530)));
            SetSize(cancelButton, new Size(69, 24));
            SetTabIndex(cancelButton, 9);
            SetControlText(cancelButton, StringTable.GetString(4516));
            SetUseVisualStyleBackColor(cancelButton, false);
            AddClickHandler(cancelButton, new EventHandler(CancelButton_Click));

            SetAnchor(okButton, AnchorStyles.Bottom);
            SetBackColor(okButton, GetTransparentColor());
            SetButtonBaseColor(okButton, CreateColor(97, 159, 215));
            SetButtonControlState(okButton, ControlState.Normal);
            SetButtonDialogResult(okButton, DialogResult.Cancel);
            SetButtonDownBack(okButton, GetResourceObject(resources, StringTable.GetString(11746)));
            SetButtonDrawType(okButton, DrawStyle.Img);
            SetFont(okButton, new Font(StringTable.GetString(1276), 9f, FontStyle.Regular, GraphicsUnit.Point, 134));
            SetLocation(okButton, new Point(220, 94));
            SetButtonMouseBack(okButton, GetResourceObject(resources, StringTable.GetString(11790)));
            SetControlName(okButton, StringTable.GetString(11836));
            SetButtonNormalBack(okButton, GetResourceObject(resources, StringTable.GetString(11862)));
            SetSize(okButton, new Size(69, 24));
            SetTabIndex(okButton, 8);
            SetControlText(okButton, StringTable.GetString(11226));
            SetUseVisualStyleBackColor(okButton, false);
            AddClickHandler(okButton, new EventHandler(OkButton_Click));

            SetAutoScaleDimensions(this, new SizeF(6f, 12f));
            SetAutoScaleMode(this, AutoScaleMode.Font);
            SetFormClientSize(this, new Size(299, 134));
            AddControl(GetControls(this), cancelButton);
            AddControl(GetControls(this), okButton);
            AddControl(GetControls(this), inputTextBox);
            AddControl(GetControls(this), promptLabel);
            SetFormName(this, StringTable.GetString(13544));
            SetStartPosition(this, FormStartPosition.CenterParent);
            SetControlText(this, StringTable.GetString(13586));
            ResumeControlLayout(inputTextBox, false);
            PerformControlLayout(inputTextBox);
            ResumeFormLayout(this, false);
            PerformFormLayout(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeEnvironment()
        {
            StartupHelper.Run2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInnerTextBox(object a)
        {
            // The inner SkinTxt box holds the typed text. The outer SkinTextBox only frames it.
            return ((SkinTextBox) a).SkinTxt;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object a, object b)
        {
            ((Control) a).Text = (string) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object a)
        {
            return ((Control) a).Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object a, DialogResult b)
        {
            ((Form) a).DialogResult = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object a)
        {
            // This returns what the user typed, untrimmed.
            return ((Control) a).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object TrimText(object a)
        {
            // This removes leading and trailing white space only, not inner spaces.
            return ((string) a).Trim();
        }

        /// <summary>
        /// An empty string or null both count as empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsTextEmpty(object a)
        {
            // Callers pass trimmed text, so whitespace-only input also lands here as empty.
            return string.IsNullOrEmpty((string) a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object a)
        {
            // This shows a message box with no owner and blocks until it is dismissed.
            return MessageBox.Show((string) a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreEqualStrings(object a, object b)
        {
            // This is true when both are null. If only one is null, it is false and does not
            // throw.
            return (string) a == (string) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsText(object a, object b)
        {
            // This throws when either argument is null.
            return ((string) a).Contains((string) b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object a)
        {
            ((IDisposable) a).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetTypeHandleByToken(int token)
        {
            // This is turned into a Type for ComponentResourceManager, which looks up resources by
            // that type's name.
            return TypeHandleResolver.ResolveHandle(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type ResolveType(RuntimeTypeHandle a)
        {
            return Type.GetTypeFromHandle(a);
        }

        /// <summary>
        /// Layout is held while many properties change, so it runs once and not after every setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object a)
        {
            ((Control) a).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendFormLayout(object a)
        {
            ((Control) a).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelTextStyle(object a, ArtTextStyle b)
        {
            ((SkinLabel) a).ArtTextStyle = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object a, bool b)
        {
            ((Control) a).AutoSize = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object a, Color b)
        {
            ((Control) a).BackColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderColor(object a, Color b)
        {
            ((SkinLabel) a).BorderColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object a, object b)
        {
            ((Control) a).Font = (Font) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLocation(object a, Point b)
        {
            ((Control) a).Location = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object a, object b)
        {
            ((Control) a).Name = (string) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object a, Size b)
        {
            ((Control) a).Size = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object a, int b)
        {
            ((Control) a).TabIndex = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxIcon(object a, object b)
        {
            ((SkinTextBox) a).Icon = (Image) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIconIsButton(object a, bool b)
        {
            ((SkinTextBox) a).IconIsButton = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIconMouseState(object a, ControlState b)
        {
            ((SkinTextBox) a).IconMouseState = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMargin(object a, Padding b)
        {
            ((Control) a).Margin = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimumSize(object a, Size b)
        {
            ((Control) a).MinimumSize = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxMouseBack(object a, object b)
        {
            ((SkinTextBox) a).MouseBack = (Bitmap) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxMouseState(object a, ControlState b)
        {
            ((SkinTextBox) a).MouseState = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextBoxNormalBack(object a, object b)
        {
            ((SkinTextBox) a).NormlBack = (Bitmap) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPadding(object a, Padding b)
        {
            ((Control) a).Padding = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object a, BorderStyle b)
        {
            ((TextBoxBase) a).BorderStyle = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object a, DockStyle b)
        {
            ((Control) a).Dock = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color CreateColor(int a, int b, int c)
        {
            // Each value must be 0 to 255, or FromArgb throws. Alpha is fully opaque.
            return Color.FromArgb(a, b, c);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWaterColor(object a, Color b)
        {
            ((SkinWaterTextBox) a).WaterColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWaterText(object a, object b)
        {
            ((SkinWaterTextBox) a).WaterText = (string) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object a, AnchorStyles b)
        {
            ((Control) a).Anchor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonBaseColor(object a, Color b)
        {
            ((SkinButton) a).BaseColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonControlState(object a, ControlState b)
        {
            ((SkinButton) a).ControlState = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object a, DialogResult b)
        {
            ((System.Windows.Forms.Button) a).DialogResult = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object a, object b)
        {
            // ResourceManager.GetObject returns null for a name it does not have, so the button
            // image is then left unset.
            return ((System.Resources.ResourceManager) a).GetObject((string) b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonDownBack(object a, object b)
        {
            ((SkinButton) a).DownBack = (Image) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonDrawType(object a, DrawStyle b)
        {
            ((SkinButton) a).DrawType = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonMouseBack(object a, object b)
        {
            ((SkinButton) a).MouseBack = (Image) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonNormalBack(object a, object b)
        {
            ((SkinButton) a).NormlBack = (Image) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object a, bool b)
        {
            ((ButtonBase) a).UseVisualStyleBackColor = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object a, object b)
        {
            ((Control) a).Click += (EventHandler) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object a, SizeF b)
        {
            ((ContainerControl) a).AutoScaleDimensions = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object a, AutoScaleMode b)
        {
            ((ContainerControl) a).AutoScaleMode = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object a, Size b)
        {
            ((Form) a).ClientSize = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object a)
        {
            return ((Control) a).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object a, object b)
        {
            ((Control.ControlCollection) a).Add((Control) b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object a, object b)
        {
            ((Control) a).Name = (string) b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object a, FormStartPosition b)
        {
            ((Form) a).StartPosition = b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object a, bool b)
        {
            ((Control) a).ResumeLayout(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object a)
        {
            ((Control) a).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object a, bool b)
        {
            ((Control) a).ResumeLayout(b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformFormLayout(object a)
        {
            ((Control) a).PerformLayout();
        }
    }
}
