using System;
using System.Collections.Generic;

namespace VeldeLia
{
    /// <summary>
    /// Every member is a plain field-backed property that stores whatever it is given without
    /// checks, so null strings and a TaskID of 0 pass through as they are. The public names are
    /// spelt SelerNick and SelerID. Serializers that go by property name will read and write those
    /// spellings, so renaming them changes what the other side must send.
    /// </summary>
    public partial class LongPayTouchPacket
    {
        private long taskID;

        public long TaskID
        {
            get { return taskID; }
            set { taskID = value; }
        }
        private string sellerNick;

        public string SelerNick
        {
            get { return sellerNick; }
            set { sellerNick = value; }
        }
        private string sellerID;
        /// <summary>
        /// 卖家ID
        /// </summary>
        public string SelerID
        {
            get { return sellerID; }
            set { sellerID = value; }
        }
        private string buyerID;
        /// <summary>
        /// 买家ID
        /// </summary>
        public string BuyerID
        {
            get { return buyerID; }
            set { buyerID = value; }
        }

        private LongPayTouchState state;
        /// <summary>
        /// 刚开始的时候传递进来，是什么状态。
        /// 
        /// </summary>
        public LongPayTouchState State
        {
            get { return state; }
            set { state = value; }
        }
        private string tBAccount;
        /// <summary>
        /// 淘宝账号
        /// </summary>
        public string TBAccount
        {
            get { return tBAccount; }
            set { tBAccount = value; }
        }
        /// <summary>
        /// The setter keeps the caller's array itself, not a copy, so later changes to that array
        /// show through this packet.
        /// </summary>
        private byte[] tBAccoutBuf;
        /// <summary>
        /// 淘宝账号加密数据
        /// </summary>
        public byte[] TBAccoutBuf
        {
            get { return tBAccoutBuf; }
            set { tBAccoutBuf = value; }
        }
        private string startUrl;
        /// <summary>
        /// 起始地址
        /// </summary>
        public string StartUrl
        {
            get { return startUrl; }
            set { startUrl = value; }
        }
        private bool isJHT;
        /// <summary>
        /// 聚划算，或者达人帐号是否参加聚划算。
        /// </summary>
        public bool IsJHT
        {
            get { return isJHT; }
            set { isJHT = value; }
        }
        private TaskPlatform platform;

        public TaskPlatform Platform
        {
            get { return platform; }
            set { platform = value; }
        }
    }

    /// <summary>
    /// Only the task and the two party IDs are carried here. Nothing ties them to the packet that
    /// opened the task except equal values.
    /// </summary>
    public partial class CloseLongPayPacket
    {
        private long taskID;

        public long TaskID
        {
            get { return taskID; }
            set { taskID = value; }
        }
        private string sellerID;

        public string SelerID
        {
            get { return sellerID; }
            set { sellerID = value; }
        }
        private string buyerID;

        public string BuyerID
        {
            get { return buyerID; }
            set { buyerID = value; }
        }
    }

    /// <summary>
    /// BinaryFormatter writes the private field names of [Serializable] types, so renaming a field
    /// here breaks data exchanged with builds that use the old name.
    /// </summary>
    [Serializable]
    public partial class Microphone
    {
        private QueueSpeekMicroState state;
        /// <summary>
        /// 麦的状态
        /// </summary>
        public QueueSpeekMicroState State
        {
            get { return state; }
            set { state = value; }
        }
        private string operatorID;
        /// <summary>
        /// 正浮在它上面或者抢到它的运营员ID　
        /// </summary>
        public string OperatorID
        {
            get { return operatorID; }
            set { operatorID = value; }
        }
        private string roomID;
        /// <summary>
        /// 这个麦坐在哪个房间
        /// </summary>
        public string RoomID
        {
            get { return roomID; }
            set { roomID = value; }
        }
        private string subRoomID;
        /// <summary>
        /// 这个麦坐在哪个子房间
        /// </summary>
        public string SubRoomID
        {
            get { return subRoomID; }
            set { subRoomID = value; }
        }
    }

    [Serializable]
    public class ModifyUserNickPack
    {
        private string userID;
        /// <summary>
        /// 自己userID
        /// </summary>
        public string UserID
        {
            get { return userID; }
            set { userID = value; }
        }
        private string userNick;
        /// <summary>
        /// 用户要修改并发送给别人的昵称
        /// </summary>
        public string UserNick
        {
            get { return userNick; }
            set { userNick = value; }
        }
    }

    /// <summary>
    /// 修改密保专用的数据结构
    /// </summary>
    public class ModifyUserPwdProtect
    {
        private string oldAnswer;

        public string OldAnswer
        {
            get { return oldAnswer; }
            set { oldAnswer = value; }
        }
        private string newAnswer;

        public string NewAnswer
        {
            get { return newAnswer; }
            set { newAnswer = value; }
        }
        private string oldQuestion;

        public string OldQuestion
        {
            get { return oldQuestion; }
            set { oldQuestion = value; }
        }
        private string newQuestion;

        public string NewQuestion
        {
            get { return newQuestion; }
            set { newQuestion = value; }
        }
    }
    [Serializable]
    public class MoveToMyRoomReq
    {
        private string operatorID;

        public string OperatorID
        {
            get { return operatorID; }
            set { operatorID = value; }
        }
        private string fromRoomID;
        /// <summary>
        /// 从哪个房间移动
        /// </summary>
        public string FromRoomID
        {
            get { return fromRoomID; }
            set { fromRoomID = value; }
        }
        private string toRoomID;
        /// <summary>
        /// 移动到哪个房间
        /// </summary>
        public string ToRoomID
        {
            get { return toRoomID; }
            set { toRoomID = value; }
        }
        /// <summary>
        /// This stays null until assigned, and the setter stores the caller's list by reference.
        /// </summary>
        private List<string> userIDs;
        
        /// <summary>
        /// 移动的用户ID集合
        /// </summary>
        public List<string> UserIDs
        {
            get { return userIDs; }
            set { userIDs = value; }
        }
       
    }

    public class ProxyPacket
    {


        private string sourceID;

        public string SourceID
        {
            get { return sourceID; }
            set { sourceID = value; }
        }
        private string destID;

        public string DestID
        {
            get { return destID; }
            set { destID = value; }
        }
        private int sourcePort;

        public int SourcePort
        {
            get { return sourcePort; }
            set { sourcePort = value; }
        }
        /// <summary>
        /// The default false means a newly built packet asks to close unless this is set.
        /// </summary>
        private bool isConnect;
        /// <summary>
        /// true 连接 false 关闭
        /// </summary>
        public bool IsConnect
        {
            get { return isConnect; }
            set { isConnect = value; }
        }

        /// <summary>
        /// Port and ProxyType are only meaningful when IsConnect is true. Otherwise they keep
        /// whatever was set, or 0.
        /// </summary>
        private int port;
        /// <summary>
        /// 连接用
        /// </summary>
        public int Port
        {
            get { return port; }
            set { port = value; }
        }

        private int proxyType;
        /// <summary>
        /// 连接用
        /// </summary>
        public int ProxyType
        {
            get { return proxyType; }
            set { proxyType = value; }
        }
        /// <summary>
        /// This stays null until assigned, and it holds the caller's array by reference.
        /// </summary>
        private byte[] dataBuf;

        public byte[] DataBuf
        {
            get { return dataBuf; }
            set { dataBuf = value; }
        }
    }
}
