using System;
using System.Reflection;
using System.Windows.Forms;
using ClientCore;
using ESPlus.Application.CustomizeInfo;
using ESPlus.Rapid;
using RapidClient.Engine;
using RoomCommands;
using VeldeLia;

namespace ChatClientLauncher
{
    // The client's start: the launcher class that the client's code names for its version.
    internal static class StartupHost
    {
        internal static Version GetExecutableVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version;
        }

        /// <summary>
        /// The status pictures (the ones the login's status menu shows, in its order) that the
        /// contact list and the chat windows draw beside each user; an offline user is drawn as
        /// a hidden one.
        /// </summary>
        internal static void LoadStatusImages()
        {
            ClientState.SetStatusImages(new System.Collections.Generic.Dictionary<ZenroNex.UserStatus, System.Drawing.Image>
            {
                { ZenroNex.UserStatus.Online, VeldeLia.Properties.Resources.BitmapResource38() },
                { ZenroNex.UserStatus.Away, VeldeLia.Properties.Resources.Bitmap47 },
                { ZenroNex.UserStatus.Busy, VeldeLia.Properties.Resources.LoadBitmap38() },
                { ZenroNex.UserStatus.DontDisturb, VeldeLia.Properties.Resources.LoadBitmap482() },
                { ZenroNex.UserStatus.Hide, VeldeLia.Properties.Resources.BitmapResource41() },
                { ZenroNex.UserStatus.OffLine, VeldeLia.Properties.Resources.BitmapResource41() },
            });
        }

        [STAThread]
        private static void Main(string[] args)
        {
            Bootstrap5.StartupHelper.Run2();
            ResourceLoader.AssemblyLoader.Initialize();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ClientState.LoadResources();
            LoadStatusImages();
            ClientState.LoadServerConfig();
            // --server host:port points the client at a server of the user's choosing.
            int at = Array.IndexOf(args, "--server");
            if (at >= 0 && at + 1 < args.Length)
            {
                string[] parts = args[at + 1].Split(':');
                ClientState.ServerUrl = parts[0];
                if (parts.Length > 1)
                {
                    ClientState.ServerPort = int.Parse(parts[1]);
                }
            }
            ClientState.CleanupOldDirectories();
            ClientState.LoadRoomsFromDefaultFile();

            RapidEngine engine = new RapidEngine();
            RoomCommandHandler handler = RoomCommandHandler.GetInstance();
            handler.SetRapidEngine(engine);
            handler.ComplexCustomizer = new ComplexCustomizeHandler();

            if (!SystemSettings.Singleton.IsRemberLoginType && new Login.Forms.LoginForm().ShowDialog() != DialogResult.OK)
            {
                return;
            }
            LoginPanel.LoginForm loginForm = new LoginPanel.LoginForm();
            if (loginForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Application.Run(OpenMainForm(engine, loginForm, handler));
        }

        /// <summary>
        /// The main window for the user the login let in: his ID (which the version check sends),
        /// his first status, and the handler's pushes.
        /// </summary>
        internal static App.ChatClient.MainForm OpenMainForm(IRapidPassiveEngine engine, LoginPanel.LoginForm loginForm, RoomCommandHandler handler)
        {
            App.ChatClient.MainForm mainForm = new App.ChatClient.MainForm();
            mainForm.SetDisplayName(loginForm.UserID);
            mainForm.Initialize(engine, loginForm.UserStatus, handler.ComplexCustomizer);
            handler.ComplexCustomizer.AddHandler(mainForm);
            return mainForm;
        }
    }
}
