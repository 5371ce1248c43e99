namespace VeldeLia
{
    using ZenroNex.Data;
    using System;
    using System.Runtime.CompilerServices;
    /// <summary>
    /// Each instance maps to one row of the QQForQT table. Some property names differ from their
    /// column names, and the Name strings are the ones that must match the table.
    /// </summary>
    [Table(TableName="QQForQT")]
    public class QqSession
    {
        private long autoId;
        /// <summary>
        /// QQ, RoomID, SubRoomID and WorkUserID are unsigned 32-bit values, from 0 to 4294967295.
        /// No negative value is available to mean "none".
        /// </summary>
        private uint qq;
        /// <summary>
        /// The three byte arrays are kept by reference. A setter stores the caller's array and a
        /// getter returns that same array, so editing its bytes changes this session's key data.
        /// </summary>
        private byte[] sessionKey;
        private byte[] hallUserToken;
        private uint subRoomId;
        private byte[] clientKey;
        private string userId;
        /// <summary>
        /// An unset DateTime holds DateTime.MinValue. An unset DueTime or LogoutTime therefore
        /// reads as a moment far in the past, not as an empty value.
        /// </summary>
        private System.DateTime logoutTime;
        private bool isOnline;
        private uint workUserId;
        private string nickFormat;
        private System.DateTime dueTime;
        private uint roomId;
        private bool isChangNick;
        private bool isDuLi;

        /// <summary>
        /// AutoID and QQ both carry IsPrimary=true, so both are key columns for this mapping. Only
        /// AutoID is flagged as an identity.
        /// </summary>
        [Column(IsPrimary=true, IsIdentity=true, Name="AutoID")]
        public long AutoID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.autoId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.autoId = value;
            }
        }

        [Column(IsPrimary=true, Name="QQ")]
        public uint QQ
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.qq;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.qq = value;
            }
        }

        [Column(IsPrimary=false, Name="UserID")]
        public string UserID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.userId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.userId = value;
            }
        }

        /// <summary>
        /// The column is spelled HallUserTooken while the field is hallUserToken. The Name string
        /// must match the table column as spelled, so don't correct it here.
        /// </summary>
        [Column(IsPrimary=false, Name="HallUserTooken")]
        public byte[] HallUserTooken
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.hallUserToken;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.hallUserToken = value;
            }
        }

        [Column(IsPrimary=false, Name="ClientKey")]
        public byte[] ClientKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.clientKey;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.clientKey = value;
            }
        }

        [Column(IsPrimary=false, Name="SessionKey")]
        public byte[] SessionKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.sessionKey;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.sessionKey = value;
            }
        }

        [Column(IsPrimary=false, Name="DueTime")]
        public DateTime DueTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.dueTime;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.dueTime = value;
            }
        }

        [Column(IsPrimary=false, Name="NickFormat")]
        public string NickFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.nickFormat;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.nickFormat = value;
            }
        }

        [Column(IsPrimary=false, Name="RoomID")]
        public uint RoomID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.roomId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.roomId = value;
            }
        }

        [Column(IsPrimary=false, Name="SubRoomID")]
        public uint SubRoomID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.subRoomId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.subRoomId = value;
            }
        }

        [Column(IsPrimary=false, Name="IsChangNick")]
        public bool IsChangNick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.isChangNick;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isChangNick = value;
            }
        }

        [Column(IsPrimary=false, Name="WorkUserID")]
        public uint WorkUserID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.workUserId;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.workUserId = value;
            }
        }

        [Column(IsPrimary=false, Name="IsDuLi")]
        public bool IsDuLi
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.isDuLi;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isDuLi = value;
            }
        }

        [Column(IsPrimary=false, Name="IsOnline")]
        public bool IsOnline
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.isOnline;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isOnline = value;
            }
        }

        [Column(IsPrimary=false, Name="LogoutTime")]
        public DateTime LogoutTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.logoutTime;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.logoutTime = value;
            }
        }
    }
}
