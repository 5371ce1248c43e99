using System;
using System.Threading;
using MessageSender;
using ChannelModels;
using PacketFactories;
using Communication.Bindings;
using Communication.Faults;
using SOLTADEX.Communication.Basic;
using SOLTADEX.Communication.Plus.Application;
using SOLTADEX.Communication.Plus.Application.CustomizeInfo;

namespace Messaging3
{
   /// <summary>
   /// The room id, message table, packet factory and channel are stored as object and cast each
   /// time they are used. All four must be set before any send.
   /// </summary>
   internal  class MessageSender2 : IMessageSender
    {
 
        bool _dataSet;
        /// <summary>
        /// The room id starts empty and is cast to string on every packet build.
        /// </summary>
        object _primaryRoomId = "";
        object _data;
        object _packetFactory;
        object _channel;
        int _requestIndex;
        /// <summary>
        /// This reports only that SetChannelName was called. It does not check the message, the
        /// factory or the channel.
        /// </summary>
        public bool IsPrepared()
        {
            return _dataSet;
        }
                 public void SetChannelName(string primaryRoomId)
        {
            _primaryRoomId = primaryRoomId;
            _dataSet = true;
        }
        public CustomizeMessageTypeRoom Message()
        {
            var ddada = (CustomizeMessageTypeRoom)_data;
            return ddada;
        }
        public void Message(CustomizeMessageTypeRoom value)
        {
            _data = value;
        }
            public void Connection(IPacketFactory data)
        {
            _packetFactory = data;
        }
            public void Channel(Luq9Hp9P2JOwreQ0yvp.IChannel data)
        {
            _channel = data;
        }
                        public void Send(
            string targetId,
                       int dataType,
            byte[] data,
            bool post,
            ActionTypeOnChannelIsBusy actionTypeOnChannelIsBusy
        )
        {
            Send(targetId, dataType, data, post, actionTypeOnChannelIsBusy,
                Qh8Oit9th4om7qjcZvA.DeliveryMode.None);
        }

        public void Send(
            string targetId,
                       int dataType,
            byte[] data,
            bool post,
            ActionTypeOnChannelIsBusy actionTypeOnChannelIsBusy,
            Qh8Oit9th4om7qjcZvA.DeliveryMode deliveryMode)
        {
            IPacket command;
            int informationType;
            // The null target is replaced before the packet is built. This way the packet carries
            // the substituted id, and the comparison below can match it.
            if (targetId == null)
            {
                targetId = Resources3.StringTable.GetString(152308);
            }

            // Both message types are read from the object given to Message(value). If that was
            // never set, the property read throws.
            if (post)
            {
                informationType = GetPostInformation(_data);
            }
            else
            {
                informationType = GetSendInformation(_data);
            }

            command = ((IPacketFactory)_packetFactory).Bind222<BinaryInformationContract>(
                (string)_primaryRoomId,
                informationType,
                new BinaryInformationContract(dataType, data), targetId);

            // The default-target check comes before the mode checks. So the default target always
            // goes through NotifyChannelBusy, whatever the delivery mode is.
            if (StringEquals(targetId, Resources3.StringTable.GetString(152308)) ||
                deliveryMode == Qh8Oit9th4om7qjcZvA.DeliveryMode.Direct)
            {
                NotifyChannelBusy(_channel, command, post, actionTypeOnChannelIsBusy);
                return;
            }

            if (deliveryMode == Qh8Oit9th4om7qjcZvA.DeliveryMode.None)
            {
                SendOnChannel(_channel, command, post, actionTypeOnChannelIsBusy);
                return;
            }

            SendOnChannelWithMode(_channel, command, vNmJZs9uftTRgPQjXLO.SendMode.Response, post, targetId,
                actionTypeOnChannelIsBusy);
        }

