// Stands in for the lost user cache of the chat client: BaseGlobalUserCache over TBUser/TBGroup,
// filled by queries to the server through the engine's customize channel.
using System.Text;
using ESPlus.Rapid;
using ESPlus.Serialization;
using VeldeLia;
using ZenroNex;
using ZenroNex.Caches;

namespace SessionStore
{
    public class ChatEvent : BaseGlobalUserCache<TBUser, TBGroup>, TextEncoding.ITextEncoder
    {
        // Query numbers for the three look-ups. The original numbering is lost; these are taken
        // from numbers no other request of the client uses (31 is the account query), and the
        // server must answer them.
        public const int QueryUser = 39;
        public const int QueryGroup = 32;
        public const int QueryContactsRTData = 34;

        private readonly IRapidPassiveEngine engine;

        public ChatEvent(IRapidPassiveEngine engine) : base(engine.CurrentUserID)
        {
            this.engine = engine;
        }

        protected override TBUser DoGetUser(string userID)
        {
            return this.Query<TBUser>(QueryUser, Encoding.UTF8.GetBytes(userID));
        }

        protected override TBGroup DoGetGroup(string groupID)
        {
            return this.Query<TBGroup>(QueryGroup, Encoding.UTF8.GetBytes(groupID));
        }

        protected override ContactRTDatas DoGetContactsRTData()
        {
            return this.Query<ContactRTDatas>(QueryContactsRTData, null);
        }

        /// <summary>Group history shows each speaker by the name group members see.</summary>
        string TextEncoding.ITextEncoder.Encode(string userID)
        {
            TBUser user = this.GetUser(userID);
            return user == null ? userID : user.GetShowName();
        }

        private T Query<T>(int informationType, byte[] request) where T : class, new()
        {
            byte[] reply = this.engine.CustomizeOutter.Query(informationType, request);
            if (reply == null || reply.Length == 0)
            {
                return null;
            }
            return CompactPropertySerializer.Default.Deserialize<T>(reply, 0);
        }
    }
}
