namespace VeldeLia
{
    /// <summary>
    /// DDZZhuoItem looks players up by SeatIndex and replaces a seat only for a matching UserID.
    /// </summary>
    public class DDZUserItem
    {
        public string DDZRoomID { get; set; }
        public string UserID { get; set; }
        public string Nick { get; set; }
        public int ZhuoIndex { get; set; }
        public int SeatIndex { get; set; }
        public DDZState DDZState { get; set; }

        public int HeadIndex { get; set; }

        public byte[] HeadData { get; set; }
    }
}
