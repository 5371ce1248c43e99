using System.Collections.Generic;
using System.Net;

namespace UserRegistry
{
	/// <summary>
	/// Two maps kept in step under one lock: id to user, and endpoint to id; every endpoint entry
	/// must name an id present in the first map.
	/// </summary>
	internal sealed class UserDirectory
	{
		/// <summary>
		/// Dictionary.Add throws ArgumentException when the id or the endpoint is already
		/// registered.
		/// </summary>
		public void AddUser(ESFramework.Server.UserManagement.UserData newUser)
		{
			lock (this.syncRoot)
			{
				this.usersById.Add(newUser.UserID, newUser);
				this.userIdsByAddress.Add(newUser.Address, newUser.UserID);
			}
		}

		public void RemoveUser(string userID)
		{
			lock (this.syncRoot)
			{
				ESFramework.Server.UserManagement.UserData userData = null;
				if (this.usersById.ContainsKey(userID))
				{
					userData = this.usersById[userID];
				}
				// An unknown id leaves both maps untouched.
				if (userData != null)
				{
					this.usersById.Remove(userID);
					this.userIdsByAddress.Remove(userData.Address);
				}
			}
		}

		public string GetUserIdByEndPoint(IPEndPoint endPoint)
		{
			string result;
			lock (this.syncRoot)
			{
				// Endpoints compare by address and port, so a different port on the same host does
				// not match.
				if (!this.userIdsByAddress.ContainsKey(endPoint))
				{
					result = null;
				}
				else
				{
					result = this.userIdsByAddress[endPoint];
				}
			}
			return result;
		}

		public ESFramework.Server.UserManagement.UserData FindUserById(string userID)
		{
			ESFramework.Server.UserManagement.UserData result;
			lock (this.syncRoot)
			{
				if (this.usersById.ContainsKey(userID))
				{
					result = this.usersById[userID];
				}
				else
				{
					result = null;
				}
			}
			return result;
		}

		public ESFramework.Server.UserManagement.UserData FindUserByEndPoint(IPEndPoint endPoint)
		{
			ESFramework.Server.UserManagement.UserData result;
			lock (this.syncRoot)
			{
				if (!this.userIdsByAddress.ContainsKey(endPoint))
				{
					result = null;
				}
				else
				{
					// Relies on the endpoint-to-id invariant; an endpoint whose id is missing
					// would throw KeyNotFoundException.
					result = this.usersById[this.userIdsByAddress[endPoint]];
				}
			}
			return result;
		}

		public bool ContainsUserId(string userID)
		{
			lock (this.syncRoot)
			{
				return this.usersById.ContainsKey(userID);
			}
		}

		public bool ContainsEndPoint(IPEndPoint endPoint)
		{
			lock (this.syncRoot)
			{
				return this.userIdsByAddress.ContainsKey(endPoint);
			}
		}

		public IPEndPoint GetEndPointByUserId(string userID)
		{
			IPEndPoint result;
			lock (this.syncRoot)
			{
				if (this.usersById.ContainsKey(userID))
				{
					result = this.usersById[userID].Address;
				}
				else
				{
					result = null;
				}
			}
			return result;
		}

		public void Clear2()
		{
			lock (this.syncRoot)
			{
				this.usersById.Clear();
				this.userIdsByAddress.Clear();
			}
		}

		public List<string> GetUserIds()
		{
			List<string> result;
			lock (this.syncRoot)
			{
				// Copies under the lock so callers can iterate while users are added or removed.
				result = new List<string>(this.usersById.Keys);
			}
			return result;
		}

		public List<ESFramework.Server.UserManagement.UserData> GetAllUsers()
		{
			List<ESFramework.Server.UserManagement.UserData> result;
			lock (this.syncRoot)
			{
				result = new List<ESFramework.Server.UserManagement.UserData>(this.usersById.Values);
			}
			return result;
		}

		public int GetUserCount()
		{
			return this.usersById.Count;
		}

		public UserDirectory()
		{
			this.syncRoot = new object();
			this.usersById = new Dictionary<string, ESFramework.Server.UserManagement.UserData>();
			this.userIdsByAddress = new Dictionary<IPEndPoint, string>();
		}

		private object syncRoot;

		private IDictionary<string, ESFramework.Server.UserManagement.UserData> usersById;

		private IDictionary<IPEndPoint, string> userIdsByAddress;
	}
}
