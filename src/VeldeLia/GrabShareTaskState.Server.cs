using VeldeLia.Models;
using ESBasic.ObjectManagement.Sqlite.Managements;
using ESBasic;

namespace VeldeLia
{
    /// <summary>
    /// InGrableing is value 0, so a packet with State unset counts as grabbing.
    /// </summary>
    public enum GrabTaskState
    {
        InGrableing,
        Abandonning
    }
}
