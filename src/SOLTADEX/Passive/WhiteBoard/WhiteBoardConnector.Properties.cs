using System.ComponentModel;
using System.Windows.Forms;
using PaintFramework.Application;
using PaintFramework.Views;
using System.Drawing;
using ESBasic;
using SOLTADEX.Paint.Messages;
using SOLTADEX.Paint.Messages.Passive;




namespace SOLTADEX.Passive.WhiteBoard
{
	public partial class WhiteBoardConnector
	{
        /// <summary>
        /// 初始加载白板内容时的超时，单位：秒。
        /// </summary>
        [Description("初始加载白板内容时的超时，单位：秒。")]
        public int Timeout4LoadContent
        {
            // In seconds; the default is 120. The value is copied to the outter only when a load
            // starts, so a change affects the next connection.
            get
            {
                return this.timeout4LoadContent;
            }
            set
            {
                this.timeout4LoadContent = value;
            }
        }

        /// <summary>
        /// 获取和连接器相关联的IWork。
        /// </summary>
        public IWork CurrentWork
        {
            // Null until a load succeeds, and null again after Disconnect.
            get
            {
                return this.work;
            }
        }

        /// <summary>
        /// 获取内部的绘制编辑器。
        /// </summary>
		public ViewEditor ViewEditor
        {
            get
            {
                return this.viewEditor;
            }
        }


        /// <summary>
        /// 是否开启自动重连的功能。
        /// </summary>
        [Description("是否开启自动重连的功能。")]
		public bool AutoReconnect
        {
            get
            {
                return this.autoReconnect;
            }
            set
            {
                this.autoReconnect = value;
            }
        }

        /// <summary>
        /// 只允许观看/生成中，仅仅允许查看白板，但是不能进行操作
        /// </summary>
        [Description("仅仅允许查看白板，但是不能进行操作。")]
        public bool WatchingOnly
        {
            // Passes straight through to the editor's ReadOnly, which starts as false.
            get { return this.viewEditor.ReadOnly; }
            set { this.viewEditor.ReadOnly = value; }
        }

        /// <summary>
        /// 当完成一个view绘制后，是否继续绘制同样的view，还是将ViewType还原成ViewType.Operation。
        /// </summary>
        [Description("当完成一个view绘制后，是否继续绘制同样的view，还是将ViewType还原成ViewType.Operation。")]
        public bool KeepSameViewType
        {
            get
            { return this.viewEditor.KeepSameViewType; }
            set
            { this.viewEditor.KeepSameViewType = value; }
        }

        /// <summary>
        /// 白板页的背景图片。
        /// </summary>
        [Description("白板页的背景图片。")]
        public Image BackImageOfPage
        {
            get
            {
                return this.backImageOfPage;
            }
            set
            {
                // Kept for later connections and also applied at once to page 0 of the current
                // work, if there is one.
                this.backImageOfPage = value;
                if (this.work != null)
                {
                    this.work.GetPage(0).BackImage = this.backImageOfPage;
                }
            }
        }

        /// <summary>
        /// 白板页的尺寸。
        /// </summary>
        [Description("白板页的尺寸。")]
		public Size PageSize
        {
            get
            {
                return this.pageSize;
            }
            set
            {
                // Applied to the current work at once. For example, 1024x768 gives a Boundary of
                // (0,0,1024,768).
                this.pageSize = value;
                if (this.work != null)
                {
                    this.work.Boundary = new Rectangle(0, 0, this.pageSize.Width, this.pageSize.Height);
                }
            }
        }

        public WhitBoardDataSendingParas WhitBoardDataSendingParas
        {
            get
            {
                return this.sendingParas;
            }
            set
            {
                // Null restores the default parameters, so the getter never returns null. An
                // existing outter receives the new value at once.
                this.sendingParas = value ?? new WhitBoardDataSendingParas(0x800,0);
                if (this.outter != null)
                {
                    this.outter.WhitBoardDataSendingParas = this.sendingParas;
                }
            }
        }

	}

}
