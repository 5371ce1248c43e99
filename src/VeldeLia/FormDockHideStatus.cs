using System.Windows.Forms;

namespace VeldeLia
{
    /// <summary>
    /// The component starts in, and ResetToNormal returns to, ShowNormally.
    /// </summary>
    enum FormDockHideStatus
    {
        ShowNormally,
        DockHideFocus,
        DockHideNoFocus
    }
}
