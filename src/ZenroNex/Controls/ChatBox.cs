// Stands in for the lost chat text box: a RichTextBox that shows and edits ChatBoxContent, with the
// built-in emotions and pasted pictures held in the box, each in its place in the text.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ZenroNex.Controls
{
    public enum ChatBoxContextMenuMode
    {
        None,
        ForInput,
        ForOutput
    }

    public class ChatBox : RichTextBox
    {
        private const char ObjectChar = '\uFFFC';
        private Dictionary<uint, Image> emotions = new Dictionary<uint, Image>();
        // The pictures in the box, in text order: a uint is an emotion index, an Image a foreign picture.
        private readonly List<object> pictures = new List<object>();
        private ChatBoxContextMenuMode contextMenuMode;

        public ChatBox()
        {
            this.DetectUrls = true;
        }

        public bool PopoutImageWhenDoubleClick { get; set; }

        /// <summary>Raised before a clicked link goes on to LinkClicked; a handler that sets Handle keeps it.</summary>
        public event EventHandler<LinkClickingEventArgs> LinkClicking;

        protected override void OnLinkClicked(LinkClickedEventArgs e)
        {
            LinkClickingEventArgs args = new LinkClickingEventArgs(e.LinkText);
            if (this.LinkClicking != null)
            {
                this.LinkClicking(this, args);
            }
            if (!args.Handle)
            {
                base.OnLinkClicked(e);
            }
        }

        public ChatBoxContextMenuMode ContextMenuMode
        {
            get { return this.contextMenuMode; }
            set
            {
                this.contextMenuMode = value;
                this.ContextMenuStrip = this.BuildMenu(value);
            }
        }

        /// <summary>Gives the built-in emotions, by index.</summary>
        public void Initialize(Dictionary<uint, Image> defaultEmotions)
        {
            this.emotions = defaultEmotions ?? new Dictionary<uint, Image>();
        }

        public void AppendRichText(string text, Font font, Color color)
        {
            this.Select(this.TextLength, 0);
            this.SelectionFont = font;
            this.SelectionColor = color;
            this.SelectedText = text;
        }

        public void AppendChatBoxContent(ChatBoxContent content)
        {
            if (content == null)
            {
                return;
            }
            Font font = content.Font ?? this.Font;
            StringBuilder run = new StringBuilder();
            for (int i = 0; i < content.Text.Length; i++)
            {
                uint pos = (uint)i;
                uint emotion;
                Image image;
                if (content.EmotionDictionary.TryGetValue(pos, out emotion))
                {
                    this.FlushRun(run, font, content.Color);
                    this.Select(this.TextLength, 0);
                    this.InsertDefaultEmotion(emotion);
                }
                else if (content.ForeignImageDictionary.TryGetValue(pos, out image))
                {
                    this.FlushRun(run, font, content.Color);
                    this.Select(this.TextLength, 0);
                    this.InsertImage(image);
                }
                else
                {
                    run.Append(content.Text[i]);
                }
            }
            this.FlushRun(run, font, content.Color);
        }

        public void InsertDefaultEmotion(uint emotionIndex)
        {
            if (this.emotions.ContainsKey(emotionIndex))
            {
                this.InsertPicture(emotionIndex);
            }
        }

        public void InsertImage(Image image)
        {
            if (image != null)
            {
                this.InsertPicture(image);
            }
        }

        /// <summary>The box's text, font, colour and pictures as one message.</summary>
        public ChatBoxContent GetContent()
        {
            ChatBoxContent content = new ChatBoxContent(string.Empty, this.Font, this.ForeColor);
            StringBuilder text = new StringBuilder();
            string raw = this.Text;
            int picture = 0;
            for (int i = 0; i < raw.Length; i++)
            {
                if (raw[i] == ObjectChar && picture < this.pictures.Count)
                {
                    object item = this.pictures[picture++];
                    if (item is uint)
                    {
                        content.EmotionDictionary[(uint)text.Length] = (uint)item;
                    }
                    else
                    {
                        content.ForeignImageDictionary[(uint)text.Length] = (Image)item;
                    }
                    text.Append(' ');
                }
                else
                {
                    text.Append(raw[i]);
                }
            }
            content.Text = text.ToString();
            return content;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (this.TextLength == 0)
            {
                this.pictures.Clear();
            }
            base.OnTextChanged(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (!this.PopoutImageWhenDoubleClick || this.SelectionLength != 1 || this.SelectedText != ObjectChar.ToString())
            {
                return;
            }
            int index = this.CountPicturesBefore(this.SelectionStart);
            if (index < this.pictures.Count)
            {
                Image image = this.PictureAt(index);
                if (image != null)
                {
                    new ImageForm(image).Show();
                }
            }
        }

        /// <summary>
        /// Draws each picture at its place in the text once the box has painted: the box draws
        /// nothing for the object character, and Mono's box raises no Paint. The picture is scaled
        /// to the font's height from the character's top left; the character takes no width under
        /// Mono, so the picture lies over what follows it.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg != 0x000F || this.pictures.Count == 0)
            {
                return;
            }
            string raw = this.Text;
            using (Graphics g = this.CreateGraphics())
            {
                for (int i = 0, picture = 0; i < raw.Length && picture < this.pictures.Count; i++)
                {
                    Image image = raw[i] == ObjectChar ? this.PictureAt(picture++) : null;
                    if (image != null)
                    {
                        int height = this.Font.Height;
                        g.DrawImage(image, new Rectangle(this.GetPositionFromCharIndex(i), new Size(image.Width * height / image.Height, height)));
                    }
                }
            }
        }

        private Image PictureAt(int index)
        {
            object item = this.pictures[index];
            return item is uint ? (this.emotions.ContainsKey((uint)item) ? this.emotions[(uint)item] : null) : (Image)item;
        }

        private void FlushRun(StringBuilder run, Font font, Color color)
        {
            if (run.Length > 0)
            {
                this.AppendRichText(run.ToString(), font, color);
                run.Length = 0;
            }
        }

        private int CountPicturesBefore(int position)
        {
            string raw = this.Text;
            int count = 0;
            for (int i = 0; i < position && i < raw.Length; i++)
            {
                if (raw[i] == ObjectChar)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Puts the picture's place at the caret and records what it stands for. The place is the
        /// object character put in as text: a picture put in as RTF does not come back from every
        /// RichTextBox (Mono's makes text of it), so the box keeps the pictures itself.
        /// </summary>
        private void InsertPicture(object item)
        {
            this.pictures.Insert(Math.Min(this.CountPicturesBefore(this.SelectionStart), this.pictures.Count), item);
            this.SelectedText = ObjectChar.ToString();
        }

        private ContextMenuStrip BuildMenu(ChatBoxContextMenuMode mode)
        {
            if (mode == ChatBoxContextMenuMode.None)
            {
                return null;
            }
            ContextMenuStrip menu = new ContextMenuStrip();
            if (mode == ChatBoxContextMenuMode.ForInput)
            {
                menu.Items.Add("剪切", null, delegate { this.Cut(); });
            }
            menu.Items.Add("复制", null, delegate { this.Copy(); });
            if (mode == ChatBoxContextMenuMode.ForInput)
            {
                menu.Items.Add("粘贴", null, delegate { this.Paste(); });
            }
            menu.Items.Add("全选", null, delegate { this.SelectAll(); });
            if (mode == ChatBoxContextMenuMode.ForOutput)
            {
                menu.Items.Add("清屏", null, delegate { this.Clear(); });
            }
            return menu;
        }
    }

    public class LinkClickingEventArgs : EventArgs
    {
        public LinkClickingEventArgs(string link)
        {
            this.Link = link;
        }

        public string Link { get; private set; }

        /// <summary>Set by a handler that has dealt with the link.</summary>
        public bool Handle { get; set; }
    }
}
