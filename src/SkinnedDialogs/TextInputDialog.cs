using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Resources;

namespace SkinnedDialogs
{
    /// <summary>
    /// Dialog with one skinned text box and a confirm button. The caller shows it modally and reads
    /// EnteredText once the result is OK.
    /// </summary>
    class TextInputDialog: Forms2.SkinFormBase
    {
        public TextInputDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays null unless assigned elsewhere. Dispose releases it only when it is non-null.
        /// </summary>
        private object components;
        /// <summary>
        /// Holds a CCWin SkinTextBox. The helpers cast it back on every use, so it must never hold
        /// any other type.
        /// </summary>
        private object inputBox;
        private object confirmButton;

        private void ConfirmButton_Click(object sender, EventArgs e)
        {
            // The text is read from the inner SkinTxt, not the outer SkinTextBox. Null and "" both
            // count as empty, but whitespace-only input counts as entered.
            if(!IsStringEmpty(GetControlText(GetInnerTextBox(inputBox))))
            {
                // The button's DialogResult is Cancel, and WinForms assigns that to the form
                // before Click is raised. Setting OK here replaces it, and it must come before
                // CloseForm so ShowDialog returns OK.
                SetDialogResult(this, DialogResult.OK);
                CloseForm(this);
            }
            else
            {
                ShowMessage(Resources3.StringTable.GetString(13916));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string EnteredText()
        {
            // Returns the inner box's current text. Read it only after an OK result, because
            // otherwise it may be empty.
            return (string)GetControlText(GetInnerTextBox(inputBox));
        }

        protected override void Dispose(bool disposing)
        {
            // When disposing is false this runs on the finalizer path, where other managed objects
            // must not be touched.
            if(disposing && components != null)
            {
                DisposeObject(components);
            }
            // Always called, so the base form releases its own resources even when components is
            // null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on both the text box and the form before the property sets and
        /// resumed at the end, so the many changes cause one layout pass instead of one each. The
        /// inner box docks Fill inside the outer box's padding (5,5,28,5). Its width is therefore
        /// 202-5-28 = 169, which matches its explicit size, and the outer height is 28 to match
        /// MinimumSize. Tab order puts the inner box (0) and outer box (36) before the button
        /// (139). AutoScaleDimensions 6x12 with Font mode rescales the controls when the runtime
        /// font metrics differ.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources=new ComponentResourceManager(TypeFromHandle(GetTypeHandle(33554468)));
            inputBox=new CCWin.SkinControl.SkinTextBox();
            confirmButton=new CCWin.SkinControl.SkinButton();
            SuspendControlLayout(inputBox);
            SuspendContainerLayout(this);

            SetBackColor(inputBox,GetTransparentColor());
            SetIcon(inputBox,null);
            SetIconIsButton(inputBox,false);
            SetIconMouseState(inputBox,CCWin.SkinClass.ControlState.Normal);
            SetLocation(inputBox,new Point(75,82));
            SetMargin(inputBox,new Padding(0));
            SetMinimumSize(inputBox,new Size(28,28));
            SetMouseBack(inputBox,null);
            SetMouseState(inputBox,CCWin.SkinClass.ControlState.Normal);
            SetControlName(inputBox,Resources3.StringTable.GetString(13936));
            SetNormalBack(inputBox,null);
            SetPadding(inputBox,new Padding(5,5,28,5));
            SetSize(inputBox,new Size(202,28));

            SetBorderStyle(GetInnerTextBox(inputBox),BorderStyle.None);
            SetDock(GetInnerTextBox(inputBox),DockStyle.Fill);
            SetFont(GetInnerTextBox(inputBox),new Font(Resources3.StringTable.GetString(1276),9.75f));
            SetLocation(GetInnerTextBox(inputBox),new Point(5,5));
            SetControlName(GetInnerTextBox(inputBox),Resources3.StringTable.GetString(7378));
            SetSize(GetInnerTextBox(inputBox),new Size(169,15));
            SetTabIndex(GetInnerTextBox(inputBox),0);
            SetWaterColor(GetInnerTextBox(inputBox),MakeColor(127,127,127));
            SetWaterText(GetInnerTextBox(inputBox),Resources3.StringTable.GetString(13958));
            SetTabIndex(inputBox,36);

            SetBackColor(confirmButton,GetTransparentColor());
            SetBaseColor(confirmButton,MakeColor(97,159,215));
            SetButtonControlState(confirmButton,CCWin.SkinClass.ControlState.Normal);
            SetButtonDialogResult(confirmButton,DialogResult.Cancel);
            SetDownBack(confirmButton,(Image)GetResourceObject(resources,Resources3.StringTable.GetString(3378)));
            SetDrawType(confirmButton,CCWin.SkinControl.DrawStyle.Img);
            SetFont(confirmButton,new Font(Resources3.StringTable.GetString(1276),9f,FontStyle.Regular,GraphicsUnit.Point,(byte)134));
            SetLocation(confirmButton,new Point(133,134));
            SetButtonMouseBack(confirmButton,(Image)GetResourceObject(resources,Resources3.StringTable.GetString(3416)));
            SetControlName(confirmButton,Resources3.StringTable.GetString(3456));
            SetButtonNormalBack(confirmButton,(Image)GetResourceObject(resources,Resources3.StringTable.GetString(3476)));
            SetSize(confirmButton,new Size(69,24));
            SetTabIndex(confirmButton,139);
            SetControlText(confirmButton,Resources3.StringTable.GetString(11226));
            SetUseVisualStyleBackColor(confirmButton,false);
            AddClickHandler(confirmButton,new EventHandler(ConfirmButton_Click));

            SetAutoScaleDimensions(this,new SizeF(6f,12f));
            SetAutoScaleMode(this,AutoScaleMode.Font);
            SetClientSize(this,new Size(353,190));
            AddControl(GetControls(this),confirmButton);
            AddControl(GetControls(this),inputBox);
            SetFormName(this,Resources3.StringTable.GetString(13990));
            SetControlText(this,Resources3.StringTable.GetString(14018));
            ResumeControlLayout(inputBox,false);
            PerformControlLayout(inputBox);
            ResumeFormLayout(this,false);
        }

        /// <summary>
        /// Every text, watermark and font setting targets this inner control. SetWaterColor and
        /// SetWaterText cast it to SkinWaterTextBox, and SetBorderStyle casts it to TextBoxBase, so
        /// it must be both.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetInnerTextBox(object a)
        {
            return ((CCWin.SkinControl.SkinTextBox)a).SkinTxt;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControlText(object a)
        {
            return ((Control)a).Text;
        }

        /// <summary>
        /// Whitespace is not treated as empty here. Use IsNullOrWhiteSpace if blank input should be
        /// rejected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsStringEmpty(object a)
        {
            return string.IsNullOrEmpty((string)a);
        }

        /// <summary>
        /// The DialogResult of the message box is returned but ignored by the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object a)
        {
            return MessageBox.Show((string)a);
        }

        /// <summary>
        /// Must run before CloseForm. Close on a modal form keeps whatever result was last
        /// assigned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDialogResult(object a, DialogResult b)
        {
            ((Form)a).DialogResult=b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseForm(object a)
        {
            ((Form)a).Close();
        }

        /// <summary>
        /// Throws InvalidCastException if the object is not IDisposable, and NullReferenceException
        /// if it is null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object a)
        {
            ((IDisposable)a).Dispose();
        }

        /// <summary>
        /// Resolves the type whose embedded resources ComponentResourceManager loads. The button's
        /// down, hover and normal images come from that type, so it must resolve to the type that
        /// owns them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle GetTypeHandle(int token)
        {
            return Reflection3.TypeHandleResolver.ResolveHandle(token);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type TypeFromHandle(RuntimeTypeHandle a)
        {
            return Type.GetTypeFromHandle(a);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object a)
        {
            ((Control)a).SuspendLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendContainerLayout(object a)
        {
            ((Control)a).SuspendLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object a, Color b)
        {
            ((Control)a).BackColor=b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIcon(object a, object b)
        {
            ((CCWin.SkinControl.SkinTextBox)a).Icon=(Image)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIconIsButton(object a, bool b)
        {
            ((CCWin.SkinControl.SkinTextBox)a).IconIsButton=b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIconMouseState(object a, CCWin.SkinClass.ControlState b)
        {
            ((CCWin.SkinControl.SkinTextBox)a).IconMouseState=b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLocation(object a, Point b)
        {
            ((Control)a).Location=b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMargin(object a, Padding b)
        {
            ((Control)a).Margin=b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMinimumSize(object a, Size b)
        {
            ((Control)a).MinimumSize=b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMouseBack(object a, object b)
        {
            ((CCWin.SkinControl.SkinTextBox)a).MouseBack=(Bitmap)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMouseState(object a, CCWin.SkinClass.ControlState b)
        {
            ((CCWin.SkinControl.SkinTextBox)a).MouseState=b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object a, object b)
        {
            ((Control)a).Name=(string)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetNormalBack(object a, object b)
        {
            ((CCWin.SkinControl.SkinTextBox)a).NormlBack=(Bitmap)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPadding(object a, Padding b)
        {
            ((Control)a).Padding=b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSize(object a, Size b)
        {
            ((Control)a).Size=b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBorderStyle(object a, BorderStyle b)
        {
            ((TextBoxBase)a).BorderStyle=b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDock(object a, DockStyle b)
        {
            ((Control)a).Dock=b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFont(object a, object b)
        {
            ((Control)a).Font=(Font)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object a, int b)
        {
            ((Control)a).TabIndex=b;
        }

        /// <summary>
        /// The alpha is fixed at 255. Each component must be in 0..255, or Color.FromArgb throws
        /// ArgumentException; for example, (97,159,215) is valid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color MakeColor(int a, int b, int c)
        {
            return Color.FromArgb(a, b, c);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWaterColor(object a, Color b)
        {
            ((CCWin.SkinControl.SkinWaterTextBox)a).WaterColor=b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetWaterText(object a, object b)
        {
            ((CCWin.SkinControl.SkinWaterTextBox)a).WaterText=(string)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBaseColor(object a, Color b)
        {
            ((CCWin.SkinControl.SkinButton)a).BaseColor=b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonControlState(object a, CCWin.SkinClass.ControlState b)
        {
            ((CCWin.SkinControl.SkinButton)a).ControlState=b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object a, DialogResult b)
        {
            ((Button)a).DialogResult=b;
        }

        /// <summary>
        /// ResourceManager.GetObject returns null for a missing name. The (Image) cast then passes
        /// null, and the button is drawn without that image instead of throwing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object a, object b)
        {
            return ((ResourceManager)a).GetObject((string)b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDownBack(object a, object b)
        {
            ((CCWin.SkinControl.SkinButton)a).DownBack=(Image)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDrawType(object a, CCWin.SkinControl.DrawStyle b)
        {
            ((CCWin.SkinControl.SkinButton)a).DrawType=b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonMouseBack(object a, object b)
        {
            ((CCWin.SkinControl.SkinButton)a).MouseBack=(Image)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonNormalBack(object a, object b)
        {
            ((CCWin.SkinControl.SkinButton)a).NormlBack=(Image)b;
        }

        /// <summary>
        /// Shared by the button caption and the form title, since both are Control.Text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object a, object b)
        {
            ((Control)a).Text=(string)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object a, bool b)
        {
            ((ButtonBase)a).UseVisualStyleBackColor=b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object a, object b)
        {
            ((Control)a).Click+=(EventHandler)b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object a, SizeF b)
        {
            ((ContainerControl)a).AutoScaleDimensions=b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object a, AutoScaleMode b)
        {
            ((ContainerControl)a).AutoScaleMode=b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object a, Size b)
        {
            ((Form)a).ClientSize=b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetControls(object a)
        {
            return ((Control)a).Controls;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddControl(object a, object b)
        {
            ((Control.ControlCollection)a).Add((Control)b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormName(object a, object b)
        {
            ((Control)a).Name=(string)b;
        }

        /// <summary>
        /// ResumeLayout(false) defers the pending layout, and PerformControlLayout then forces it
        /// for the text box alone, so the docked inner box takes its final size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object a, bool b)
        {
            ((Control)a).ResumeLayout(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object a)
        {
            ((Control)a).PerformLayout();
        }

        /// <summary>
        /// The form resumes without an immediate layout pass and lays out its children when it is
        /// first shown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object a, bool b)
        {
            ((Control)a).ResumeLayout(b);
        }
    }
}
