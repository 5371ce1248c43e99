// Stands in for the lost connection controller of a room-protocol session: it holds the stream
// session through which the session's transports are opened.
using StreamSession;

namespace SessionManagement
{
    internal class SessionController
    {
        private readonly IStreamSession store;

        public SessionController(IStreamSession store)
        {
            this.store = store;
        }

        public IStreamSession Store()
        {
            return store;
        }
    }
}
