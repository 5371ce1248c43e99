using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ESFramework;
using ESFramework.Passive;
using ESPlus.Application.FileTransfering;
using ESPlus.FileTransceiver;
using Messaging.Protocol2;
using PacketContract;
using Xunit;

namespace Program.Tests
{
    // Job 23, send file / folder: the file parts of two client engines, joined as
    // RapidEngine.Initialize joins them; what one end sends, the other end's file message handler
    // reads back from the bytes. A folder's sending task holds a pool thread while each file's
    // task runs on another, so the class runs alone, after the parallel tests, and takes no pool
    // threads their sockets wait for.
    [CollectionDefinition("alone", DisableParallelization = true)]
    public class AloneCollection
    {
    }

    [Collection("alone")]
    public class FileTransferTests
    {
        private sealed class FileEnd : HXsWGlLHpKXJIKuvPgM.Channel2
        {
            public readonly FileOutters.FileOutterClient Outter = new FileOutters.FileOutterClient();
            public readonly List<string> Completed = new List<string>();
            public readonly List<string> Disrupted = new List<string>();
            public FileEnd Peer;
            private readonly MessagePassThrough.PassThroughMessageHandler handler = new MessagePassThrough.PassThroughMessageHandler();

            public FileEnd(string userID)
            {
                Serialization4.ContractSerializer serializer = new Serialization4.ContractSerializer();
                FileMessageTypeRoom room = new FileMessageTypeRoom();
                room.Initialize();
                FileTransferService.FileTransferManager received = new FileTransferService.FileTransferManager();
                FileSendingControl.FileSendingManager sending = new FileSendingControl.FileSendingManager();
                sending.SetSender(this);
                sending.SetChannelProvider(serializer);
                sending.Initialize(userID, room.FilePackageData);
                this.Outter.SetMessageTypeRoom(room);
                this.Outter.SetChannelProvider(serializer);
                this.Outter.SetSender(this);
                this.Outter.SetTransferSession(received);
                this.Outter.SetNotifier(sending);
                this.Outter.Initialize(userID);
                this.handler.SetMessageTypeRoom(room);
                this.handler.SetDecoder(serializer);
                this.handler.SetNotifier(sending);
                this.handler.SetSession(received);
                this.handler.SetController(this.Outter);
                this.Outter.FileTransferingEvents.FileTransCompleted += delegate (TransferingProject p) { lock (this.Completed) this.Completed.Add(p.ProjectID); };
                this.Outter.FileTransferingEvents.FileTransDisruptted += delegate (TransferingProject p, FileTransDisrupttedType t) { lock (this.Completed) this.Disrupted.Add(p.ProjectID); };
            }

            public bool SendByP2PChannel(IPacketContract message, ActionTypeOnNoP2PChannel actionOnNoP2P, bool post, string userID, ActionTypeOnChannelIsBusy action)
            {
                byte[] bytes = message.ToStream();
                this.Peer.handler.ProcessMessage(new ByteStreaming.ReceivedMessage(ChatMessage.Parse(bytes, 0), bytes, ChatMessage.HeaderLength, null));
                return true;
            }

            public bool Has(params string[] projectIDs)
            {
                lock (this.Completed) return projectIDs.All(this.Completed.Contains);
            }

            public IPacketContract Request(IPacketContract request, int? responseType) { throw new NotSupportedException(); }
            public IPacketContract RequestByP2PChannel(IPacketContract request, int? responseType) { throw new NotSupportedException(); }
            public bool Send(IPacketContract message, bool post, ActionTypeOnChannelIsBusy action) { throw new NotSupportedException(); }
            public bool IsP2PChannelExist(string userID) { throw new NotSupportedException(); }
            public Rpc.Queues.IRpcQueue GetResponseQueue() { throw new NotSupportedException(); }
        }

        // The chat client's file parts, joined as ChatClient6.Initialize joins them: what one end
        // sends goes to the other end's file message handler.
        private sealed class ChatFileEnd : Luq9Hp9P2JOwreQ0yvp.IChannel
        {
            public readonly FileTransferClient4.FileTransferManager Manager = new FileTransferClient4.FileTransferManager();
            public readonly global::Messaging.Dispatch.MessageSender2 Sender = new global::Messaging.Dispatch.MessageSender2();
            public readonly List<string> Ended = new List<string>();
            public ChatFileEnd Peer;
            private readonly MessageHandlers.PassthroughMessageHandler handler = new MessageHandlers.PassthroughMessageHandler();

