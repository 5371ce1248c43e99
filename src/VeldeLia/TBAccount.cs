using System;
using System.Runtime.CompilerServices;
using ZenroNex.Data;
namespace VeldeLia
{
	[Serializable]
	[Table(TableName="TBAccount")]
	public partial class TBAccount
	{
		/// <summary>
		/// Each field backs one property below. Only the properties carrying a Column attribute
		/// name a TBAccount column.
		/// </summary>
		private int id;
		private string userID;
		private string account;
		private string password;
		private int dayTasks;
		private int weekTasks;
		private int monthTask;
		private TBAccountLevel accountLevel;
		private int rate;
		private DateTime updateTime;
		private int vip;
		private string regDate;
		private int chaPing;
		private int zhongPing;
		private int tuikuan;
		private byte daiShou;
		private byte daiFa;
		private byte daiPing;
		[Column(IsPrimary=true, IsIdentity=true, Name="ID")]
		public int ID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.id;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.id = value;
			}
		}
		[Column(IsPrimary=false, Name="UserID")]
		public string UserID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.userID;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.userID = value;
			}
		}
		[Column(IsPrimary=false, Name="Account")]
		public string Account
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.account;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.account = value;
			}
		}
		[Column(IsPrimary=false, Name="Password")]
		public string Password
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.password;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.password = value;
			}
		}
		[Column(IsPrimary=false, Name="DayTasks")]
		public int DayTasks
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.dayTasks;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.dayTasks = value;
			}
		}
		[Column(IsPrimary=false, Name="WeekTasks")]
		public int WeekTasks
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.weekTasks;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.weekTasks = value;
			}
		}
		[Column(IsPrimary=false, Name="MonthTask")]
		public int MonthTask
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.monthTask;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.monthTask = value;
			}
		}
		/// <summary>
		/// This stored level is separate from GetLevel(). Nothing here keeps it in step with Rate,
		/// so it can disagree after Rate changes.
		/// </summary>
		[Column(IsPrimary=false, Name="AccountLevel")]
		public TBAccountLevel AccountLevel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.accountLevel;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.accountLevel = value;
			}
		}
		[Column(IsPrimary=false, Name="Rate")]
		public int Rate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.rate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.rate = value;
			}
		}
		[Column(IsPrimary=false, Name="UpdateTime")]
		public DateTime UpdateTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.updateTime;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.updateTime = value;
			}
		}
		[Column(IsPrimary=false, Name="VIP")]
		public int VIP
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.vip;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.vip = value;
			}
		}
		/// <summary>
		/// Kept as a string, unlike UpdateTime, so no date format is enforced here.
		/// </summary>
		[Column(IsPrimary=false, Name="RegDate")]
		public string RegDate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.regDate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.regDate = value;
			}
		}
		/// <summary>
		/// This and the five properties after it carry no Column attribute.
		/// </summary>
		public int ChaPing
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.chaPing;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.chaPing = value;
			}
		}
		public int ZhongPing
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.zhongPing;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.zhongPing = value;
			}
		}
		public int Tuikuan
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.tuikuan;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.tuikuan = value;
			}
		}
		/// <summary>
		/// The byte counts hold only 0 to 255. Casting a larger int wraps in the default unchecked
		/// context, e.g. (byte)300 is 44.
		/// </summary>
		public byte DaiShou
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.daiShou;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.daiShou = value;
			}
		}
		public byte PendingShipment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.daiFa;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.daiFa = value;
			}
		}
		public byte DaiPing
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.daiPing;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.daiPing = value;
			}
		}
		/// <summary>
		/// Derives the level from Rate alone and never writes the AccountLevel field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TBAccountLevel GetLevel()
		{
			// Any Rate below 4, including zero and negatives, falls through every branch and stays
			// None.
			TBAccountLevel result = TBAccountLevel.None;
			// Thresholds are tested from highest to lowest, so the first match wins. Each boundary
			// value belongs to the lower tier, e.g. Rate 200000 gives FourCrown and 200001 gives
			// FiveCrown. Adding a tier means inserting it in descending order.
			if (this.Rate > 200000)
			{
				result = TBAccountLevel.FiveCrown;
			}
			else if (this.Rate > 100000)
			{
				result = TBAccountLevel.FourCrown;
			}
			else if (this.Rate > 50000)
			{
				result = TBAccountLevel.ThreeCrown;
			}
			else if (this.Rate > 20000)
			{
				result = TBAccountLevel.TwoCrown;
			}
			else if (this.Rate > 10000)
			{
				result = TBAccountLevel.Crown;
			}
			else if (this.Rate > 5000)
			{
				result = TBAccountLevel.FiveDrill;
			}
			else if (this.Rate > 2000)
			{
				result = TBAccountLevel.FourDrill;
			}
			else if (this.Rate > 1000)
			{
				result = TBAccountLevel.ThreeDrill;
			}
			else if (this.Rate > 500)
			{
				result = TBAccountLevel.TwoDrill;
			}
			else if (this.Rate > 250)
			{
				result = TBAccountLevel.Drill;
			}
			else if (this.Rate > 150)
			{
				result = TBAccountLevel.Five;
			}
			else if (this.Rate > 90)
			{
				result = TBAccountLevel.Four;
			}
			else if (this.Rate > 40)
			{
				result = TBAccountLevel.Three;
			}
			else if (this.Rate > 10)
			{
				result = TBAccountLevel.Two;
			}
			else if (this.Rate >= 4)
			{
				result = TBAccountLevel.One;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TBAccount()
		{
			RunStartup();
			InitializeInstance(this);
		}
		/// <summary>
		/// Stands in for the obfuscator's call proxy in the constructor, which stood for the base
		/// constructor; C# runs that constructor already, so nothing is left to do.
		/// </summary>
		internal static void InitializeInstance(object instance)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStartup()
		{
			global::Bootstrap5.StartupHelper.Run2();
		}
	}
}
