using System.Windows.Forms;

using ESBasic;
using ESBasic.Helpers;
using ESBasic.ObjectManagement;

using App.Ui.Accessors;

namespace App.Ui.Accessors
{
    internal partial class ControlPropertySetters : Forms2.SkinFormBase
    {
    }
}
