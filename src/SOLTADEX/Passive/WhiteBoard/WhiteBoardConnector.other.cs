using ESBasic;
using PaintFramework.Application;

using SOLTADEX.Paint.Messages;
using SOLTADEX.Paint.Messages.Passive;

using System.Drawing;
using PaintFramework.Views;


namespace SOLTADEX.Passive.WhiteBoard
{
	public partial class WhiteBoardConnector
	{
		public bool FocusOnNewViewByOther
		{
			// Holds no state of its own; reads and writes go straight to the editor.
			get {return this.viewEditor.FocusOnNewViewByOther;}
			set {this.viewEditor.FocusOnNewViewByOther=value;}
		}

        /// <summary>
        /// 在当前页插入图片。
        /// </summary>
        /// <param name="img"></param>
        public void InsertImage(Image img)
        {
            this.viewEditor.InsertImage(img);
        }

        /// <summary>
        /// 设置ViewEditor的显示比例。
        /// </summary>
        /// <param name="scale"></param>
        public void SetScacle(float scale)
        {
            // The scale is passed to the editor unchanged, with no range check here.
            this.viewEditor.SetScacle(scale);
        }


        /// <summary>
        /// Explicit implementation, so the interface member reports Control.IsDisposed.
        /// </summary>
        bool IMultimediaConnector.IsDisposed
        {
            get { return this.IsDisposed; }
        }
    }

	


}
