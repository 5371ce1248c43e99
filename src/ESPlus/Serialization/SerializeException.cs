using System;

namespace ESPlus.Serialization
{
    /// <summary>
    /// 序列化异常类
    /// </summary>
    [Serializable]
    public class SerializeException:Exception
    {
        public SerializeException() { }

        public SerializeException(string msg) : base(msg) { }

        /// <summary>
        /// Keeps the underlying failure as the inner exception.
        /// </summary>
        public SerializeException(string msg,Exception ee) : base(msg,ee) { }

    }
}
