// Stands in for the lost chat message body: text in one font and colour, with emotions and pasted
// pictures at given character positions (each position holds a space in Text).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace ZenroNex.Controls
{
    [Serializable]
    public class ChatBoxContent
    {
        public ChatBoxContent()
        {
            this.Text = string.Empty;
            this.EmotionDictionary = new Dictionary<uint, uint>();
            this.ForeignImageDictionary = new Dictionary<uint, Image>();
        }

        public ChatBoxContent(string text, Font font, Color color) : this()
        {
            this.Text = text ?? string.Empty;
            this.Font = font;
            this.Color = color;
        }

        public string Text { get; set; }
        public Font Font { get; set; }
        public Color Color { get; set; }

        /// <summary>Position in Text -> index of a built-in emotion.</summary>
        public Dictionary<uint, uint> EmotionDictionary { get; set; }

        /// <summary>Position in Text -> a picture pasted or chosen by the user.</summary>
        public Dictionary<uint, Image> ForeignImageDictionary { get; set; }

        /// <summary>The task the message talks about, 0 for none.</summary>
        public long TaskID { get; set; }

        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(this.Text) && this.EmotionDictionary.Count == 0 && this.ForeignImageDictionary.Count == 0;
        }

        /// <summary>The text with every emotion or picture replaced by placeholder.</summary>
        public string GetTextWithPicPlaceholder(string placeholder)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < this.Text.Length; i++)
            {
                uint pos = (uint)i;
                if (this.EmotionDictionary.ContainsKey(pos) || this.ForeignImageDictionary.ContainsKey(pos))
                {
                    sb.Append(placeholder);
                }
                else
                {
                    sb.Append(this.Text[i]);
                }
            }
            return sb.ToString();
        }
    }
}
