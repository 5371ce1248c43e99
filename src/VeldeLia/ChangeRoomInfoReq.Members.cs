using System;

namespace VeldeLia
{
    /// <summary>
    /// Carries the requested room settings in one serializable object. Value-type fields always
    /// travel, so an unset flag arrives as false and an unset percent as 0.
    /// </summary>
    [Serializable]
    public partial class ChangeRoomInfoReq
    {
        private string m_OperatorID;
        public string OperatorID
        {
            get { return m_OperatorID; }
            set { m_OperatorID = value; }
        }
        /// <summary>
        /// 房间ID
        /// </summary>
        private string m_RoomID;
        public string RoomID
        {
            get { return m_RoomID; }
            set { m_RoomID = value; }
        }
        /// <summary>
        /// 房间名称
        /// </summary>
        private string m_Name;
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        private bool m_IsShareBuyer;
        public bool IsShareBuyer
        {
            get { return m_IsShareBuyer; }
            set { m_IsShareBuyer = value; }
        }
        private bool m_IsShareSeller;
        public bool IsShareSeller
        {
            get { return m_IsShareSeller; }
            set { m_IsShareSeller = value; }
        }


        /// <summary>
        /// 清袋折扣
        /// </summary>
        private int m_ExtensionPercent;
        /// <summary>
        /// No range is enforced here; any int, including negatives, passes through.
        /// </summary>
        public int ExtensionPercent
        {
            get { return m_ExtensionPercent; }
            set { m_ExtensionPercent = value; }
        }
        /// <summary>
        /// 房间抬头图字节流
        /// </summary>
        byte[] m_HeadData;
        /// <summary>
        /// The setter keeps the caller's array reference, so later changes to that array show up in
        /// this request.
        /// </summary>
        public byte[] HeadData
        {
            get { return m_HeadData; }
            set { m_HeadData = value; }
        }
        /// <summary>
        /// 接待室关联的订货大厅
        /// </summary>
        private string m_ReceptionRoomID;
        public string ReceptionRoomID
        {
            get { return m_ReceptionRoomID; }
            set { m_ReceptionRoomID = value; }
        }

        private bool m_IsTakeCarsh;
        public bool IsTakeCarsh
        {
            get { return m_IsTakeCarsh; }
            set { m_IsTakeCarsh = value; }
        }
        
    }
}
