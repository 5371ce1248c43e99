// Stands in for the lost hardware-info record that the dongle library fills in (LIV_get_hardware_info).
// Its layout is lost and no field of it is read, so it is an opaque block, sized generously so
// the native side cannot write past it.
using System.Runtime.InteropServices;

namespace Interop.Blocks
{
    [StructLayout(LayoutKind.Sequential, Size = 1024)]
    internal struct HeaderBlock
    {
    }
}
