// Stands in for the lost panel of a chat window that lists its file transfers. The window only
// subscribes to AllTaskFinished; no code in the tree hands the panel a transfer, so it never fires.
using System.Windows.Forms;
using ESBasic;

namespace ZenroNex.Controls
{
    public class FileTransferingViewer : UserControl
    {
        public event CbSimple AllTaskFinished;
    }
}
