using System;
using ZenroNex.Data;

namespace VeldeLia
{
	[Table(TableName = TableName)]
	[Serializable]
	public class CertificatesInfo
	{
		/// <summary>
		/// Kept as a constant so the Table attribute and any query text share one spelling.
		/// </summary>
		public const string TableName = "CertificatesInfo";

		/// <summary>
		/// Column-name constants. Renaming one moves the column its property maps to.
		/// </summary>
		public const string _UserID = "UserID";
		public const string _Name = "Name";
		public const string _Gender = "Gender";
		public const string _CertificatesName = "CertificatesName";
		public const string _CertificatesID = "CertificatesID";
		public const string _CertPositive = "CertPositive";
		public const string _CertReverse = "CertReverse";
		public const string _LifePotho = "LifePotho";
		public const string _HodCertPotho = "HodCertPotho";
		public const string _PhoneNum = "PhoneNum";
		public const string _Tel = "Tel";
		public const string _Addr = "Addr";
		public const string _HouseholdAddr = "HouseholdAddr";
		public const string _UpdateTime = "UpdateTime";
		public const string _VerifierID = "VerifierID";
		public const string _VerifyState = "VerifyState";
		public const string _VerifyTime = "VerifyTime";
		
	
		/// <summary>
		/// AutoID, RoomID and RefereeID use literal names and have no constants.
		/// </summary>
		[Column(Name = "AutoID", IsIdentity = true, IsPrimary = true)]
		public long AutoID { get; set; }

		[Column(Name = _UserID)]
		public string UserID { get; set; }

		[Column(Name = _Gender)]
		public int Gender { get; set; }

		[Column(Name = _Name)]
		public string Name { get; set; }

		[Column(Name = _PhoneNum)]
		public string PhoneNum { get; set; }

		[Column(Name = _Addr)]
		public string Addr { get; set; }

		[Column(Name = _CertificatesName)]
		public string CertificatesName { get; set; }

		[Column(Name = _CertificatesID)]
		public string CertificatesID { get; set; }

		/// <summary>
		/// The photo columns hold raw bytes. The constructor never sets them, so they stay null
		/// until assigned.
		/// </summary>
		[Column(Name = _CertPositive)]
		public byte[] CertPositive { get; set; }

		[Column(Name = _CertReverse)]
		public byte[] CertReverse { get; set; }

		[Column(Name = _LifePotho)]
		public byte[] LifePotho { get; set; }

		[Column(Name = _HodCertPotho)]
		public byte[] HodCertPotho { get; set; }

		[Column(Name = _UpdateTime)]
		public DateTime UpdateTime { get; set; }

		[Column(Name = _VerifierID)]
		public string VerifierID { get; set; }

		[Column(Name = _VerifyState)]
		public VerifyState VerifyState { get; set; }
		
		[Column(Name = _VerifyTime)]
		public DateTime VerifyTime { get; set; }
		
		[Column(Name = "RoomID")]
		public string RoomID { get; set; }

		[Column(Name = "RefereeID")]
		public string RefereeID { get; set; }
		
		/// <summary>
		/// Text fields start as empty strings rather than null. Gender starts at zero.
		/// </summary>
		public CertificatesInfo()
		{
			UserID = "";
			Name = "";
			Gender = 0;
			PhoneNum = "";
			Addr = "";
			CertificatesName = string.Empty;
			CertificatesID = "";
			UpdateTime = DateTime.Now;
			VerifierID = "";
			// New submissions start as waiting for review.
			VerifyState = VeldeLia.VerifyState.WaitVerify;
			// VerifyTime is filled with construction time before any review happens.
			VerifyTime = DateTime.Now;
			RoomID = string.Empty;
			RefereeID = string.Empty;
		}
	}
}
