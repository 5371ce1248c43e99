using System;
using ESPlus.FileTransceiver;
using ESPlus.Application.P2PSession.Passive;
using ESFramework;
using ESBasic.Loggers;
using ESPlus.Application.P2PSession;
using ESFramework.Core;
using ESFramework.Engine.Udp.Reliable;

namespace P2PFileSending
{
    internal class  FileSendingParasProvider:FileSending.IFileSender
    {
        private IP2PController p2pController;

        public FileSendingParasProvider(IP2PController p2pController)
        {

            this.p2pController = p2pController;
        }
        
        /// <summary>
        /// Picks the packet size for a channel; an unknown channel, a lookup failure or any other
        /// protocol falls back to 2048.
        /// </summary>
        public SendingFileParas PrepareFile(string channelTag)
        {
            SendingFileParas sendPara;
            try
            {
                P2PChannelState stateViewer = this.p2pController.GetP2PChannelState(channelTag);

                if (stateViewer != null)
                {
                    OutUdpSessionState udpState = null;
                    if (stateViewer.ProtocolType == ProtocolType.UDP)
                    {
                        // Only UDP channels look up the outbound session, keyed by the destination
                        // endpoint.
                        udpState = p2pController.GetUdpSessionStateViewer().GetOutUdpSessionState(stateViewer.DestIPE.EndPoint);
                    }

                    if (udpState != null)
                    {
                        // Keeps packets 150 bytes under the path MTU, e.g. a PMTU of 1500 gives
                        // 1350.
                        sendPara = new SendingFileParas(udpState.PMTU - 150, 0);
                    }
                    else if (stateViewer.Boolean_0 && stateViewer.ProtocolType == ProtocolType.TCP)
                    {
                        sendPara = new SendingFileParas(20480, 0);
                    }
                    else
                    {
                        sendPara = new SendingFileParas(2048, 0);
                    }
                }
                else
                {
                    sendPara = new SendingFileParas(2048, 0);
                }
            }
            catch (Exception)
            {
                // Exceptions are not rethrown; the caller still gets the default size.
                sendPara = new SendingFileParas(2048, 0);
            }
            return sendPara;
        }
    }
}
