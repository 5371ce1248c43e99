using System;
using System.Collections.Generic;

namespace VeldeLia.Core
{
    public class RemoteGroupManager:MarshalByRefObject
    { 
        /// <summary>
        /// Static, so every instance created for remote callers shares the same maps.
        /// </summary>
        public static Dictionary<string, List<string>> GroupMaps = new Dictionary<string, List<string>>();
        public static Dictionary<string, List<string>> GroupIDMaps = new Dictionary<string, List<string>>();

        public List<string> GetGroupIDs(string roomgid)
        {
            if (GroupIDMaps.ContainsKey(roomgid))
                return GroupIDMaps[roomgid];
            else
                return new List<string>();
        }

        /// <summary>
        /// An unknown group yields null, unlike GetGroupIDs, which yields an empty list, so callers
        /// must check for null.
        /// </summary>
        public List<string> GetGroupMembers(string id)
        {
            if (GroupMaps.ContainsKey(id))
                return GroupMaps[id];
            else
                return null;

        }

        public void AddUserToGroup(string userid, string roomgid)
        {
        }

        public void RemoveUser(string userid, string roomgid)
        {
           
        }
    }
}