        /// <summary>
        /// Unlike Send, a null target is passed on as it is. This overload always goes through
        /// SendWithMode with the mode the caller chooses.
        /// </summary>
        public void SendWithPriority(
            string targetId,
                       int dataType,
            byte[] data,
            vNmJZs9uftTRgPQjXLO.SendMode requestOrResponse,
            bool post,
            ActionTypeOnChannelIsBusy actionTypeOnChannelIsBusy)
        {
            IPacket command;
            int informationType;
            if (post)
            {
                informationType = GetPostInformation(_data);
            }
            else
            {
                informationType = GetSendInformation(_data);
            }

            command =
                ((IPacketFactory)_packetFactory).Bind222<BinaryInformationContract>(
                        (string)_primaryRoomId,
                        informationType,
                        new BinaryInformationContract(
                            dataType, data), targetId);
            SendOnChannelWithMode(_channel, command, requestOrResponse, post, targetId, actionTypeOnChannelIsBusy);
        }

        /// <summary>
        /// A null target is not replaced here, and null is passed as the second argument to
        /// RequestInBackground.
        /// </summary>
        public void SendAsync(string targetId, int dataType, byte[] data)
        {
            IPacket command = ((IPacketFactory)_packetFactory).Bind222<BinaryInformationContract>(
                (string)_primaryRoomId,
                GetSendInformation(_data),
                new BinaryInformationContract(dataType, data), targetId);
            ((Luq9Hp9P2JOwreQ0yvp.IChannel)_channel).RequestInBackground(command, null);
        }

        /// <summary>
        /// This uses the InformationNeedAck type and passes the Ack type to Request. The packet
        /// returned is not used.
        /// </summary>
        public void SendBlob(string targetId, int dataType, byte[] data)
        {
            IPacket command;
            if (targetId == null)
            {
                targetId = Resources3.StringTable.GetString(152308);
            }

            command = ((IPacketFactory)_packetFactory).Bind222<BinaryInformationContract>(
                (string)_primaryRoomId,
                GetInformationNeedAck(_data),
                new BinaryInformationContract(dataType, data), targetId);
            ((Luq9Hp9P2JOwreQ0yvp.IChannel)_channel).Request(command, new int?(GetAck(_data)));
        }

        /// <summary>
        /// A null target means the default recipient. The message is not posted, is sent with
        /// Continue when the channel is busy, and uses DeliveryMode.None.
        /// </summary>
        public void Send(int dataType, byte[] data)
        {
            Send(null, dataType, data);
        }

        public void Send(string targetId, int dataType, byte[] data)
        {
            Send(targetId, dataType, data, false,
                ActionTypeOnChannelIsBusy.Continue);
        }

        /// <summary>
        /// A null target means the default recipient, as in Receive.
        /// </summary>
        public byte[] Request(int dataType, byte[] data)
        {
            var command = Receive(null, dataType, data);
            return command;
        }

        public void SendFragmented(
            string targetId,
             int dataType,
            byte[] data,
            int maxFragmentLength)
        {
            SendFragmentedWithCallback(targetId, dataType, data, maxFragmentLength,
                Qh8Oit9th4om7qjcZvA.DeliveryMode.None);
        }

