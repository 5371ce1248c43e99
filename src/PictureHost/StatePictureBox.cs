// Stands in for the lost picture button: it shows its normal image, its hot image while the mouse
// is over it, and its select image while its state is Selected.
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
        private Image selectImage;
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

        public void SetSelectImage(Image image)
        {
            this.selectImage = image;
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
            if (this.state == PicState.Normal)
            {
                this.state = PicState.Hot;
                this.ShowStateImage();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (this.state == PicState.Hot)
            {
                this.state = PicState.Normal;
                this.ShowStateImage();
            }
        }

        private void ShowStateImage()
        {
            Image image = this.state == PicState.Selected ? this.selectImage : this.state == PicState.Hot ? this.hotImage : null;
            this.Image = image ?? this.normalImage;
        }
    }
}
