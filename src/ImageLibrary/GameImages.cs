using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ImageLibrary
{
    /// <summary>
    /// Each asset loads from the program folder on first access and the same instance is returned
    /// afterwards, so callers must not dispose what they get.
    /// </summary>
    internal class GameImages
    {
        private List<Image> cts;

        public List<Image> Frames
        {
            get
            {
                if (cts == null)
                {
                    cts = new List<Image>();
                    // This always yields 54 entries: index i-1 holds frame i, and a missing or
                    // unreadable file leaves a null there so later indexes keep their place.
                    for (int i = 1; i <= 54; i++)
                    {
                        string img = Path.Combine(Application.StartupPath, "寄卡池_技能_" + i.ToString() + ".png");
                        Image im = null;
                        try
                        {
                            if (File.Exists(img))
                            {
                                // Image.FromFile keeps the file locked until the image is
                                // disposed.
                                im = Image.FromFile(img);
                            }
                        }
                        catch
                        {
                        }
                        cts.Add(im);
                    }
                }
                return cts;
            }
        }

        private Image awardOpenImage;


        public Image ImageSlot1
        {
            get
            {
                if (awardOpenImage == null)
                {
                    string img = Path.Combine(Application.StartupPath, "奖励获得_右.png");
                    // This throws if the file is missing or unreadable; the field then stays null,
                    // so the next access tries again.
                    awardOpenImage = Image.FromFile(img);
                }
                return awardOpenImage;
            }
        }


        private Image awardCloseImage;


        public Image ImageSlot2
        {
            get
            {
                if (awardCloseImage == null)
                {
                    string img = Path.Combine(Application.StartupPath, "奖励获得_左.png");
                    awardCloseImage = Image.FromFile(img);
                }
                return awardCloseImage;
            }
        }


        private Image claspImage;

        public Image ImageSlot3
        {
            get
            {
                if (claspImage == null)
                {
                    string img = Path.Combine(Application.StartupPath, "等级选择1.png");
                    claspImage = Image.FromFile(img);
                }
                return claspImage;
            }
        }

        private Image asaClaspImage;

        public Image ImageSlot4
        {
            get
            {
                if (asaClaspImage == null)
                {
                    string img = Path.Combine(Application.StartupPath, "sa.png");
                    asaClaspImage = Image.FromFile(img);
                }
                return asaClaspImage;
            }
        }

        private Image dSwitchImage;
        public Image ImageSlot5 {
            get {
                if (dSwitchImage == null)
                {
                    string img = Path.Combine(Application.StartupPath, "穿搭切换.png");
                    dSwitchImage = Image.FromFile(img);
                }
                return dSwitchImage;
            }
        }


        private Image zuanShiImage;
        public Image ImageSlot6
        {
            get
            {
                if (zuanShiImage == null)
                {
                    string img = Path.Combine(Application.StartupPath, "钻石_蓝.png");
                    zuanShiImage = Image.FromFile(img);
                }
                return zuanShiImage;
            }
        }
    }
}
