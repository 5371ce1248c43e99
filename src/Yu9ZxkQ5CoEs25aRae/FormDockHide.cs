using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using VeldeLia;

namespace Yu9ZxkQ5CoEs25aRae
{
    partial class FormDockHide : System.ComponentModel.Component
    {
        Form attachedForm;
        bool isHidden;
        Rectangle formBounds;
        FormDockHideStatus status;
        internal DockHideType dockType;
        System.Windows.Forms.Timer checkTimer;
        bool resetRequested;
        private System.ComponentModel.IContainer components;

        partial void Y5URw4QQsRauRnySG9(FormDockHide instance);

        public FormDockHide()
        {
            this.status = FormDockHideStatus.ShowNormally;
            // Runs before InitializeComponent, so checkTimer and components are still null here.
            Y5URw4QQsRauRnySG9(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// The container must not be null, and it disposes this component when it is disposed.
        /// </summary>
        public FormDockHide(System.ComponentModel.IContainer container)
        {
            this.status = FormDockHideStatus.ShowNormally;
            Y5URw4QQsRauRnySG9(this);
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            // The timer is created enabled at 300 ms, so it ticks about three times a second even
            // before a form is attached.
            this.InitializeComponent();
        }

        /// <summary>
        /// Passing null only clears the reference. Handlers added to a previously attached form
        /// stay subscribed.
        /// </summary>
        public void AttachForm(Form f)
        {
            this.attachedForm = f;

            if (this.attachedForm != null)
            {
                this.attachedForm.LocationChanged += new EventHandler(OnFormLocationChanged);
                this.attachedForm.SizeChanged += new EventHandler(OnFormSizeChanged);
                this.attachedForm.TopMost = true;
            }
        }

        private void OnCheckTimerTick(object sender, EventArgs e)
        {
        }

        private void OnFormLocationChanged(object sender, EventArgs e)
        {
        }

        private void UpdateDockHide()
        {
        }

        private void OnFormSizeChanged(object sender, EventArgs e)
        {
        }

        public void ResetToNormal()
        {
            // This only records the request. The form's bounds and visibility are not changed
            // here.
            this.resetRequested = true;
            this.status = FormDockHideStatus.ShowNormally;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkTimer = new System.Windows.Forms.Timer(this.components);
            this.checkTimer.Enabled = true;
            this.checkTimer.Interval = 300;
            this.checkTimer.Tick += new EventHandler(OnCheckTimerTick);

        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                {
                    // This also disposes checkTimer, which was created in this container, and so
                    // stops its ticks.
                    components.Dispose();
                }
            base.Dispose(disposing);
        }
    }
}
