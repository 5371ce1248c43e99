using System;
using System.Web;
using ZenroNex.Data;

namespace VeldeLia
{
	/// <summary>
	/// Maps to the ForbidLog table and holds the banned user's MAC address.
	/// </summary>
	[Table(TableName="ForbidLog")]
	[Serializable]
	public class ForbidLog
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

		[Column(Name = "MACAddr")]
		public string MACAddr { get; set; }

		/// <summary>
		/// Unlike every other property, this has no Column attribute, so it is not mapped like
		/// them.
		/// </summary>
		public bool IsFengMac { get; set; }

		[Column(Name = "CreateTime")]
		public DateTime CreateTime { get; set; }

		public ForbidLog()
		{
			// The local clock at construction is the default CreateTime.
			this.CreateTime = DateTime.Now;
		}
	}
}
