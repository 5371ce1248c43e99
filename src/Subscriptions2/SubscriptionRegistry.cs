using System;
using System.Runtime.CompilerServices;

namespace Subscriptions2
{
	/// <summary>
	/// Holds each user's set of subscribed items, keyed by user ID, with the set created on that
	/// user's first subscription.
	/// </summary>
	class SubscriptionRegistry
	{
        private ESBasic.Collections.SortedArray<string, ESBasic.Collections.SortedArray<string>> subscriptions;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SubscriptionRegistry()
        {
            this.subscriptions = new ESBasic.Collections.SortedArray<string, ESBasic.Collections.SortedArray<string>>();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SubscribeDisconnect(HHBUgYw30BcMLIXyDgn.ChatClient6 client)
        {
             client.SomeOneDisconnected += new ESBasic.CbGeneric<PeerSessions.PeerSession, Closing.CloseReason>(OnSomeOneDisconnected);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSomeOneDisconnected(PeerSessions.PeerSession session, Closing.CloseReason reason)
        {
            // Drops the whole entry for the departed user whatever the close reason.
            this.subscriptions.RemoveByKey(session.UserID);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddSubscriber(string userId, string targetId)
        {
            // Creates the inner set only on first use, so the indexer below always finds the key.
            if (!this.subscriptions.ContainsKey(userId))
            {
                this.subscriptions.Add(userId, new ESBasic.Collections.SortedArray<string>());
            }

            this.subscriptions[userId].Add(targetId);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveSubscriber(string userId, string targetId)
        {
            // Unknown user is a no-op.
            if (this.subscriptions.ContainsKey(userId))
            {
                this.subscriptions[userId].Remove(targetId);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasSubscriber(string userId, string targetId)
        {
            // Checks the key first, giving false for an unknown user.
            return this.subscriptions.ContainsKey(userId) ? this.subscriptions[userId].Contains(targetId) : false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BuildReport()
        {
            var builder = new System.Text.StringBuilder();

            // Each user gives key, ".", items, then ")"; user "a" with "x","y" gives "a.xy)".
            foreach (var key in this.subscriptions.GetAllKeyList())
            {
                builder.Append(key);
                builder.Append(".");

                foreach (var item in this.subscriptions[key].GetAll())
                {
                    builder.Append(item);
                    builder.Append("");
                }

                builder.Append(")");
            }

            return builder.ToString();
        }
	}
}
