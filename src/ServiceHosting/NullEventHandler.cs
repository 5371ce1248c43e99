namespace ServiceHosting
{
	/// <summary>
	/// Every member ignores its input. GetConfig builds a new SubscriptionHub on each call, and
	/// Relay always returns null.
	/// </summary>
	internal class NullEventHandler : LoggerBinding.ILoggerBinding
	{
		public void SetLogger(ESBasic.Loggers.IAgileLogger logger)
		{
		}

		public ValueObserver.IValueObserver GetConfig()
		{
			return new Subscriptions.SubscriptionHub();
		}

		public void SetConfig(ValueObserver.IValueObserver config)
		{
		}

		public void SetRelay(PacketRelay.IPacketRelay relay)
		{
		}

		public PacketContract.IPacketContract Relay(PacketContract.IPacketContract packet)
		{
			return null;
		}
	}
}
