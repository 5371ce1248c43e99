using System;
using System.Collections.Generic;
using QQRobot;
using Packets.Core;
using RobotProtocolErrors;
using Routing.Peers;
using Runtime.Sessions;

namespace App.Listeners
{
    class ListenerRegistry
    {
        List<IPeerRouter> list;
        /// <summary>
        /// Stored as object, so every use casts it back to SessionManager.
        /// </summary>
        object Sender;
        public ListenerRegistry(SessionManager sender)
        {
            list = new List<IPeerRouter>();
            this.Sender = sender;
        }
        public void Register(IPeerRouter pro)
        {
            try
            {
                list.Add(pro);
            }
            catch (Exception ex)
            {
                ((SessionManager)Sender).GetGateway().LogException(ex);
            }
        }
        public void QueueParse(PacketBase op)
        {
            try
            {
                // Only the first router whose ContainsRoute accepts the packet gets it. A packet
                // no router accepts is dropped without any log.
                foreach (IPeerRouter pro in list)
                {
                    if (!pro.ContainsRoute(op))
                        continue;
                    pro.RemoveRoute(op);
                    return;
                }
            }
            catch (Exception ex)
            {
                // This has its own try so a failure while building or queueing the error reply is
                // only logged, never rethrown.
                try
                {
                    ((SessionManager)Sender).GetGateway().AppendMessage(ToString() + " DispatchReceivedOperation Error:" + ex.Message + Resources3.StringTable.GetString(95302) + ex.StackTrace);
                    ErrorResponse send = new ErrorResponse(QQRobot.Packets.ErrorPacketType.RUNTIME_ERROR, (SessionManager)Sender, ex);
                    // The cast throws if op is not a PacketHandler. The inner catch then logs
                    // that.
                    send.ErrorMessage = ((SessionManager)Sender).BuildErrorText(ex, (PacketHandler)op);
                    send.SetFamily(ProtocolFamily.Basic);
                    send.SetLabel(global::Networking.NetworkProtocol.ProtocolOne.Name);
                    ((SessionManager)Sender).GetChannel().Enqueue(send, send.GetLabel());
                }
                catch (Exception e2)
                {
                    ((SessionManager)Sender).GetGateway().LogException(e2);
                }
            }
        }
    }
}
