using System;
using System.Windows.Forms;

namespace SOLTADEX.Server
{
    // The start of the multimedia server: MultimediaServer.exe [port [userListFile]]; its window
    // (ServerForm) shows the port, the start time and the online count. Without a user list the
    // server's own default check applies.
    public static class MultimediaServerStart
    {
        [STAThread]
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 4150;
            IUserVerifier verifier = args.Length > 1 ? new UserListVerifier(args[1]) : null;
            IMultimediaServer server;
            try
            {
                server = MultimediaServerFactory.CreateMultimediaServer(port, verifier, new SOLTADEXConfiguration(), false);
            }
            catch (Exception e)
            {
                Exception cause = e.InnerException ?? e;
                if (cause.TargetSite != null && cause.TargetSite.DeclaringType == typeof(Licensing4.LicenseGuard))
                {
                    Console.Error.WriteLine("MultimediaServer: stopped by the licence check: " + cause.Message);
                    return 2;
                }
                Console.Error.WriteLine("MultimediaServer: could not start on port " + port + ": " + e);
                return 1;
            }
            Application.Run(new ServerForm(server));
            return 0;
        }
    }
}
