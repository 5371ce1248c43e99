namespace StubImplementations
{
    using ESBasic;
    using ESBasic.Loggers;
    using ESFramework;
    using LoggerBinding;
    using PacketContract;
    using PacketRelay;
    using Subscriptions;
	using System.Runtime.CompilerServices;
    using ValueObserver;

    /// <summary>
    /// A do-nothing binding. The setters discard their values and Relay always returns null.
    /// </summary>
    class StubChannelHandler : ILoggerBinding
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetLogger(IAgileLogger value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IValueObserver GetConfig()
        {
            // Returns a new SubscriptionHub on every call, so nothing passed to SetConfig is ever
            // returned here.
            IValueObserver observer = new SubscriptionHub();
            return observer;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetConfig(IValueObserver observer)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetRelay(IPacketRelay relay)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IPacketContract Relay(IPacketContract query)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StubChannelHandler()
        {
        }
    }
}
