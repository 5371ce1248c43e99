namespace Org.Mentalis.Proxy {
	/// <summary>
	/// Delegate that is called when a Client instance destroys itself; more specifically, when it disconnects
	/// from the remote client and the remote server.
	/// </summary>
	public delegate void DestroyDelegate(Client client);
}
