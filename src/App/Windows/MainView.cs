using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using App.TaskWorkspace;
using VeldeLia;
using TaskBoard2;
using Resources3;

namespace App.Windows
{
    class MainView : UserControl
    {
        private IContainer components = null;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MainView()
        {
            InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit Dispose, not on the finalizer
            // path, and only when a container exists.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Base disposal always runs last, so the control itself is released even without a
            // container.
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            Name = StringTable.GetString(87694);
            Size = new Size(795, 660);
            ResumeLayout(false);
        }
    }
}
