using Qh8Oit9th4om7qjcZvA;
using u48tRl9p1WDndXM2Wel;
using vNmJZs9uftTRgPQjXLO;

namespace MessageSender
{
    /// <summary>
    /// Send overloads differ in destination, receipt, busy-channel action and delivery mode.
    /// </summary>
    internal interface IMessageSender
    {
        /// <summary>
        /// The only overload with no destination user.
        /// </summary>
        void Send(int serviceType, byte[] request);

        void Send(string destinationUserID, int serviceType, byte[] request);

        /// <summary>
        /// Returns response bytes, as Receive does for a named destination.
        /// </summary>
        byte[] Request(int serviceType, byte[] request);

        void Send(string destinationUserID, int serviceType, byte[] request, bool withoutReceipt, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy action);

        void Send(string destinationUserID, int serviceType, byte[] request, bool withoutReceipt, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy action, DeliveryMode packageFaultChecker);

        /// <summary>
        /// The only overload that takes a useCallbackThread flag.
        /// </summary>
        void SendWithPriority(string destinationUserID, int serviceType, byte[] request, SendMode transmitFailedCallback, bool useCallbackThread, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy action);

        void SendAsync(string destinationUserID, int serviceType, byte[] request);

        void SendBlob(string destinationUserID, int serviceType, byte[] request);

        void SendFragmented(string destinationUserID, int serviceType, byte[] request, int timeoutSpan);

        void SendFragmentedWithCallback(string destinationUserID, int serviceType, byte[] request, int timeoutSpan, DeliveryMode packageFaultChecker);

        byte[] Receive(string destinationUserID, int serviceType, byte[] request);

        void SendWithCallback(string destinationUserID, int serviceType, byte[] request, ErrorCallback responseHandler, object state);
    }
}
