using System.Collections.Generic;
using ESBasic;
using Groups.Members;

namespace Groups
{
    interface IGroupmateNotifier : IGroupMembers
    {
        /// <summary>
        /// Pair handlers take two strings, the same shape as the groupID and memberID of
        /// NotifyJoin.
        /// </summary>
        void AddPairNotifier(CbGeneric<string, string> handler);
        void RemovePairNotifier(CbGeneric<string, string> handler);
        void AddPairObserver(CbGeneric<string, string> handler);
        void RemovePairObserver(CbGeneric<string, string> handler);

        /// <summary>
        /// Arguments are a string and a list of strings.
        /// </summary>
        event CbGeneric<string, List<string>> GroupmateOffline;

        void NotifyJoin(string groupID, string memberID);
        void NotifyLeave(string groupID, string memberID);
        void NotifyKick(string groupID, string memberID);
        void RemoveGroupmate(string groupID);
    }
}
