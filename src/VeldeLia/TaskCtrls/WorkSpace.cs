// The project's own base of the content panels (the pages shown inside the main window's work area).
using System.Windows.Forms;

namespace VeldeLia.TaskCtrls
{
    public class WorkSpace : UserControl
    {
    }
}
