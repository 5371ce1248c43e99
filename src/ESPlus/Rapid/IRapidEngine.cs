using System.Windows.Forms;

using ESBasic;
using ESBasic.Loggers;

namespace ESPlus.Rapid
{
    public interface IRapidEngine
    {
        string LogFilePath { get; set; }
        /// <summary>
        /// Write-only: there is no getter to read the logger back.
        /// </summary>
        IAgileLogger Logger { set; }
        bool SecurityLogEnabled { get; set; }
    }
}
