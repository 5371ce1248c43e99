using System;

namespace VeldeLia
{
    /// <summary>
    /// Holds a game account, its password and score, and the error code of the lookup.
    /// </summary>
    [Serializable]
    public class GameInfo
    {
        /// <summary>
        /// 游戏帐号
        /// </summary>
        public string GameAccount { get; set; }
        /// <summary>
        /// 游戏密码
        /// </summary>
        public string GamePassword { get; set; }
        /// <summary>
        /// 分数
        /// </summary>
        public int Score { get; set; }
        /// <summary>
        /// 获取结果对应的错误码
        /// </summary>
        public GIErrorType GIErrorType { get; set; }
    }
}
