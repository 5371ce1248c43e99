// Stands in for the lost enum that says how the licensed TCP listener checks its licence: not at
// all, online, by a dongle challenge, or against the hardware key.
namespace uf2KZSiB4bQJN5kwyuH
{
    internal enum ListenerState
    {
        None,
        Online,
        Challenge,
        Hardware
    }
}
