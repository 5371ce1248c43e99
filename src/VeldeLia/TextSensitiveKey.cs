using System;
using ESBasic;
using ZenroNex.Data;

namespace VeldeLia
{
    /// <summary>
    /// One sensitive-keyword rule: Key is looked for in text, and on a hit Tips is shown under
    /// TipTitle.
    /// </summary>
    [Serializable]
    [Table(TableName="TextSensitiveKey")]
    public class TextSensitiveKey 
    {
        long autoID;
        /// <summary>
        /// 自动编号
        /// </summary>
        [Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public long AutoID
        {
            get { return autoID; }
            set { autoID = value; }
        }
        

        string key;
        /// <summary>
        /// 关键词
        /// </summary>
        [Column( IsPrimary = false, Name = "Key")]
        public string Key
        {
            get { return key; }
            set { key = value; }
        }
        

        /// <summary>
        /// When true, Key is a regular expression, so characters such as . or * act as pattern
        /// syntax; when false it is a plain keyword.
        /// </summary>
        bool isRegex;
        /// <summary>
        /// 表示Key是否是正则表达式
        /// </summary>
        [Column( IsPrimary = false, Name = "IsRegex")]
        public bool IsRegex
        {
            get { return isRegex; }
            set { isRegex = value; }
        }
        

        string tips;
        /// <summary>
        /// 如果检测到该关键词，则给出的提示信息
        /// </summary>
        [Column( IsPrimary = false, Name = "Tips")]
        public string Tips
        {
            get { return tips; }
            set { tips = value; }
        }

        string tipTitle;
        /// <summary>
        /// 关键词检测，对应的Tips的标题
        /// </summary>
        [Column(IsPrimary = false, Name = "TipTitle")]
        public string TipTitle
        {
            get { return tipTitle; }
            set { tipTitle = value; }
        }
    }
}
