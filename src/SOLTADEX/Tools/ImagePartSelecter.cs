using System.Windows.Forms;
using PaintFramework.Application;
using ESBasic;

namespace SOLTADEX.Tools
{
    /// <summary>
    /// Subclass that runs its own designer setup once the base constructor finishes.
    /// </summary>
    public class ImagePartSelecter : PaintFramework.Application.ImagePartSelecter
    {
        public ImagePartSelecter():base()
        {
            this.InitializeComponent();
        }
    }
}
