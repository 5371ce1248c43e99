// Stands in for the lost answer to a join-room request: the verdict, the room and sub-room, and who banned the user.
using System;

namespace VeldeLia
{
    [Serializable]
    public class JionRoomHResult
    {
        public JionHResult HResult { get; set; }
        public string RoomID { get; set; }
        public string SubRoomID { get; set; }
        public string ForbidAdmin { get; set; }
    }
}
