// The obfuscated build's constructor hook of P2PMessageRouter; nothing is registered here.
namespace P2PRouting
{
	internal partial class P2PMessageRouter
	{
		partial void lFsjaqqhvcpRQmnKlPsp(P2PMessageRouter router);
	}
}
