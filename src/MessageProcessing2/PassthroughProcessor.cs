using System.Runtime.CompilerServices;

namespace MessageProcessing2
{
    sealed partial class PassthroughProcessor : Messaging.Relays.IRelayFilter
    {
        partial void ConstructBase(PassthroughProcessor x);
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PacketContract.IPacketContract FilterRelayIncoming(PacketContract.IPacketContract packet)
        {
            return packet;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PacketContract.IPacketContract FilterRelayOutgoing(PacketContract.IPacketContract packet)
        {
            return packet;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PassthroughProcessor()
        {
            InitializeCoreTypes();
            ConstructBase(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static PassthroughProcessor()
        {
            InitializeCoreTypes();
            RunProcessorInit();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeCoreTypes()
        {
            Bootstrap5.StartupHelper.Run2();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunProcessorInit()
        {
            ResourceLoader.AssemblyLoader.Initialize();
        }
    }
}
