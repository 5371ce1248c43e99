using System.Collections.Generic;
using ESBasic;

namespace Messaging.Handlers
{
    interface IMessageReceiver
    {
        /// <summary>
        /// Batch form. Each entry holds the sender ID, message type and body, like the single
        /// overload.
        /// </summary>
        void HandleReceivedMessage(List<Parameter<string, int, byte[]>> messageList);

        void HandleReceivedMessage(string senderID, int messageType, byte[] message);
    }
}
