using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VeldeLia.TaskCtrls;
using Resources3;
using TaskBoard2;

namespace App.TaskWorkspace
{
    internal class TaskWorkspace2 : WorkSpace
    {
        private IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage SubWOPan;
        private System.Windows.Forms.TabPage WODetailPan;
        private TaskWorkspaceForm subWOForm;
        private TaskWorkspaceForm woDetailForm;

        public TaskWorkspace2()
        {
            InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void subWOForm_Load(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab headers are fixed at 432x36, so the two tabs take 864 of the 867-pixel width. Pages
        /// start at (4, 40), below the 36-pixel header row. Each form fills its page inside 3-pixel
        /// padding.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.SubWOPan = new System.Windows.Forms.TabPage();
            this.subWOForm = new TaskWorkspaceForm();
            this.WODetailPan = new System.Windows.Forms.TabPage();
            this.woDetailForm = new TaskWorkspaceForm();
            this.tabControl1.SuspendLayout();
            this.SubWOPan.SuspendLayout();
            this.WODetailPan.SuspendLayout();
            this.SuspendLayout();

            this.tabControl1.Controls.Add(this.SubWOPan);
            this.tabControl1.Controls.Add(this.WODetailPan);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.ItemSize = new System.Drawing.Size(432, 36);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = StringTable.GetString(5342);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(867, 651);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;

            this.SubWOPan.Controls.Add(this.subWOForm);
            this.SubWOPan.Location = new System.Drawing.Point(4, 40);
            this.SubWOPan.Name = StringTable.GetString(87722);
            this.SubWOPan.Padding = new System.Windows.Forms.Padding(3);
            this.SubWOPan.Size = new System.Drawing.Size(859, 607);
            this.SubWOPan.TabIndex = 0;
            this.SubWOPan.Text = StringTable.GetString(87742);
            this.SubWOPan.UseVisualStyleBackColor = true;

            this.subWOForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subWOForm.IsBuyer = false;
            this.subWOForm.Location = new System.Drawing.Point(3, 3);
            this.subWOForm.Name = StringTable.GetString(87766);
            this.subWOForm.SelectedTask = null;
            this.subWOForm.Size = new System.Drawing.Size(853, 601);
            this.subWOForm.TabIndex = 0;
            this.subWOForm.Load += new System.EventHandler(this.subWOForm_Load);

            this.WODetailPan.Controls.Add(this.woDetailForm);
            this.WODetailPan.Location = new System.Drawing.Point(4, 40);
            this.WODetailPan.Name = StringTable.GetString(87804);
            this.WODetailPan.Padding = new System.Windows.Forms.Padding(3);
            this.WODetailPan.Size = new System.Drawing.Size(859, 607);
            this.WODetailPan.TabIndex = 1;
            this.WODetailPan.Text = StringTable.GetString(87824);
            this.WODetailPan.UseVisualStyleBackColor = true;

            this.woDetailForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.woDetailForm.IsBuyer = true;
            this.woDetailForm.Location = new System.Drawing.Point(3, 3);
            this.woDetailForm.Name = StringTable.GetString(87848);
            this.woDetailForm.SelectedTask = null;
            this.woDetailForm.Size = new System.Drawing.Size(853, 601);
            this.woDetailForm.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = StringTable.GetString(87886);
            this.Size = new System.Drawing.Size(867, 651);
            this.tabControl1.ResumeLayout(false);
            this.SubWOPan.ResumeLayout(false);
            this.WODetailPan.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
