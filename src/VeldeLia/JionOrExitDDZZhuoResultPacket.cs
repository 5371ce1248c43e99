// Stands in for the lost answer to a request to sit at or leave a card-game table: whether it
// worked, why not, and who now sits at the table.
using System;
using System.Collections.Generic;

namespace VeldeLia
{
    [Serializable]
    public class JionOrExitDDZZhuoResultPacket
    {
        public string DDZRoomID { get; set; }
        public bool IsOK { get; set; }
        public string Message { get; set; }
        public List<DDZUserItem> DDZUserItems { get; set; }
    }
}
