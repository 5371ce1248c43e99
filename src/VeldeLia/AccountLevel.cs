namespace VeldeLia {
    /// <summary>
    /// 账户类型
    /// </summary>
    public enum AccountLevel {
        /// <summary>
        /// None comes first, so it is the zero value an unset level takes.
        /// </summary>
        None,

        DianWang,

        YouMail,

        WangXin,
    }
}
