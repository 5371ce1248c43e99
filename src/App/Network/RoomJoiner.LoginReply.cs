using App.Sessions;
using BodyPacket = TextPackets2.TextPacket;
using Cryptography;
using JoinRoomNetwork;
using NickPackets;
using Packets.Core;
using QQRobot;
using QQRobot.Packets.QTalk.Out;
using Resources3;
using RoomKeys;
using RoomNetwork;
using RoomPackets3;
using RoomPackets4;
using RoomProtocol;

namespace App.Network
{
    internal partial class RoomJoiner
    {
        /// <summary>
        /// 处理进入房间的应答，按加入类型发送后续数据包.
        /// </summary>
        internal void HandleReply(RYq1pibsiqrkeFRqRCD.LoginPacketHandler reply, JoinRoomPacket joinPacket)
        {
            // The arguments are built before any check but are used only by the keep-alive branch,
            // where they go to OnLoaded.
            SessionEventArgs<PacketBase, CipherTransform> args =
                new SessionEventArgs<PacketBase, CipherTransform>(this.GetJob(), reply, joinPacket);

            // Only a zero reply code or LOGIN_REDIRECT goes on. Any other code returns without
            // sending anything.
            if ((byte)this.ReadReplyCode2(reply) != 0 && this.ReadReplyCode2(reply) != ReplyCode.LOGIN_REDIRECT)
            {
                return;
            }

            // Without the join packet there is no join type or room data, so nothing follows.
            if (joinPacket == null)
            {
                return;
            }

            JionType joinType = this.ReadJoinType(joinPacket);
            switch (joinType)
            {
                case JionType.Jion:
                    // An open session gets the full enter sequence. These packets go through
                    // ProcessEvent, while every other branch uses TryEnqueue. Keep the order as
                    // written.
                    if (this.IsSessionOpen(joinPacket))
                    {
                        PacketHandlers2.StatusPacket replyStatus = new PacketHandlers2.StatusPacket(this.GetJob());
                        this.WriteRawByte(replyStatus, 1);
                        this.ProcessEvent(this.GetBuffer(this.GetJob()), replyStatus);

                        NickPacket nick = new NickPacket(this.GetJob());
                        this.ApplyUserProfile(nick, UserPropertyOpType.Get0ATooken);
                        this.ProcessEvent(this.GetBuffer(this.GetJob()), nick);

                        BodyPacket body = new BodyPacket(this.GetJob(), (QQCommand)536);
                        // The tick value is read again for each packet that uses it, so this body
                        // and the one for command 379 need not carry the same value.
                        this.SetMessageBody2(body, this.ConcatThreeStrings(StringTable.GetString(110282),
                            this.ConvertQuaternary(this.ConvertUIntValue(this.ReadTickValue(this.CallReadObject(this.GetJob())))),
                            StringTable.GetString(110290)));
                        this.ProcessEvent(this.GetBuffer(this.GetJob()), body);

                        // Three status packets follow with flag bytes 100, 3 and 5, in that order.
                        StatusPackets.StatusPacket status = new StatusPackets.StatusPacket(this.GetJob());
                        this.WriteFlagByte(status, 100);
                        this.ProcessEvent(this.GetBuffer(this.GetJob()), status);

                        status = new StatusPackets.StatusPacket(this.GetJob());
                        this.WriteFlagByte(status, 3);
                        this.ProcessEvent(this.GetBuffer(this.GetJob()), status);

                        status = new StatusPackets.StatusPacket(this.GetJob());
                        this.WriteFlagByte(status, 5);
                        this.ProcessEvent(this.GetBuffer(this.GetJob()), status);

                        body = new BodyPacket(this.GetJob(), (QQCommand)392);
                        this.SetMessageBody2(body, StringTable.GetString(110348));
                        this.ProcessEvent(this.GetBuffer(this.GetJob()), body);

                        body = new BodyPacket(this.GetJob(), (QQCommand)379);
                        this.SetMessageBody2(body, this.ConcatThreeStrings(StringTable.GetString(110142),
                            this.ConvertQuaternary(this.ConvertUIntValue(this.ReadTickValue(this.CallReadObject(this.GetJob())))),
                            StringTable.GetString(110364)));
                        this.ProcessEvent(this.GetBuffer(this.GetJob()), body);

                        RoomEnterPacket enter = new RoomEnterPacket(this.GetJob());
                        this.SetFlagBool(enter, true);
                        this.ProcessEvent(this.GetBuffer(this.GetJob()), enter);

                        body = new BodyPacket(this.GetJob(), (QQCommand)380);
                        this.SetMessageBody2(body, StringTable.GetString(110414));
                        this.ProcessEvent(this.GetBuffer(this.GetJob()), body);

                        addfokHHq39yr41TBoQ.HallQueryPacket notice = new addfokHHq39yr41TBoQ.HallQueryPacket(this.GetJob());
                        this.ProcessEvent(this.GetBuffer(this.GetJob()), notice);

                        body = new BodyPacket(this.GetJob(), (QQCommand)12804);
                        this.SetMessageBody2(body, StringTable.GetString(110452));
                        this.ProcessEvent(this.GetBuffer(this.GetJob()), body);

                        body = new BodyPacket(this.GetJob(), (QQCommand)567);
                        this.SetMessageBody2(body, StringTable.GetString(110554));
                        this.ProcessEvent(this.GetBuffer(this.GetJob()), body);

                        body = new BodyPacket(this.GetJob(), (QQCommand)565);
                        this.SetMessageBody2(body, StringTable.GetString(110572));
                        this.ProcessEvent(this.GetBuffer(this.GetJob()), body);

                        body = new BodyPacket(this.GetJob(), (QQCommand)562);
                        // Unlike the earlier bodies, this one converts the tick value with
                        // CreateFromId and joins only two parts.
                        this.SetMessageBody2(body, this.ConcatStrings(StringTable.GetString(110612),
                            this.ConvertQuaternary(this.CreateFromId(this.ReadTickValue(this.CallReadObject(this.GetJob()))))));
                        this.ProcessEvent(this.GetBuffer(this.GetJob()), body);
                        return;
                    }

                    // A false flag means the room id is still needed. This branch asks for it
                    // using the join packet's uint and sends nothing else.
                    if (!this.ReadBoolFlag(joinPacket))
                    {
                        //获取房间ID
                        RoomJoinPacket roomIdRequest = new RoomJoinPacket(this.GetJob());
                        this.SetJoinType(roomIdRequest, JionType.GetRoomID);
                        this.WriteRoomUint(roomIdRequest, this.ReadUintValue(joinPacket));
                        this.TryEnqueue(this.GetBuffer(this.GetJob()), roomIdRequest);
                        return;
                    }

                    // Without the optional object, the sub-room key is requested first. Once that
                    // object is present, the path below sends it as the key request's bytes.
                    if (this.ReadOptionalObject(joinPacket) == null)
                    {
                        //获取子房间Tooken
                        GetRoomKeyPacket keyRequest = new GetRoomKeyPacket(this.GetJob());
                        this.AssignRoomIdFromRoom(keyRequest, this.GetDelay());
                        this.SetRoomKeyType(keyRequest, GetRoomKeyType.GetSubRoomTooken);
                        this.TryEnqueue(this.GetBuffer(this.GetJob()), keyRequest);
                        return;
                    }

                    // The room id is known and the key object is present. The sequence is Jion_01,
                    // enter with flag false, Jion_08, state 7, then the sub-room key request.
                    RoomJoinPacket join1 = new RoomJoinPacket(this.GetJob());
                    this.SetJoinType(join1, JionType.Jion_01);
                    this.SetUintValue(join1, this.GetDelay());
                    this.SetBoolValue(join1, true);
                    this.TryEnqueue(this.GetBuffer(this.GetJob()), join1);

                    RoomEnterPacket roomEnter = new RoomEnterPacket(this.GetJob());
                    this.SetFlagBool(roomEnter, false);
                    this.AssignRoomIdFromSession(roomEnter, this.GetDelay());
                    this.TryEnqueue(this.GetBuffer(this.GetJob()), roomEnter);

                    RoomJoinPacket join8 = new RoomJoinPacket(this.GetJob());
                    this.SetJoinType(join8, JionType.Jion_08);
                    this.SetUintValue(join8, this.GetDelay());
                    this.TryEnqueue(this.GetBuffer(this.GetJob()), join8);

                    RoomStatePacket roomState = new RoomStatePacket(this.GetJob());
                    this.WriteStateByte(roomState, 7);
                    this.WriteStateUint(roomState, this.GetDelay());
                    // This packet takes the room id from RoomID, while the packets around it use
                    // GetDelay.
                    this.AssignRoomIdFromState(roomState, this.RoomID);
                    this.TryEnqueue(this.GetBuffer(this.GetJob()), roomState);

                    GetRoomKeyPacket subRoomKey = new GetRoomKeyPacket(this.GetJob());
                    this.AssignRoomIdFromRoom(subRoomKey, this.GetDelay());
                    this.SetRoomKeyType(subRoomKey, GetRoomKeyType.GetSubRoomTooken);
                    this.SetRoomBytes(subRoomKey, this.ReadOptionalObject(joinPacket));
                    this.TryEnqueue(this.GetBuffer(this.GetJob()), subRoomKey);
                    return;

                case JionType.JionRoomKeepAlive:
                    //获取房间会话KEY
                    RoomRequestPacket sessionKeyRequest = new RoomRequestPacket(this.GetJob());
                    this.SetSessionUint(sessionKeyRequest, this.GetDelay());
                    this.SetRoomRequestType(sessionKeyRequest, QTRoomRequestType.GetRoomSessionKey);
                    this.TryEnqueue(this.GetBuffer(this.GetJob()), sessionKeyRequest);

                    // The session key request is queued before the counters change. OnLoaded runs
                    // after RetryCount2 is cleared but before FailureCount is cleared, so handlers
                    // still see the old failure count.
                    this.SetBusy(true);
                    this.RetryCount2 = 0;
                    this.OnLoaded(args);
                    this.FailureCount = 0;
                    return;

                // Any other join type is ignored.
                default:
                    return;
            }
        }
    }
}