        public void SendFragmentedWithCallback(
            string targetId,
             int dataType,
            byte[] data,
            int maxFragmentLength,
            Qh8Oit9th4om7qjcZvA.DeliveryMode synchronizationPostBehaviorIfReceiveError)
        {
            BlobFragmentContract command;
            IPacket packet;
            int count;
            int total;
            int commandId;
            byte[] content;
            bool? connected;

            // Null or empty data sends nothing and leaves the id counter unchanged.
            if (data == null || data.Length == 0)
            {
                return;
            }

            // A zero length would divide by zero when counting fragments.
            if (maxFragmentLength == 0)
            {
                throw new ArgumentException(
                    Resources3.StringTable.GetString(186336));
            }

            if (targetId == null)
            {
                targetId = Resources3.StringTable.GetString(152308);
            }

            // Every fragment from one call shares this id. Interlocked keeps the ids distinct when
            // calls run at the same time on the same sender.
            commandId = Interlocked.Increment(ref _requestIndex);

            // The fragment count rounds up. For example, 2500 bytes with a maximum of 1000 gives 2
            // full fragments, and the 500-byte remainder adds a third.
            total = data.Length / maxFragmentLength;
            if (data.Length % maxFragmentLength > 0)
            {
                total++;
            }

            for (count = 0; count < total; count++)
            {
                // The connection is checked before each fragment. If it drops part way through,
                // the loop throws unless the mode is Relay, and fragments already handed to the
                // channel are not recalled.
                connected = ((Luq9Hp9P2JOwreQ0yvp.IChannel)_channel).Connected;
                if (!connected.Value &&
                    synchronizationPostBehaviorIfReceiveError != Qh8Oit9th4om7qjcZvA.DeliveryMode.Relay)
                {
                    throw new Exception(
                        Resources3.StringTable.GetString(198302));
                }

                if (count < total - 1)
                {
                    content = new byte[maxFragmentLength];
                }
                else
                {
                    // The last fragment takes whatever is left. In the example above that is 2500
                    // - 2 * 1000 = 500 bytes. When the length divides evenly, the last fragment is
                    // full size.
                    content = new byte[data.Length - count * maxFragmentLength];
                }

                CopyBlock(data, count * maxFragmentLength, content, 0, content.Length);

                // Each fragment carries its index and a flag that is true only for the last one.
                command = new BlobFragmentContract(commandId,
                    dataType, count, content, count == total - 1);
                packet = ((IPacketFactory)_packetFactory).Bind222<BlobFragmentContract>(
                    (string)_primaryRoomId,
                    GetBlobInformation(_data),
                    command, targetId);

                // Each fragment is routed the same way Send routes a whole message.
                if (StringEquals(targetId, Resources3.StringTable.GetString(152308)) ||
                    synchronizationPostBehaviorIfReceiveError == Qh8Oit9th4om7qjcZvA.DeliveryMode.Direct)
                {
                    NotifyChannelBusy(_channel, packet, false, ActionTypeOnChannelIsBusy.Continue);
                }
                else if (synchronizationPostBehaviorIfReceiveError == Qh8Oit9th4om7qjcZvA.DeliveryMode.None)
                {
                    SendOnChannel(_channel, packet, false, ActionTypeOnChannelIsBusy.Continue);
                }
                else
                {
                    SendOnChannelWithMode(_channel, packet, vNmJZs9uftTRgPQjXLO.SendMode.Response, false,
                        targetId, ActionTypeOnChannelIsBusy.Continue);
                }
            }
        }

        /// <summary>
        /// This sends with the Request type and passes the Response type to Request, then decodes
        /// the packet that comes back.
        /// </summary>
        public byte[] Receive(
            string targetId,
                       int dataType,
            byte[] data)
        {
            IPacket command;
            IPacket result;
            string message;
            BinaryInformationContract state;

            if (targetId == null)
            {
                targetId = Resources3.StringTable.GetString(152308);
            }

            command = ((IPacketFactory)_packetFactory).Bind222<BinaryInformationContract>(
                    (string)_primaryRoomId,
                    GetRequest(_data),
                    new BinaryInformationContract(dataType, data),
                    targetId);
            result = ((Luq9Hp9P2JOwreQ0yvp.IChannel)_channel)
                .Request(command, new int?(GetResponse(_data)));

            state = ((IPacketFactory)_packetFactory).Create<BinaryInformationContract>(result);

            // A reply that the factory cannot read as a BinaryInformationContract is reported as a
            // CommunicationException, formatted with the target id and data type.
            if (state == null)
            {
                message = (string)FormatString(Resources3.StringTable.GetString(198388), targetId, dataType);
                throw new CommunicationException(message);
            }

            return (byte[])GetContent(state);
        }

        /// <summary>
        /// The callback and its state travel together in a CallbackBinding and come back to
        /// OnResponseReceived.
        /// </summary>
        public void SendWithCallback(
            string targetId,
                       int dataType,
            byte[] data,
            u48tRl9p1WDndXM2Wel.ErrorCallback callback,
            object state)
        {
            IPacket command;
            if (targetId == null)
            {
                targetId = Resources3.StringTable.GetString(152308);
            }

            command = ((IPacketFactory)_packetFactory).Bind222<BinaryInformationContract>(
                    (string)_primaryRoomId,
                    GetRequest(_data),
                    new BinaryInformationContract(dataType, data),
                    targetId);

            SendWithHandler(_channel, command, GetResponse(_data),
                new Targets.NotificationTarget(OnResponseReceived), new CallbackBinding(callback, state));
        }

