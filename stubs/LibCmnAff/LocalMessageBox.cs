// Stands in for LibCmnAff's LocalMessageBox: shows the text in a plain WinForms message box.
using System.Windows.Forms;

namespace LibCmnAff
{
    public static class LocalMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }
    }
}
