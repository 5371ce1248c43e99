using System;
using wc9sk7LR6jWNhgyP4ep;

namespace Session
{
	/// <summary>
	/// Pairs a key with a response callback and caller state, stamped with the local time when it
	/// is created.
	/// </summary>
	internal class SessionRecord
	{
		public string Key
		{
			get
			{
				return this.key;
			}
		}

		public SessionRecord(string key, ResponseCallback wrapper, object userData)
		{
			this.key = key;
			this.timestamp = DateTime.Now;
			this.context = wrapper;
			this.state = userData;
		}

		public DateTime GetTimestamp()
		{
			return this.timestamp;
		}

		public ResponseCallback GetContext()
		{
			return this.context;
		}

		public object GetState()
		{
			return this.state;
		}

		private string key;

		private DateTime timestamp;

		private ResponseCallback context;

		private object state;
	}
}
