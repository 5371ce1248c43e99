using System.Collections.Generic;

namespace VeldeLia
{
    public class DDZZhuoItem
    {
        public string DDZRoomID { get; set; }
        public int ZhuoIndex { get; set; }
        public List<DDZUserItem> DDZUserItems { get; set; }

        /// <summary>
        /// Adds sel unless its seat is taken. A taken seat is replaced only when the same UserID
        /// holds it; otherwise sel is dropped silently. The same user sitting at another seat is
        /// not checked.
        /// </summary>
        public void AddDDZUserItem(DDZUserItem sel)
        {
            var l = GetDDZUserItemBySeatIndex(sel.SeatIndex);
            if (l != null)
            {
                if (l.UserID == sel.UserID)
                    SetDDZUserItemBySeatIndex(sel.SeatIndex, sel);
                return;
            }

            if (DDZUserItems == null)
                DDZUserItems = new List<DDZUserItem>();
            DDZUserItems.Add(sel);
        }

        public DDZUserItem GetDDZUserItemBySeatIndex(int index)
        {
            if (DDZUserItems == null)
                return null;
            for (int i = 0; i < DDZUserItems.Count; i++)
            {
                if (DDZUserItems[i].SeatIndex == index)
                    return DDZUserItems[i];
            }
            return null;
        }

        /// <summary>
        /// Acts only on the first item at that seat; null removes it, and an empty seat is left
        /// unchanged.
        /// </summary>
        public void SetDDZUserItemBySeatIndex(int index, DDZUserItem neseler)
        {
            if (DDZUserItems == null)
                return;
            for (int i = 0; i < DDZUserItems.Count; i++)
            {
                if (DDZUserItems[i].SeatIndex == index)
                {
                    if (neseler == null)
                        DDZUserItems.RemoveAt(i);
                    else
                        DDZUserItems[i] = neseler;
                    return;
                }
            }
        }

        public DDZUserItem GetDDZUserItemByUserID(string userid)
        {
            if (DDZUserItems == null)
                return null;
            for (int i = 0; i < DDZUserItems.Count; i++)
            {
                // Exact, case-sensitive string match.
                if (DDZUserItems[i].UserID == userid)
                    return DDZUserItems[i];
            }
            return null;
        }
    }
}
