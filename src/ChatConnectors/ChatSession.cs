using System.Runtime.CompilerServices;
using SOLTADEX.Contracts;
using SOLTADEX.Passive;
using SOLTADEX.Passive.Audio;
using SOLTADEX.Passive.MultiChat;
using SOLTADEX.Passive.Video;

namespace ChatConnectors
{
    /// <summary>
    /// Stays valid until Shutdown, and nothing here sets it valid again.
    /// </summary>
    internal class ChatSession : IChatUnit
    {
        private ChatType chatType;

        private object memberID;

        private bool valid = true;

        private object microphoneConnector = null;

        private object cameraConnector = null;

        /// <summary>
        /// This constructor creates no connectors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ChatSession()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ChatSession(string memberID, ChatType chatType)
        {
            this.memberID = memberID;
            this.chatType = chatType;
            // Only video chats get a camera connector; for audio chats it stays null.
            microphoneConnector = new MicrophoneConnector();
            if (this.chatType == ChatType.Video)
            {
                cameraConnector = new DynamicCameraConnector();
            }
        }

        /// <summary>
        /// Disconnects the connectors first, then marks the session invalid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Shutdown()
        {
            DisconnectConnectors();
            valid = false;
        }

        public string MemberID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (string)memberID;
            }
        }

        public bool Valid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return valid;
            }
        }

        public MicrophoneConnector MicrophoneConnector
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (MicrophoneConnector)microphoneConnector;
            }
        }

        public DynamicCameraConnector DynamicCameraConnector
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Null for audio chats.
                return (DynamicCameraConnector)cameraConnector;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DisconnectConnectors()
        {
            DisconnectConnector(microphoneConnector);
            // Uses the constructor's check, so the camera is disconnected only when one was
            // created.
            if (chatType == ChatType.Video)
            {
                DisconnectConnector(cameraConnector);
            }
        }

        /// <summary>
        /// The argument must derive from BaseConnectorComponent; null or another type throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisconnectConnector(object connector)
        {
            ((BaseConnectorComponent)connector).Disconnect();
        }
    }
}
