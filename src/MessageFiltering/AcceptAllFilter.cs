using System.Runtime.CompilerServices;

namespace MessageFiltering
{
    sealed partial class AcceptAllFilter : ChannelMonitor.IChannelMonitor
    {
        partial void ConstructBase(AcceptAllFilter x);
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Watch(PacketContract.IPacketContract packet)
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Unwatch(PacketContract.IPacketContract packet)
        {
            return true;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AcceptAllFilter()
        {
            InitializeFilterCore();
            ConstructBase(this);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static AcceptAllFilter()
        {
            InitializeFilterCore();
            RunFilterInit();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeFilterCore()
        {
            Bootstrap5.StartupHelper.Run2();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunFilterInit()
        {
            ResourceLoader.AssemblyLoader.Initialize();
        }
    }
}
