using System.Collections.Generic;

namespace VeldeLia.Updater
{
    /// <summary>
    /// Plain List: keeps insertion order and accepts duplicate entries.
    /// </summary>
    public class VersionList :
        List<VersionItem>
    {
        public VersionList()
        {
        }
    }
}
