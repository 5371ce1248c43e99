// Stands in for the lost holder of the user-center command map (ChatForm.PageSelection.cs builds it once
// and looks commands up in it by their display name).
using System.Collections.Generic;

namespace ChatClient
{
    internal static class ProtocolIndex
    {
        internal static Dictionary<string, int> fb;
    }
}
