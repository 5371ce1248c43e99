using System;
using Gecko;

namespace VeldeLia
{
	/// <summary>
	/// Serializable so cookie snapshots can be stored and restored; the empty constructor lets a
	/// serializer build an instance.
	/// </summary>
	[Serializable]
	public class MyCookie
	{
		public long CreationTime
		{
			get;
			set;
		}

		public long Expiry
		{
			get;
			set;
		}

		public string Host
		{
			get;
			set;
		}

		public bool IsDomain
		{
			get;
			set;
		}

		public bool IsHttpOnly
		{
			get;
			set;
		}

		public bool IsSecure
		{
			get;
			set;
		}

		public bool IsSession
		{
			get;
			set;
		}

		public long LastAccessed
		{
			get;
			set;
		}

		public string Name
		{
			get;
			set;
		}

		public string Path
		{
			get;
			set;
		}

		public string RawHost
		{
			get;
			set;
		}

		public string Value
		{
			get;
			set;
		}

		public MyCookie()
		{
		}

		/// <summary>
		/// Copies each property into plain types, so the stored snapshot does not depend on Geckofx
		/// objects.
		/// </summary>
		public MyCookie(Cookie c)
		{
			IsSession = c.IsSession;
			LastAccessed = c.LastAccessed;
			IsSecure = c.IsSecure;
			IsHttpOnly = c.IsHttpOnly;
			IsDomain = c.IsDomain;
			RawHost = c.RawHost;
			Value = c.Value;
			Name = c.Name;
			Host = c.Host;
			Path = c.Path;
			CreationTime = c.CreationTime;
			Expiry = c.Expiry;
		}
	}
}
