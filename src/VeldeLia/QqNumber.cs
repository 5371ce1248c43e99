using System;
using ZenroNex.Data;

namespace VeldeLia
{
    #region  qq2表实体
    [Serializable]
    [Table(TableName = "pianziqq2")]
    public class QqNumber
    {
        /// <summary>
        /// QQ号
        /// </summary>
        private Int64 m_QQ;
        /// <summary>
        /// Held as a 64-bit number, so only digits fit, and leading zeros are not kept.
        /// </summary>
        [Column(Name = "QQ")]
        public Int64 QQ
        {
            get { return m_QQ; }
            set { m_QQ = value; }
        }
        /// <summary>
        ///创建时间
        /// </summary>
        private DateTime m_CreateTime;
        [Column(IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime
        {
            get { return m_CreateTime; }
            set { m_CreateTime = value; }
        }
    }
    #endregion

}
