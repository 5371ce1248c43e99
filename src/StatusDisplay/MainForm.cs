using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace StatusDisplay
{
	internal partial class MainForm : Form
	{
		partial void wpjS7LjeeoUtWfGRcEa3(MainForm form);

		/// <summary>
		/// Caption a[i] and count b[i] share row i, with the caption on the left.
		/// </summary>
		public MainForm(string[] a, int[] b)
		{
			wpjS7LjeeoUtWfGRcEa3(this);
			InitializeComponent();
			// Both arrays need at least three elements or this throws; a null caption shows as
			// empty text.
			label3.Text = string.Concat(a[0]);
			label5.Text = string.Concat(a[1]);
			label2.Text = string.Concat(a[2]);
			label1.Text = string.Concat(b[0]);
			label4.Text = string.Concat(b[1]);
			label6.Text = string.Concat(b[2]);
		}
		private void button1_Click(object a, EventArgs b)
		{
			Close();
		}
		protected override void Dispose(bool a)
		{
			if (a && components != null)
			{
				components.Dispose();
			}
			base.Dispose(a);
		}
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MainForm));
			label3 = new Label();
			label5 = new Label();
			label2 = new Label();
			label1 = new Label();
			label4 = new Label();
			label6 = new Label();
			button1 = new Button();
			SuspendLayout();
			label3.AutoSize = true;
			label3.Font = new Font(Resources3.StringTable.GetString(1276), 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			label3.ForeColor = Color.Lime;
			label3.Location = new Point(37, 22);
			label3.Name = Resources3.StringTable.GetString(14124);
			label3.Size = new Size(62, 16);
			label3.TabIndex = 0;
			label3.Text = Resources3.StringTable.GetString(14124);
			label5.AutoSize = true;
			label5.Font = new Font(Resources3.StringTable.GetString(1276), 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			label5.ForeColor = Color.Orange;
			label5.Location = new Point(37, 68);
			label5.Name = Resources3.StringTable.GetString(14156);
			label5.Size = new Size(62, 16);
			label5.TabIndex = 1;
			label5.Text = Resources3.StringTable.GetString(14156);
			label2.AutoSize = true;
			label2.Font = new Font(Resources3.StringTable.GetString(1276), 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			label2.ForeColor = Color.Orange;
			label2.Location = new Point(37, 110);
			label2.Name = Resources3.StringTable.GetString(30828);
			label2.Size = new Size(62, 16);
			label2.TabIndex = 2;
			label2.Text = Resources3.StringTable.GetString(30828);
			label1.AutoSize = true;
			label1.Font = new Font(Resources3.StringTable.GetString(1276), 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			label1.ForeColor = Color.Lime;
			label1.Location = new Point(152, 22);
			label1.Name = Resources3.StringTable.GetString(30844);
			label1.Size = new Size(62, 16);
			label1.TabIndex = 3;
			label1.Text = Resources3.StringTable.GetString(30844);
			label4.AutoSize = true;
			label4.Font = new Font(Resources3.StringTable.GetString(1276), 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			label4.ForeColor = Color.Orange;
			label4.Location = new Point(152, 68);
			label4.Name = Resources3.StringTable.GetString(30860);
			label4.Size = new Size(62, 16);
			label4.TabIndex = 4;
			label4.Text = Resources3.StringTable.GetString(30860);
			label6.AutoSize = true;
			label6.Font = new Font(Resources3.StringTable.GetString(1276), 12f, FontStyle.Bold, GraphicsUnit.Point, 134);
			label6.ForeColor = Color.Orange;
			label6.Location = new Point(152, 110);
			label6.Name = Resources3.StringTable.GetString(30876);
			label6.Size = new Size(62, 16);
			label6.TabIndex = 5;
			label6.Text = Resources3.StringTable.GetString(30876);
			button1.BackColor = Color.Olive;
			button1.Font = new Font(Resources3.StringTable.GetString(1276), 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			button1.ForeColor = Color.Chartreuse;
			button1.Location = new Point(92, 146);
			button1.Name = Resources3.StringTable.GetString(30892);
			button1.Size = new Size(67, 25);
			button1.TabIndex = 6;
			button1.Text = Resources3.StringTable.GetString(11226);
			button1.UseVisualStyleBackColor = false;
			button1.Click += button1_Click;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			AutoSizeMode = AutoSizeMode.GrowAndShrink;
			BackColor = Color.SeaGreen;
			ClientSize = new Size(256, 183);
			Controls.Add(button1);
			Controls.Add(label6);
			Controls.Add(label4);
			Controls.Add(label1);
			Controls.Add(label2);
			Controls.Add(label5);
			Controls.Add(label3);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = ((Icon)componentResourceManager.GetObject(Resources3.StringTable.GetString(1284)));
			MaximizeBox = false;
			MinimizeBox = false;
			Name = Resources3.StringTable.GetString(30910);
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = Resources3.StringTable.GetString(30930);
			ResumeLayout(false);
			PerformLayout();
		}
		private IContainer components;
		private Label label2;
		private Button button1;
		private Label label3;
		private Label label1;
		private Label label4;
		private Label label5;
		private Label label6;
	}
}
