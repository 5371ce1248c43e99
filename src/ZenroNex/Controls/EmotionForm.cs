using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace ZenroNex.Controls
{
    public class EmotionForm : System.Windows.Forms.Form
    {
        public EmotionForm()
            : base()
        {
            InitializeComponent();

            // An empty handler is attached so EmotionClicked can be raised without a null check.
            this.EmotionClicked += delegate { };
        }
        public event ESBasic.CbGeneric<int, Image> EmotionClicked;


        private int span = 5;
        private int imageLength = 24;       
        public int ImageLength
        {
            get { return imageLength; }
            set { imageLength = value; }
        }
        public int Span
        {
            get { return span; }
            set { span = value; }
        }

        private int rowCount = 9;//行数
        private Rectangle backgroundRect;//包含表情的背景矩形
        private IList<Image> imageList = new List<Image>();//所有表情的集合
        /// <summary>
        /// Call this before the form is shown. Later changes to Span or ImageLength do not resize
        /// the form until this runs again.
        /// </summary>
        public void Initialize(IList<Image> _imageList)
        {
            this.imageList = _imageList;
            // The column count is at least 10; otherwise it is the square root plus 2. With 100
            // images: sqrt 10 gives 12 columns, 100/12 = 8 rem 4 gives 9 rows, so the grid is 348
            // x 261 at the default 29-pixel pitch.
            int col = (int)Math.Sqrt(imageList.Count);
            if (col < 10)
            {
                col = 10;
            }
            else
            {
                col = col + 2;//让它可以比默认多出几列来。
            }
            // rowCount holds the number of cells per grid line, and the paint and hit-test code
            // index with it.
            this.rowCount = col;
            int row = this.imageList.Count / this.rowCount;
            row += (this.imageList.Count % rowCount) == 0 ? 0 : 1;

            this.backgroundRect = new Rectangle(new Point(0, 0), new Size(this.rowCount * (span + imageLength), row * (span + imageLength)));
            this.Height = this.backgroundRect.Height + span / 2;
            this.Width = this.backgroundRect.Width + span / 2;
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            Pen pen = new Pen(Color.LightGray, 1);//边框颜色
            
            int height = imageList.Count / this.rowCount;
            height += (this.imageList.Count % rowCount) == 0 ? 0 : 1;
            for (int row = 0; row <= height; row++)
            {
                e.Graphics.DrawLine(pen, new Point(0, row * (span + imageLength) + 2), new Point(((imageLength + span) * this.rowCount), row * (span + imageLength) + 2));
            }
            for (int col = 0; col <= this.rowCount; col++)
            {
                e.Graphics.DrawLine(pen, new Point(col * (imageLength + span), 2), new Point(col * (imageLength + span), height * (imageLength + span)));
            }
            for (int i = 0; i < this.imageList.Count; i++)
            {
                int rowVal = i / this.rowCount;//算出里于在第几行（第一行为0）
                int colVal = i % this.rowCount;//算出表于在第几列（第一列为0）

                // With 12 columns, image 13 sits at row 1, column 1, at (32, 34).
                Point imagePosition = new Point(colVal * (imageLength + span) + span - 2, rowVal * (imageLength + span) + span);
                e.Graphics.DrawImage(this.imageList[i], new Rectangle(imagePosition, new Size(this.imageLength, this.imageLength)));
            }
        }

        /// <summary>
        /// 点击，返回被点击的表情
        /// </summary>
        private void DisplayMousePositionInPage(object e, System.Windows.Forms.MouseEventArgs ex)
        {
            int index = this.GetIndexByClientPoint(ex.Location);

            // Clicks on empty cells in the last row give indexes past the end and are ignored
            // here.
            if (index >= 0 && index < this.imageList.Count)
            {
                this.EmotionClicked(index, this.imageList[index]);
            }
        }

        /// <summary>
        /// 根据坐标能从表情框架里面定位到哪个表情
        /// </summary>
        /// <param name="pointer"></param>
        /// <returns></returns>
        private int GetIndexByClientPoint(Point pointer)
        {
            // Points outside the grid return -1.
            if (!this.backgroundRect.Contains(pointer))
            {
                return -1;
            }
            int col = (pointer.X - span) / (imageLength + span);
            int row = (pointer.Y - span) / (imageLength + span);
            return row * this.rowCount + col;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // EmotionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(260, 61);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "EmotionForm";
            this.TopMost = true;
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DisplayMousePositionInPage);
            this.ResumeLayout(false);
        }

        

        #endregion
    }
}
