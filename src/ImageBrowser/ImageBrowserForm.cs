// Stands in for the lost picker of the built-in head images: it lists the client's avatars and
// returns the index of the one chosen.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ImageBrowser
{
    internal class ImageBrowserForm : Forms2.SkinFormBase
    {
        private readonly ListView imageList = new ListView();
        private readonly ImageList images = new ImageList();
        private readonly Button okButton = new Button();
        private int currentIndex;

        public ImageBrowserForm()
        {
            this.images.ImageSize = new Size(40, 40);
            this.images.ColorDepth = ColorDepth.Depth32Bit;
            List<Image> avatars = ClientCore.ClientState.GetAvatarList();
            if (avatars != null)
            {
                for (int i = 0; i < avatars.Count; i++)
                {
                    this.images.Images.Add(avatars[i] ?? new Bitmap(1, 1));
                    this.imageList.Items.Add(new ListViewItem(string.Empty, i));
                }
            }
            this.imageList.LargeImageList = this.images;
            this.imageList.MultiSelect = false;
            this.imageList.HideSelection = false;
            this.imageList.Dock = DockStyle.Fill;
            this.imageList.ItemActivate += new EventHandler(this.OnOkClick);
            this.okButton.Dock = DockStyle.Bottom;
            this.okButton.Click += new EventHandler(this.OnOkClick);
            this.Controls.Add(this.imageList);
            this.Controls.Add(this.okButton);
        }

        // Selects the picture at index and scrolls it into view.
        public void ShowPage(int index)
        {
            this.currentIndex = index;
            if (index >= 0 && index < this.imageList.Items.Count)
            {
                this.imageList.Items[index].Selected = true;
                this.imageList.EnsureVisible(index);
            }
        }

        public int GetCurrentIndex()
        {
            return this.currentIndex;
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            if (this.imageList.SelectedIndices.Count == 0)
            {
                return;
            }
            this.currentIndex = this.imageList.SelectedIndices[0];
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
