using System.Windows.Forms;
using System.Runtime.CompilerServices;

using VeldeLia.TaskCtrls;
using VeldeLia;

namespace CRcRDKniChjaPtkjwo0
{
    internal partial class PlatformTabForm : WorkSpace
    {
        public PlatformTabForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// NoInlining keeps this method its own stack frame, never inlined into callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunStartupHook()
        {
            Bootstrap5.StartupHelper.Run2();
        }
    }
}
