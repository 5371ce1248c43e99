using System;
using ESBasic;
using ZenroNex.Data;

namespace VeldeLia
{
    /// <summary>
    /// One agent row in TBAgent; being Serializable, binary serialization copies every field,
    /// Password included.
    /// </summary>
    [Serializable]
    [Table(TableName = "TBAgent")]
    public class TBAgent
    {
        int autoID;
        /// <summary>
        /// 自动编号
        /// </summary>
        [Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public int AutoID
        {
            get { return autoID; }
            set { autoID = value; }
        }

        string userID;
        /// <summary>
        /// 登陆ID
        /// </summary>
        [Column(IsPrimary = true, Name = "UserID")]
        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }

        string password;
        /// <summary>
        /// 代理的密码
        /// </summary>
        [Column( IsPrimary = false, Name = "Password")]
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        int helperDou;
        /// <summary>
        /// 贡献量
        /// </summary>
        [Column( IsPrimary = false, Name = "HelperDou")]
        public int HelperDou
        {
            get { return helperDou; }
            set { helperDou = value; }
        }
        

        DateTime createTime;
        /// <summary>
        /// 创建日期
        /// </summary>
        [Column( IsPrimary = false, Name = "CreateTime")]
        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        /// <summary>
        /// Name is not marked IsPrimary; AutoID and UserID are, so those two count as key columns in
        /// this mapping.
        /// </summary>
        string name;
        /// <summary>
        /// 代理的姓名
        /// </summary>
        [Column(IsPrimary =false, Name = "Name")]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        
        /// <summary>
        /// Number of the superior agent, of the same int type as AutoID.
        /// </summary>
        int parentID;
        /// <summary>
        /// 上级代理编号
        /// </summary>
        [Column( IsPrimary = false, Name = "ParentID")]
        public int ParentID
        {
            get { return parentID; }
            set { parentID = value; }
        }

        bool isAutoCZ;
        [Column( IsPrimary = false, Name = "IsAutoCZ")]
        public bool IsAutoCZ
        {
            get { return isAutoCZ; }
            set { isAutoCZ = value; }
        }


        /// <summary>
        /// Commission share held as a single-precision float; no range or unit is checked here.
        /// </summary>
        float rate;
        /// <summary>
        /// 该代理的分成比例。
        /// </summary>
        [Column( IsPrimary = false, Name = "Rate")]
        public float Rate
        {
            get { return rate; }
            set { rate = value; }
        }
    }
}
