using System;
using PacketContract;

namespace Tracking
{
	/// <summary>
	/// Holds a packet under a key; the caller supplies the creation time rather than it being taken
	/// here, and every field stays writable.
	/// </summary>
	internal class TrackedSession
	{
		public IPacketContract GetMessage()
		{
			return this.message;
		}

		public void SetMessage(IPacketContract value)
		{
			this.message = value;
		}

		public DateTime GetCreatedAt()
		{
			return this.createdAt;
		}

		public void SetCreatedAt(DateTime value)
		{
			this.createdAt = value;
		}

		public string Key
		{
			get
			{
				return this.key;
			}
			set
			{
				this.key = value;
			}
		}

		public TrackedSession(string key, IPacketContract arg, DateTime time)
		{
			this.Key = key;
			this.message = arg;
			this.createdAt = time;
		}

		private IPacketContract message;

		private DateTime createdAt;

		private string key;
	}
}