            public ChatFileEnd(string userID)
            {
                RemoteMessaging.RemoteMessageChannel codec = new RemoteMessaging.RemoteMessageChannel();
                SOLTADEX.Communication.Plus.Application.FileTransfering.FileMessageTypeRoom room = new SOLTADEX.Communication.Plus.Application.FileTransfering.FileMessageTypeRoom();
                room.Initialize();
                DeviceBridge.IDeviceBridge cache = new Caching.Files.FileCache();
                cache.SetResumableSeconds(300);
                this.Manager.SetEngine(cache);
                FileTransferEngines.FileSessionEngine session = new FileTransferEngines.FileSessionEngine();
                session.SetChannel(this);
                session.SetPacketFactory(codec);
                session.SetBlockSize(1048576);
                session.Initialize(userID, room.FilePackageData);
                this.Sender.MessageRoom = room;
                this.Sender.Sender = codec;
                this.Sender.SetChannel(this);
                this.Sender.set_Manager(this.Manager);
                this.Sender.set_Storage(session);
                this.Sender.Initialize(userID);
                this.handler.SetMessageTypeRoom(room);
                this.handler.SetMessageReader(codec);
                this.handler.SetTransferSession(session);
                this.handler.SetFileSender(this.Manager);
                this.handler.SetNotifier(this.Sender);
                this.Manager.FileTransCompleted += delegate (Transfers.TransferRecord r) { lock (this.Ended) this.Ended.Add("completed " + r.SourceUserId); };
                this.Manager.FileTransDisruptted += delegate (Transfers.TransferRecord r, n6NW4bxifxPw7MUQDIa.DisruptedType t) { lock (this.Ended) this.Ended.Add(t + " " + r.SourceUserId); };
            }

            public void Send(ChannelModels.IPacket packet, bool post, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy action)
            {
                this.Peer.handler.ProcessMessage(packet);
            }

            public bool Connected { get { return true; } }
            public void SendToServer(ChannelModels.IPacket packet, bool post, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy action) { throw new NotSupportedException(); }
            public void SendWithMode(ChannelModels.IPacket packet, vNmJZs9uftTRgPQjXLO.SendMode mode, bool post, string destUserID, SOLTADEX.Communication.Basic.ActionTypeOnChannelIsBusy action) { throw new NotSupportedException(); }
            public ChannelModels.IPacket Request(ChannelModels.IPacket packet, int? responseType) { throw new NotSupportedException(); }
            public void RequestWithHandler(ChannelModels.IPacket packet, int responseType, Targets.NotificationTarget target, object state) { throw new NotSupportedException(); }
            public void RequestInBackground(ChannelModels.IPacket packet, int? responseType) { throw new NotSupportedException(); }
            public Rpc.Requests.IRpcClient GetRpcClient() { throw new NotSupportedException(); }
            public bool IsP2PChannelExist(string userID) { throw new NotSupportedException(); }
        }

        private static byte[] Bytes(int length, int seed)
        {
            byte[] bytes = new byte[length];
            new Random(seed).NextBytes(bytes);
            return bytes;
        }

