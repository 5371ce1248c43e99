using System;

namespace VeldeLia
{
    /// <summary>
    /// Certificate record for one user, mapped to the CertificatesInfo table. Because the class is
    /// [Serializable], its private field names are part of the serialized form, so renaming one
    /// breaks previously serialized data.
    /// </summary>
    [Serializable]
    [ZenroNex.Data.Table(TableName = TableName)]
    public class SubCertInfo
    {

        /// <summary>
        /// The string constants below must match the database column names. Changing a value points
        /// the property at a different column rather than renaming the column.
        /// </summary>
        public const string TableName = "CertificatesInfo";

        public const string _UserID = "UserID";

        public const string _Name = "Name";

        public const string _Gender = "Gender";

        public const string _CertificatesName = "CertificatesName";

        public const string _CertificatesID = "CertificatesID";

        public const string _CertPositive = "CertPositive";

        public const string _CertReverse = "CertReverse";

        public const string _LifePotho = "LifePotho";

        public const string _HodCertPotho = "HodCertPotho";

        public const string _PhoneNum = "PhoneNum";

        public const string _Tel = "Tel";

        public const string _Addr = "Addr";

        public const string _HouseholdAddr = "HouseholdAddr";

        public const string _UpdateTime = "UpdateTime";

        public const string _VerifierID = "VerifierID";

        public const string _VerifyState = "VerifyState";

        public const string _VerifyTime = "VerifyTime";

        /// <summary>
        /// String fields start empty rather than null, so a new record reads as empty text until
        /// set.
        /// </summary>
        string uid = "";
        int gender;
        string name = "";
        string phoneNum = "";
        string addr = "";
        string certificatesName = "";
        string certificatesID = string.Empty;
        /// <summary>
        /// This defaults to the local clock at construction, so a fresh record carries its creation
        /// moment until it is overwritten.
        /// </summary>
        DateTime updateTime = DateTime.Now;
        string vid = "";
        /// <summary>
        /// New certificates start out waiting for review.
        /// </summary>
        VerifyState state = VerifyState.WaitVerify;
        /// <summary>
        /// This is set at construction even before any review, so it alone doesn't show a review
        /// took place; check VerifyState for that.
        /// </summary>
        DateTime verifyTime = DateTime.Now;
        string rid = string.Empty;
        string refID = string.Empty;
        long autoID;

        [ZenroNex.Data.Column(IsPrimary = true, IsIdentity = true, Name = "AutoID")]
        public long AutoID
        {
            get { return autoID; }
            set { autoID = value; }
        }

        /// <summary>
        /// Both AutoID and UserID are marked primary, so the key given to the mapper covers the
        /// pair. AutoID is an identity filled by the database.
        /// </summary>
        [ZenroNex.Data.Column(IsPrimary = true, Name = _UserID)]
        public string UserID
        {
            get { return uid; }
            set { uid = value; }
        }


        [ZenroNex.Data.Column(IsPrimary = false, Name = _Gender)]
        public int Gender
        {
            get { return gender; }
            set { gender = value; }
        }

        [ZenroNex.Data.Column(IsPrimary = false, Name = _Name)]
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        [ZenroNex.Data.Column(IsPrimary = false, Name = _PhoneNum)]
        public string PhoneNum
        {
            get { return phoneNum; }
            set { phoneNum = value; }
        }

        [ZenroNex.Data.Column(IsPrimary = false, Name = _Addr)]
        public string Addr
        {
            get { return addr; }
            set { addr = value; }
        }

        [ZenroNex.Data.Column(IsPrimary = false, Name = _CertificatesName)]
        public string CertificatesName
        {
            get { return certificatesName; }
            set { certificatesName = value; }
        }

        [ZenroNex.Data.Column(IsPrimary = false, Name = _CertificatesID)]
        public string CertificatesID
        {
            get { return certificatesID; }
            set { certificatesID = value; }
        }

        [ZenroNex.Data.Column(IsPrimary = false, Name = _UpdateTime)]
        public DateTime UpdateTime
        {
            get { return updateTime; }
            set { updateTime = value; }
        }

        [ZenroNex.Data.Column(IsPrimary = false, Name = _VerifierID)]
        public string VerifierID
        {
            get { return vid; }
            set { vid = value; }
        }

        [ZenroNex.Data.Column(IsPrimary = false, Name = _VerifyState)]
        public VerifyState VerifyState
        {
            get { return state; }
            set { state = value; }
        }

        [ZenroNex.Data.Column(IsPrimary = false, Name = _VerifyTime)]
        public DateTime VerifyTime
        {
            get { return verifyTime; }
            set { verifyTime = value; }
        }

