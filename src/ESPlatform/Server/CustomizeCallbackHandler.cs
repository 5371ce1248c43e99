using ESPlus.Application.CustomizeInfo;

namespace ESPlatform.Server
{
    // Own type, written from its callers: the application side of a cluster node's platform
    // callbacks. What the platform sends to this server goes to the node's customize handler, the
    // application's handler of custom information; the source is the platform, not a user (null).
    public class CustomizeCallbackHandler : ICallbackHandler
    {
        private readonly ICustomizeHandler handler;

        public CustomizeCallbackHandler(ICustomizeHandler handler)
        {
            this.handler = handler;
        }

        public void HandleBroadcast(int informationType, byte[] info)
        {
            this.handler.HandleInformation(null, informationType, info);
        }

        public void HandleInformation(int informationType, byte[] info)
        {
            this.handler.HandleInformation(null, informationType, info);
        }

        public byte[] HandleQuery(int informationType, byte[] info)
        {
            return this.handler.HandleQuery(null, informationType, info);
        }
    }
}