        [Fact]
        public void AFolderWithASubfolderAndAFileArriveWhole()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string folder = Path.Combine(dir, "docs");
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            byte[] a = Bytes(5000, 1), b = Bytes(3000, 2), c = Bytes(4100, 3);
            File.WriteAllBytes(Path.Combine(folder, "a.bin"), a);
            File.WriteAllBytes(Path.Combine(folder, "sub", "b.bin"), b);
            File.WriteAllBytes(Path.Combine(dir, "c.bin"), c);
            File.WriteAllBytes(Path.Combine(folder, "e.bin"), new byte[0]);
            FileEnd sender = new FileEnd("u1"), receiver = new FileEnd("u2");
            sender.Peer = receiver;
            receiver.Peer = sender;
            // The folder is saved into the folder picked (a Windows path, as the dialog gives it),
            // the file as the file picked.
            Queue<string> savePaths = new Queue<string>(new[] { Path.Combine(dir, "got\\docs"), Path.Combine(dir, "got.bin") });
            // The receiver ends the folder's save path with its separator (a hidden string).
            string root = Path.Combine(dir, "got\\docs") + Resources3.StringTable.GetString(91100);
            // Older files at the save paths (the dialog asked to replace them) are replaced, an
            // empty file's too.
            Directory.CreateDirectory(root);
            File.WriteAllBytes(Path.Combine(dir, "got.bin"), Bytes(100, 4));
            File.WriteAllBytes(Path.Combine(root, "e.bin"), Bytes(100, 5));
            receiver.Outter.FileRequestReceived += delegate (string projectID, string senderID, string fileName, ulong totalSize, ResumedProjectItem resumedItem, string comment)
            {
                receiver.Outter.BeginReceiveFile(projectID, savePaths.Dequeue());
            };
            try
            {
                string folderID, fileID;
                sender.Outter.BeginSendFile("u2", folder, null, null, out folderID);
                sender.Outter.BeginSendFile("u2", Path.Combine(dir, "c.bin"), null, null, out fileID);
                DateTime until = DateTime.Now.AddSeconds(30);
                while (!(sender.Has(folderID, fileID) && receiver.Has(folderID, fileID)) && DateTime.Now < until)
                {
                    Thread.Sleep(50);
                }
                Assert.True(sender.Has(folderID, fileID) && receiver.Has(folderID, fileID));
                Assert.Equal(a, File.ReadAllBytes(Path.Combine(root, "a.bin")));
                Assert.Empty(File.ReadAllBytes(Path.Combine(root, "e.bin")));
                Assert.Equal(b, File.ReadAllBytes(Path.Combine(root, "sub", "b.bin")));
                Assert.Equal(c, File.ReadAllBytes(Path.Combine(dir, "got.bin")));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// A folder docs holding a.bin and sub/b.bin, and at its place under dir/got a plain file
        /// named sub where its subfolder belongs. Returns the folder to send.
        /// </summary>
        private static string BlockedFolder(string dir)
        {
            string folder = Path.Combine(dir, "docs");
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllBytes(Path.Combine(folder, "a.bin"), Bytes(5000, 1));
            File.WriteAllBytes(Path.Combine(folder, "sub", "b.bin"), Bytes(3000, 2));
            string root = Path.Combine(dir, "got\\docs") + Resources3.StringTable.GetString(91100);
            Directory.CreateDirectory(root);
            File.WriteAllBytes(Path.Combine(root, "sub"), Bytes(100, 3));
            return folder;
        }

        /// <summary>The blocked folder's first file arrived whole, and the file named sub is untouched.</summary>
        private static void OnlyTheFirstFileArrived(string dir)
        {
            string root = Path.Combine(dir, "got\\docs") + Resources3.StringTable.GetString(91100);
            Assert.Equal(Bytes(5000, 1), File.ReadAllBytes(Path.Combine(root, "a.bin")));
            Assert.Equal(Bytes(100, 3), File.ReadAllBytes(Path.Combine(root, "sub")));
        }

        [Fact]
        public void AFolderWhoseSubfolderCannotBeMadeIsReportedFailed()
        {
            // A file at the save path where the folder's subfolder belongs: neither the subfolder
            // nor its file can be made, so the transfer fails, and the file's data does not go to
            // the file received before it.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string folder = BlockedFolder(dir);
            FileEnd sender = new FileEnd("u1"), receiver = new FileEnd("u2");
            sender.Peer = receiver;
            receiver.Peer = sender;
            receiver.Outter.FileRequestReceived += delegate (string projectID, string senderID, string fileName, ulong totalSize, ResumedProjectItem resumedItem, string comment)
            {
                receiver.Outter.BeginReceiveFile(projectID, Path.Combine(dir, "got\\docs"));
            };
            try
            {
                string folderID;
                sender.Outter.BeginSendFile("u2", folder, null, null, out folderID);
                DateTime until = DateTime.Now.AddSeconds(30);
                while (!sender.Has(folderID) && DateTime.Now < until)
                {
                    Thread.Sleep(50);
                }
                Thread.Sleep(500);
                lock (receiver.Completed)
                {
                    Assert.Contains(folderID, receiver.Disrupted);
                    Assert.DoesNotContain(folderID, receiver.Completed);
                }
                OnlyTheFirstFileArrived(dir);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AChatClientFolderWhoseSubfolderCannotBeMadeIsReportedFailed()
        {
            // Through the chat client's file parts: a file at the save path where the folder's
            // subfolder belongs, so neither the subfolder nor its file can be made. The transfer is
            // reported failed, not completed, and the file's data does not go to the file before it.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            string folder = BlockedFolder(dir);
            ChatFileEnd sender = new ChatFileEnd("u1"), receiver = new ChatFileEnd("u2");
            sender.Peer = receiver;
            receiver.Peer = sender;
            receiver.Sender.FileSending += delegate (string projectID, string senderID, string fileName, ulong totalSize, Journal.JournalEntry resumedEntry, string comment)
            {
                receiver.Sender.RejectFile(projectID, Path.Combine(dir, "got\\docs"));
            };
            try
            {
                string folderID;
                sender.Sender.ResolveFilePath("u2", folder, null, out folderID);
                DateTime until = DateTime.Now.AddSeconds(30);
                while (receiver.Ended.Count == 0 && DateTime.Now < until)
                {
                    Thread.Sleep(50);
                }
                Thread.Sleep(500);
                lock (receiver.Ended)
                {
                    Assert.Equal(new[] { "InnerError " + folderID }, receiver.Ended);
                }
                OnlyTheFirstFileArrived(dir);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
