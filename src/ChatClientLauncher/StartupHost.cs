using System;
using System.Reflection;
using System.Windows.Forms;

namespace ChatClientLauncher
{
    // The client's start: the launcher class that the client's code names for its version.
    internal static class StartupHost
    {
        internal static Version GetExecutableVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version;
        }

        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
