using System;

namespace SOLTADEX.Passive.MicroMessages
{
    /// <summary>
    /// 表示一段微信消息。
    /// </summary>
    [System.Serializable]
    public class MicroMessage
    {
        /// <summary>
        /// Default message: empty creator, audio-only mode, zero length and null Content, stamped
        /// with the local time of construction.
        /// </summary>
        public MicroMessage()
        {
            this.creatorID = "";
            this.createTime = DateTime.Now;
            this.Mode = MicroMessageMode.JustAudio;
            this.span = 0;
            this.content = null;
        }

        /// <summary>
        /// CreateTime always comes from the local clock here, never from the caller. The data array
        /// reference is kept as given, so a null stays null and later changes to the caller's array
        /// show through Content.
        /// </summary>
        public MicroMessage(string creator, MicroMessageMode messageMode, int span, byte[] data)
        {
            this.creatorID = creator;
            this.createTime = DateTime.Now;
            this.Mode = messageMode;
            this.span = span;
            this.content = data;
        }
        //发起人的Cid。
        private string creatorID;
        /// <summary>
        /// 发起人的Cid。
        /// </summary>
        public string CreatorID
        {
            get { return creatorID; }
            set { creatorID = value; }
        }
        //创建的时间。
        private DateTime createTime;
        /// <summary>
        /// 创建的时间。
        /// </summary>
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        MicroMessageMode mode;

        public MicroMessageMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }
        //本段语音的长度，单位：毫秒。
        private int span;
        /// <summary>
        /// 本段语音的长度，单位：毫秒。
        /// </summary>
        public int Span
        {
            get { return span; }
            set { span = value; }
        }
        //数据。
        private byte[] content;
        /// <summary>
        /// 数据。
        /// </summary>
        public byte[] Content
        {
            get { return content; }
            set { content = value; }
        }
    }
   
}
