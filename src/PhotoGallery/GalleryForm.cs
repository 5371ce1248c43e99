// Stands in for the lost card gallery the card-table window opens at the end of a round: three
// titled rows, each showing one player's cards as the table drew them.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PhotoGallery
{
    internal class GalleryForm : Form
    {
        public GalleryForm(string[] titles, List<Image> firstImages, List<Image> secondImages, List<Image> thirdImages)
        {
            List<Image>[] rows = new List<Image>[] { firstImages, secondImages, thirdImages };
            FlowLayoutPanel panel = new FlowLayoutPanel();
            this.SuspendLayout();
            panel.Dock = DockStyle.Fill;
            panel.FlowDirection = FlowDirection.TopDown;
            panel.WrapContents = false;
            panel.AutoScroll = true;
            for (int i = 0; i < rows.Length; i++)
            {
                Label title = new Label();
                title.AutoSize = true;
                title.Text = titles != null && i < titles.Length ? titles[i] : string.Empty;
                panel.Controls.Add(title);
                FlowLayoutPanel cards = new FlowLayoutPanel();
                cards.AutoSize = true;
                cards.WrapContents = false;
                if (rows[i] != null)
                {
                    foreach (Image image in rows[i])
                    {
                        PictureBox card = new PictureBox();
                        card.Image = image;
                        card.SizeMode = PictureBoxSizeMode.Zoom;
                        card.Size = new Size(40, 60);
                        card.Margin = new Padding(1);
                        cards.Controls.Add(card);
                    }
                }
                panel.Controls.Add(cards);
            }
            this.Controls.Add(panel);
            this.ClientSize = new Size(800, 300);
            this.Name = "GalleryForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
