namespace MessageRouting
{
	/// <summary>
	/// CanProcess takes only an int message type, but ProcessMessage takes the whole packet and
	/// returns a packet.
	/// </summary>
	internal interface IMessageProcessor
	{
		// Methods
		bool CanProcess(int msgtype);
		ChannelModels.IPacket ProcessMessage(ChannelModels.IPacket message);
	}
}
