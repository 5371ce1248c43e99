using SOLTADEX.Communication.Plus.Application;
using u48tRl9p1WDndXM2Wel;

namespace InformationTransmit
{
    internal interface IInformationSender
    {
        /// <summary>
        /// Raised with the Information that could not be sent.
        /// </summary>
        event ESBasic.CbGeneric<Information> TransmitFailed;

        event ESBasic.CbGeneric<Information> InformationReceived;

        void Send(string destinationUserID, int serviceType, byte[] request);

        void SendAsync(string destinationUserID, int serviceType, byte[] request);

        /// <summary>
        /// The only Send overload returning a result; receipt and busy-channel handling are set per
        /// call.
        /// </summary>
        bool Send(string destinationUserID, int serviceType, byte[] request, bool withoutReceipt, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy action);

        void SendFragmented(string destinationUserID, int serviceType, byte[] request, int timeoutSpan);

        byte[] Receive(string destinationUserID, int serviceType, byte[] request);

        /// <summary>
        /// The reply goes to responseHandler, which also receives the caller's state object.
        /// </summary>
        void SendWithCallback(string destinationUserID, int serviceType, byte[] request, ErrorCallback responseHandler, object state);
    }
}
