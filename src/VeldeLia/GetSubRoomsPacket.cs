// Stands in for the lost answer to a request for a room's sub-rooms: the room, its sub-rooms (a
// sub-room whose parent id is set comes after its parent) and the users in them.
using System;
using System.Collections.Generic;

namespace VeldeLia
{
    [Serializable]
    public class GetSubRoomsPacket
    {
        public Room Room { get; set; }
        public List<SubRoom> SubRooms { get; set; }
        public List<UserBelongRoom> UserBelongRooms { get; set; }
    }
}