        /// <summary>
        /// An exception from the channel is passed on unchanged. With no exception, an unreadable
        /// reply becomes a CommunicationException and the response stays null.
        /// </summary>
        private void OnResponseReceived(Exception exception, IPacket packet, object state)
        {
            CallbackBinding argsState;
            byte[] response;
            BinaryInformationContract receivedCommand;

            argsState = (CallbackBinding)state;
            response = null;
            if (exception == null)
            {
                receivedCommand = ((IPacketFactory)_packetFactory).Create<BinaryInformationContract>(packet);
                if (receivedCommand != null)
                {
                    response = (byte[])GetContent(receivedCommand);
                }
                else
                {
                    exception = new CommunicationException(Resources3.StringTable.GetString(198520));
                }
            }

            // With no callback bound, the result and any exception are dropped.
            if (GetPayload(argsState) == null)
            {
                return;
            }

            InvokeCallback(GetPayload(argsState), exception, response,
                GetPayloadSize(argsState));
        }

        internal static int GetSendInformation(object message)
        {
            return ((CustomizeMessageTypeRoom)message).InformationBySend;
        }

        internal static int GetPostInformation(object message)
        {
            return ((CustomizeMessageTypeRoom)message).InformationByPost;
        }

        /// <summary>
        /// The string == operator compares by value, and two nulls count as equal.
        /// </summary>
        internal static bool StringEquals(object first, object second)
        {
            return (string)first == (string)second;
        }

        internal static void NotifyChannelBusy(object channel, object packet, bool post,
            ActionTypeOnChannelIsBusy actionTypeOnChannelIsBusy)
        {
            ((Luq9Hp9P2JOwreQ0yvp.IChannel)channel).SendToServer((IPacket)packet, post, actionTypeOnChannelIsBusy);
        }

        internal static void SendOnChannel(object channel, object packet, bool post,
            ActionTypeOnChannelIsBusy actionTypeOnChannelIsBusy)
        {
            ((Luq9Hp9P2JOwreQ0yvp.IChannel)channel).Send((IPacket)packet, post, actionTypeOnChannelIsBusy);
        }

        internal static void SendOnChannelWithMode(object channel, object packet, vNmJZs9uftTRgPQjXLO.SendMode sendMode,
            bool post, object targetId, ActionTypeOnChannelIsBusy actionTypeOnChannelIsBusy)
        {
            ((Luq9Hp9P2JOwreQ0yvp.IChannel)channel).SendWithMode((IPacket)packet, sendMode, post, (string)targetId,
                actionTypeOnChannelIsBusy);
        }

        internal static int GetInformationNeedAck(object message)
        {
            return ((CustomizeMessageTypeRoom)message).InformationNeedAck;
        }

        internal static int GetAck(object message)
        {
            return ((CustomizeMessageTypeRoom)message).Ack;
        }

        internal static void CopyBlock(object source, int sourceOffset, object destination, int destinationOffset, int count)
        {
            // BlockCopy counts in bytes, which matches the element count here because both arrays
            // are byte arrays.
            Buffer.BlockCopy((Array)source, sourceOffset, (Array)destination, destinationOffset, count);
        }

        internal static int GetBlobInformation(object message)
        {
            return ((CustomizeMessageTypeRoom)message).BlobInformation;
        }

        internal static int GetRequest(object message)
        {
            return ((CustomizeMessageTypeRoom)message).Request;
        }

        internal static int GetResponse(object message)
        {
            return ((CustomizeMessageTypeRoom)message).Response;
        }

        internal static object FormatString(object format, object first, object second)
        {
            return string.Format((string)format, first, second);
        }

        internal static object GetContent(object contract)
        {
            return ((BinaryInformationContract)contract).Content;
        }

        internal static void SendWithHandler(object channel, object packet, int responseType, object handler, object state)
        {
            ((Luq9Hp9P2JOwreQ0yvp.IChannel)channel).RequestWithHandler((IPacket)packet, responseType,
                (Targets.NotificationTarget)handler, state);
        }

        internal static object GetPayload(object binding)
        {
            return ((CallbackBinding)binding).GetCallback();
        }

        internal static object GetPayloadSize(object binding)
        {
            return ((CallbackBinding)binding).GetState();
        }

        internal static void InvokeCallback(object callback, object exception, object response, object state)
        {
            ((u48tRl9p1WDndXM2Wel.ErrorCallback)callback).Invoke((Exception)exception, (byte[])response, state);
        }
    }
}
