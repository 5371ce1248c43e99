using System;
using Newtonsoft.Json;

namespace VeldeLia
{
    /// <summary>
    /// 提现
    /// </summary>
    [Serializable]
    public class WithdrawCash
    {
        /// <summary>
        /// 提现金额
        /// </summary>
        public Int32 Money { get; set; }

        /// <summary>
        /// 提现目标
        /// </summary>
        public string UserID { get; set; }
    }
}
