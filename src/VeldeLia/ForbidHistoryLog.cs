using System;
using System.Web;
using ZenroNex.Data;

namespace VeldeLia
{
	/// <summary>
	/// Maps to the ForbidHistoryLog table. Unlike ForbidLog, it records no MAC address.
	/// </summary>
	[Table(TableName="ForbidHistoryLog")]
	[Serializable]
	public class ForbidHistoryLog
	{
		[Column(Name = "AutoID", IsIdentity = true, IsPrimary = true)]
		public long AutoID { get; set; }

		[Column(Name = "RoomID")]
		public string RoomID { get; set; }

		[Column(Name = "UserID")]
		public string UserID { get; set; }

		[Column(Name = "OperatorID")]
		public string OperatorID { get; set; }

		[Column(Name = "OperatorNick")]
		public string OperatorNick { get; set; }

		[Column(Name = "CreateTime")]
		public DateTime CreateTime { get; set; }

		public ForbidHistoryLog()
		{
			// CreateTime defaults to local time at construction, not the time of saving.
			this.CreateTime = DateTime.Now;
		}
	}
}
