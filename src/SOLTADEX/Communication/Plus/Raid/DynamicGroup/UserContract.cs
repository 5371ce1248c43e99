namespace SOLTADEX.Communication.Plus.Raid.DynamicGroup;

public class UserContract
{
	private string userID;

	public string UserID
	{
		get
		{
			return userID;
		}
		set
		{
			userID = value;
		}
	}

	/// <summary>
	/// Leaves UserID null until it is set.
	/// </summary>
	public UserContract()
	{
	}

	/// <summary>
	/// Stores the identifier unchecked; null is accepted.
	/// </summary>
	public UserContract(string _userID)
	{
		userID = _userID;
	}
}
