// Stands in for the lost setting of what a second logon with the same user ID does (the renamed
// twin of ESFramework.Server.RelogonMode); OMC is the mode the P2P session server uses.
namespace tEycRJwSWBNKmD0bpCm
{
    internal enum ConnectionMode
    {
        ReplaceOld = 0,
        OMC = 1
    }
}