        /// <summary>
        /// RoomID and RefereeID use literal column names with no matching constant above.
        /// </summary>
        [ZenroNex.Data.Column(IsPrimary = false, Name = "RoomID")]
        public string RoomID
        {
            get { return rid; }
            set { rid = value; }
        }   

        [ZenroNex.Data.Column(IsPrimary = false, Name = "RefereeID")]
        public string RefereeID
        {
            get { return refID; }
            set { refID = value; }
        }            

    }

    /// <summary>
    /// This class carries no Table attribute, unlike the two record classes beside it.
    /// </summary>
    [Serializable]
    public partial class TalkModeSet
    {

        public TalkMode State { get; set; }

        public string OperatorID { get; set; }

        public string RoomID { get; set; }

        public string SubRoomID { get; set; }

    }


    /// <summary>
    /// Settings row mapped to SystemConfig. ID is an identity assigned by the database.
    /// </summary>
    [Serializable]
    [ZenroNex.Data.Table(TableName = "SystemConfig")]
    public class SystemConfig
    {

        int id;
        double withdrawalFee;
        int freeCycle;
        int freeCountInCycle;
        int minWithdrawal;
        /// <summary>
        /// Percentages here are whole ints, so 12 can be stored but 12.5 cannot.
        /// </summary>
        int commissionPercent;
        int roomCommissionPercent;
        int extensionPercent;
        int normalFabuPoint;
        int normalJieDanPoint;
        int newUserFreePoint;
        int hSFabuPoint;
        bool isFenKaiDaiShou;

        [ZenroNex.Data.Column(IsPrimary = true, IsIdentity = true, Name = "ID")]
        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// This is the only fractional setting; MinWithdrawal beside it is a whole number.
        /// </summary>
        [ZenroNex.Data.Column(IsPrimary = false, Name = "WithdrawalFee")]
        public double WithdrawalFee
        {
            get { return withdrawalFee; }
            set { withdrawalFee = value; }
        }

        [ZenroNex.Data.Column(IsPrimary = false, Name = "FreeCycle")]
        public int FreeCycle
        {
            get { return freeCycle; }
            set { freeCycle = value; }
        }

        [ZenroNex.Data.Column(IsPrimary = false, Name = "FreeCountInCycle")]
        public int FreeCountInCycle
        {
            get { return freeCountInCycle; }
            set { freeCountInCycle = value; }
        }


        [ZenroNex.Data.Column(IsPrimary = false, Name = "MinWithdrawal")]
        public int MinWithdrawal
        {
            get { return minWithdrawal; }
            set { minWithdrawal = value; }
        }

        //提成比例
        [ZenroNex.Data.Column(IsPrimary = false, Name = "CommissionPercent")]
        public int CommissionPercent
        {
            get { return commissionPercent; }
            set { commissionPercent = value; }
        }

        //房间所有者获得提成的比例
        [ZenroNex.Data.Column(IsPrimary = false, Name = "RoomCommissionPercent")]
        public int RoomCommissionPercent
        {
            get { return roomCommissionPercent; }
            set { roomCommissionPercent = value; }
        }

        //接任务分享比例
        [ZenroNex.Data.Column(IsPrimary = false, Name = "ExtensionPercent")]
        public int ExtensionPercent
        {
            get { return extensionPercent; }
            set { extensionPercent = value; }
        }

        //发布订单消耗马币数
        [ZenroNex.Data.Column(IsPrimary = false, Name = "NormalFabuPoint")]
        public int NormalFabuPoint
        {
            get { return normalFabuPoint; }
            set { normalFabuPoint = value; }
        }

        //接单消耗马币数
        [ZenroNex.Data.Column(IsPrimary = false, Name = "NormalJieDanPoint")]
        public int NormalJieDanPoint
        {
            get { return normalJieDanPoint; }
            set { normalJieDanPoint = value; }
        }


        //新用户免费赠送马币
        [ZenroNex.Data.Column(IsPrimary = false, Name = "NewUserFreePoint")]
        public int NewUserFreePoint
        {
            get { return newUserFreePoint; }
            set { newUserFreePoint = value; }
        }

        //红包发布扣除马币
        [ZenroNex.Data.Column(IsPrimary = false, Name = "HSFabuPoint")]
        public int HSFabuPoint
        {
            get { return hSFabuPoint; }
            set { hSFabuPoint = value; }
        }

        //是否开启分开代收功能
        [ZenroNex.Data.Column(IsPrimary = false, Name = "IsFenKaiDaiShou")]
        public bool IsFenKaiDaiShou
        {
            get { return isFenKaiDaiShou; }
            set { isFenKaiDaiShou = value; }
        }
    }
}
