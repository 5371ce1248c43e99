using System;
using ESBasic;
using ZenroNex.Data;

namespace VeldeLia
{
    /// <summary>
    /// One registered user. Status 0 allows login and 1 locks the account; no other value is
    /// defined here. DateTime fields left unset hold DateTime.MinValue.
    /// </summary>
    [Serializable]
    [Table(TableName = "AgentUsers")]
    public class AgentUsers 
    {
        /// <summary>
        /// Identity key of type long, while the agent keys are int.
        /// </summary>
        long userID;
        /// <summary>
        /// 用户编号
        /// </summary>
        [Column(IsPrimary = true, IsIdentity = true, Name = "UserID")]
        public long UserID
        {
            get { return userID; }
            set { userID = value; }

        }
        
        /// <summary>
        /// 用户名
        /// </summary>
        [Column( IsPrimary = false, Name = "UserName")]
        public string UserName { get; set; }
        

        /// <summary>
        /// 显示名
        /// </summary>
        [Column( IsPrimary = false, Name = "DisplayName")]
        public string DisplayName { get; set; }
        

        /// <summary>
        /// 登陆密码
        /// </summary>
        [Column( IsPrimary = false, Name = "Password")]
        public string Password { get; set; }
        

        /// <summary>
        /// 电子邮件账户
        /// </summary>
        [Column( IsPrimary = false, Name = "Email")]
        public string Email { get; set; }
        
        /// <summary>
        /// 用户的状态  0：可以登陆  1:拒绝登陆[锁定] 
        /// </summary>
        [Column( IsPrimary = false, Name = "Status")]
        public int Status { get; set; }
        
        /// <summary>
        /// 注册时间
        /// </summary>
        [Column( IsPrimary = false, Name = "RegistrationTime")]
        public DateTime RegistrationTime { get; set; }
        
        /// <summary>
        /// 上次登陆时间
        /// </summary>
        [Column( IsPrimary = false, Name = "LoginTime")]
        public DateTime LoginTime { get; set; }
        
        /// <summary>
        /// 上次登陆的IP地址
        /// </summary>
        [Column( IsPrimary = false, Name = "LoginIP")]
        public string LoginIP { get; set; }
        
        /// <summary>
        /// Plain int, so a new record starts at 0 unless set.
        /// </summary>
        [Column( IsPrimary = false, Name = "STDou")]
        public int STDou { get; set; }
        

        /// <summary>
        /// 推荐人编号，人脉拓展
        /// </summary>
        [Column( IsPrimary = false, Name = "ParentID")]
        public int ParentID { get; set; }
        
        
    }
}
