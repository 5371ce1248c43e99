using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ReleaseTaskDialogs
{
        internal class ReleaseTaskForm : Forms2.SkinFormBase
        {
            private IContainer components = null;
            private VeldeLia.OtherReleaseTaskTemp tmpTask;

            public ReleaseTaskForm()
            {
                InitializeComponent();
            }

            protected override void OnLoad(EventArgs e)
            {
                this.tBox_ManCount.SkinTxt.Text = "1";
                // SelectedTask must be set before the form is shown, or this line throws during
                // load.
                this.tBox_Money.SkinTxt.Text = this.tmpTask.Money.ToString();
                base.OnLoad(e);
            }

            public VeldeLia.OtherReleaseTaskTemp SelectedTask
            {
                get { return tmpTask; }
                set { tmpTask = value; } 
            }

            private void btn_cancel_Click(object sender, EventArgs e)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }

            private void btn_find_Click(object sender, EventArgs e)
            {
                // Empty, non-numeric or overflowing input throws into the catch below, which shows
                // one message and keeps the dialog open.
                try
                {
                    decimal money = decimal.Parse(this.tBox_Money.SkinTxt.Text);
                    // Fractional amounts are allowed if they are at least 1, so 1.5 passes and 0.5
                    // is rejected.
                    if (money < 1) { MessageBox.Show("任务金额至少为1元！"); return; }
                    int buyCount = 0;
                    // The participant count must be a whole number above zero.
                    if (int.Parse(this.tBox_ManCount.SkinTxt.Text) <= 0) { MessageBox.Show("执行人数大于0！"); return; }
                    else buyCount = int.Parse(this.tBox_ManCount.SkinTxt.Text);
                    VeldeLia.OtherReleaseTask task = tmpTask.CreaterOtherReleaseTask();
                    task.Money = money;
                    task.BuyersCount = buyCount;
                    RoomCommands.RoomCommandHandler.GetInstance().SendSerialized(typeof(VeldeLia.OtherReleaseTask), task, 0x111);
                    // OK is set only after the send call returns without throwing.
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch
                {
                    MessageBox.Show("请输入正确的数字！");
                }
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }
                base.Dispose(disposing);
            }

            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReleaseTaskDialogs.ReleaseTaskForm));
                this.tBox_Money = new CCWin.SkinControl.SkinTextBox();
                this.btn_cancel = new CCWin.SkinControl.SkinButton();
                this.btn_find = new CCWin.SkinControl.SkinButton();
                this.label2 = new CCWin.SkinControl.SkinLabel();
                this.tBox_ManCount = new CCWin.SkinControl.SkinTextBox();
                this.lb_taskState = new CCWin.SkinControl.SkinLabel();
                this.tBox_Money.SuspendLayout();
                this.tBox_ManCount.SuspendLayout();
                this.SuspendLayout();
                // 
                // tBox_Money
                // 
                this.tBox_Money.BackColor = System.Drawing.Color.Transparent;
                this.tBox_Money.Icon = null;
                this.tBox_Money.IconIsButton = false;
                this.tBox_Money.IconMouseState = CCWin.SkinClass.ControlState.Normal;
                this.tBox_Money.Location = new System.Drawing.Point(85, 52);
                this.tBox_Money.Margin = new System.Windows.Forms.Padding(0);
                this.tBox_Money.MinimumSize = new System.Drawing.Size(28, 28);
                this.tBox_Money.MouseBack = null;
                this.tBox_Money.MouseState = CCWin.SkinClass.ControlState.Normal;
                this.tBox_Money.Name = "tBox_Money";
                this.tBox_Money.NormlBack = null;
                this.tBox_Money.Padding = new System.Windows.Forms.Padding(5);
                this.tBox_Money.Size = new System.Drawing.Size(159, 28);
                // 
                // 
                // 
                this.tBox_Money.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.tBox_Money.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
                this.tBox_Money.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
                this.tBox_Money.SkinTxt.Location = new System.Drawing.Point(5, 5);
                this.tBox_Money.SkinTxt.Name = "BaseText";
                this.tBox_Money.SkinTxt.Size = new System.Drawing.Size(149, 15);
                this.tBox_Money.SkinTxt.TabIndex = 0;
                this.tBox_Money.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
                this.tBox_Money.SkinTxt.WaterText = "1";
                this.tBox_Money.TabIndex = 131;
                // 
                // btn_cancel
                // 
                this.btn_cancel.BackColor = System.Drawing.Color.Transparent;
                this.btn_cancel.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(159)))), ((int)(((byte)(215)))));
                this.btn_cancel.ControlState = CCWin.SkinClass.ControlState.Normal;
                this.btn_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.btn_cancel.DownBack = ((System.Drawing.Image)(resources.GetObject("btn_cancel.DownBack")));
                this.btn_cancel.DrawType = CCWin.SkinControl.DrawStyle.Img;
                this.btn_cancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.btn_cancel.Location = new System.Drawing.Point(85, 140);
                this.btn_cancel.MouseBack = ((System.Drawing.Image)(resources.GetObject("btn_cancel.MouseBack")));
                this.btn_cancel.Name = "btn_cancel";
                this.btn_cancel.NormlBack = ((System.Drawing.Image)(resources.GetObject("btn_cancel.NormlBack")));
                this.btn_cancel.Size = new System.Drawing.Size(69, 24);
                this.btn_cancel.TabIndex = 140;
                this.btn_cancel.Text = "取消";
                this.btn_cancel.UseVisualStyleBackColor = false;
                this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
                // 
                // btn_find
                // 
                this.btn_find.BackColor = System.Drawing.Color.Transparent;
                this.btn_find.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(97)))), ((int)(((byte)(159)))), ((int)(((byte)(215)))));
                this.btn_find.ControlState = CCWin.SkinClass.ControlState.Normal;
                this.btn_find.DownBack = ((System.Drawing.Image)(resources.GetObject("btn_find.DownBack")));
                this.btn_find.DrawType = CCWin.SkinControl.DrawStyle.Img;
                this.btn_find.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.btn_find.Location = new System.Drawing.Point(160, 140);
                this.btn_find.MouseBack = ((System.Drawing.Image)(resources.GetObject("btn_find.MouseBack")));
                this.btn_find.Name = "btn_find";
                this.btn_find.NormlBack = ((System.Drawing.Image)(resources.GetObject("btn_find.NormlBack")));
                this.btn_find.Size = new System.Drawing.Size(69, 24);
                this.btn_find.TabIndex = 139;
                this.btn_find.Text = "确定";
                this.btn_find.UseVisualStyleBackColor = false;
                this.btn_find.Click += new System.EventHandler(this.btn_find_Click);
                // 
                // label2
                // 
                this.label2.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
                this.label2.AutoSize = true;
                this.label2.BackColor = System.Drawing.Color.Transparent;
                this.label2.BorderColor = System.Drawing.Color.White;
                this.label2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.label2.Location = new System.Drawing.Point(35, 60);
                this.label2.Name = "label2";
                this.label2.Size = new System.Drawing.Size(41, 12);
                this.label2.TabIndex = 141;
                this.label2.Text = "000";
                // 
                // tBox_ManCount
                // 
                this.tBox_ManCount.BackColor = System.Drawing.Color.Transparent;
                this.tBox_ManCount.Icon = null;
                this.tBox_ManCount.IconIsButton = false;
                this.tBox_ManCount.IconMouseState = CCWin.SkinClass.ControlState.Normal;
                this.tBox_ManCount.Location = new System.Drawing.Point(85, 95);
                this.tBox_ManCount.Margin = new System.Windows.Forms.Padding(0);
                this.tBox_ManCount.MinimumSize = new System.Drawing.Size(28, 28);
                this.tBox_ManCount.MouseBack = null;
                this.tBox_ManCount.MouseState = CCWin.SkinClass.ControlState.Normal;
                this.tBox_ManCount.Name = "tBox_ManCount";
                this.tBox_ManCount.NormlBack = null;
                this.tBox_ManCount.Padding = new System.Windows.Forms.Padding(5);
                this.tBox_ManCount.Size = new System.Drawing.Size(159, 28);
                // 
                // 
                // 
                this.tBox_ManCount.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.tBox_ManCount.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
                this.tBox_ManCount.SkinTxt.Font = new System.Drawing.Font("微软雅黑", 9.75F);
                this.tBox_ManCount.SkinTxt.Location = new System.Drawing.Point(5, 5);
                this.tBox_ManCount.SkinTxt.Name = "BaseText";
                this.tBox_ManCount.SkinTxt.Size = new System.Drawing.Size(149, 15);
                this.tBox_ManCount.SkinTxt.TabIndex = 0;
                this.tBox_ManCount.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
                this.tBox_ManCount.SkinTxt.WaterText = "";
                this.tBox_ManCount.TabIndex = 131;
                // 
                // lb_taskState
                // 
                this.lb_taskState.ArtTextStyle = CCWin.SkinControl.ArtTextStyle.None;
                this.lb_taskState.AutoSize = true;
                this.lb_taskState.BackColor = System.Drawing.Color.Transparent;
                this.lb_taskState.BorderColor = System.Drawing.Color.White;
                this.lb_taskState.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                this.lb_taskState.Location = new System.Drawing.Point(5, 103);
                this.lb_taskState.Name = "lb_taskState";
                this.lb_taskState.Size = new System.Drawing.Size(77, 12);
                this.lb_taskState.TabIndex = 141;
                this.lb_taskState.Text = "转账金额：";
                // 
                // ReleaseTaskForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(303, 189);
                this.Controls.Add(this.lb_taskState);
                this.Controls.Add(this.label2);
                this.Controls.Add(this.btn_cancel);
                this.Controls.Add(this.tBox_ManCount);
                this.Controls.Add(this.btn_find);
                this.Controls.Add(this.tBox_Money);
                this.Name = "FrmSetMoney";
                this.Text = "手动设置搬运金额";
                this.tBox_Money.ResumeLayout(false);
                this.tBox_Money.PerformLayout();
                this.tBox_ManCount.ResumeLayout(false);
                this.tBox_ManCount.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();

            }

            private CCWin.SkinControl.SkinTextBox tBox_Money;
            private CCWin.SkinControl.SkinButton btn_cancel;
            private CCWin.SkinControl.SkinButton btn_find;
            private CCWin.SkinControl.SkinLabel label2;
            private CCWin.SkinControl.SkinTextBox tBox_ManCount;
            private CCWin.SkinControl.SkinLabel lb_taskState;
        }
    }
