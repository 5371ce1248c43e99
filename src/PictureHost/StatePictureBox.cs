// Stands in for the lost picture button: shows its normal image, and its hot image while the mouse
// is over it or while its state is set to Hot.
using System;
using System.Drawing;
using System.Windows.Forms;
using VeldeLia.TaskCtrls;

namespace PictureHost
{
    public class StatePictureBox : PictureBox
    {
        private Image normalImage;
        private Image hotImage;
        private PicState state;

        public void SetNormalImage(Image image)
        {
            this.normalImage = image;
            this.ShowStateImage();
        }

        public void SetHotImage(Image image)
        {
            this.hotImage = image;
            this.ShowStateImage();
        }

        public void SetState(PicState value)
        {
            this.state = value;
            this.ShowStateImage();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.Image = this.hotImage ?? this.normalImage;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.ShowStateImage();
        }

        private void ShowStateImage()
        {
            this.Image = this.state == PicState.Hot && this.hotImage != null ? this.hotImage : this.normalImage;
        }
    }
}
