using System;
using System.Collections.Generic;

namespace VeldeLia
{
    [Serializable]
    public class RoomTable
    {
        /// <summary>
        /// 房间ID
        /// </summary>
        private string m_HSROOMID;

        public string HSRoomID
        {
            get { return m_HSROOMID; }
            set { m_HSROOMID = value; }
        }
        /// <summary>
        /// 第几个桌子
        /// </summary>
        private int m_ZhuoIndex;

        public int ZhuoIndex
        {
            get { return m_ZhuoIndex; }
            set { m_ZhuoIndex = value; }
        }
        /// <summary>
        /// 桌子上的人员信息
        /// </summary>
        private List<HSSeler> m_HSSeler;

        public List<HSSeler> HSSelers
        {
            get { return m_HSSeler; }
            set { m_HSSeler = value; }
        }

        #region  HS桌子对象的操作函数实现

        /// <summary>
        /// Same user at the same seat replaces the stored entry in place. A seat held by another
        /// user leaves the table unchanged. A free seat appends, creating the list on first use.
        /// </summary>
        public void AddHSSeler(HSSeler sel)
        {
            HSSeler FindHsSeler = GetHSSelerBySeatIndex(sel.SeatIndex);
            if (FindHsSeler != null)
            {
                if (FindHsSeler.UserID == sel.UserID)
                {
                    SetHSSelerBySeatIndex(sel.SeatIndex, sel);
                }
                return;
            }
            if (null == HSSelers)
            {
                HSSelers = new List<HSSeler>();
            }
            HSSelers.Add(sel);
        }

        /// <summary>
        /// Returns the first entry at that seat, or null when the list is missing or no entry
        /// matches.
        /// </summary>
        public HSSeler GetHSSelerBySeatIndex(int index)
        {
            if (HSSelers == null) return null;
            for (int i = 0; i < HSSelers.Count; ++i)
            {
                if (HSSelers[i].SeatIndex == index)
                {
                    return HSSelers[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Passing null removes the seated entry instead of storing a null. Does nothing when no
        /// list exists or the seat is empty.
        /// </summary>
        public void SetHSSelerBySeatIndex(int index, HSSeler neseler)
        {
            if (null == HSSelers)
                return;
            for (int i = 0; i < HSSelers.Count; ++i)
            {
                if (HSSelers[i].SeatIndex == index)
                {
                    HSSelers[i] = neseler;
                    if (neseler == null)
                    {
                        ///如果是为空，则删除此XH
                        HSSelers.RemoveAt(i);
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Compares user IDs with string equality: ordinal and case-sensitive.
        /// </summary>
        public HSSeler GetHSSelerByUserID(string userid)
        {
            if (HSSelers == null) return null;
            for (int i = 0; i < HSSelers.Count; ++i)
            {
                if (HSSelers[i].UserID == userid)
                {
                    return HSSelers[i];
                }
            }
            return null;
        }
        #endregion

    }
}
