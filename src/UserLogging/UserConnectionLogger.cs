using System;
using ESBasic.Loggers;

namespace UserLogging
{

    internal partial class UserConnectionLogger
    {
        /// <summary>
        /// Leaves the manager and the logger null, so both setters must run before
        /// SubscribeToUserEvents is called and before any event fires.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UserConnectionLogger()
        {
            InitializeCore();
            InitializeInstance(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public UserConnectionLogger(ESFramework.Server.UserManagement.IUserManager manager, ISecurityLogger logger)
        {
            InitializeCore();
            InitializeInstance(this);
            userManager = manager;
            securityLogger = logger;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void SetUserManager(ESFramework.Server.UserManagement.IUserManager manager)
        {
            userManager = manager;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public void SetSecurityLogger(ISecurityLogger logger)
        {
            securityLogger = logger;
        }

        /// <summary>
        /// userManager must already be set, or the first += throws on null. Each call adds another
        /// pair of handlers, so calling twice writes every entry twice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SubscribeToUserEvents()
        {
            ((ESFramework.Server.UserManagement.IUserManager)userManager).SomeOneConnected += new ESBasic.CbGeneric<ESFramework.Server.UserManagement.UserData>(OnSomeOneConnected);
            ((ESFramework.Server.UserManagement.IUserManager)userManager).SomeOneDisconnected += new ESBasic.CbGeneric<ESFramework.Server.UserManagement.UserData, ESFramework.Server.DisconnectedType>(OnSomeOneDisconnected);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSomeOneDisconnected(ESFramework.Server.UserManagement.UserData user, ESFramework.Server.DisconnectedType disconnectedType)
        {
            // The disconnect entry puts the disconnect type in the message and the logon time in
            // the detail, each through a one-argument format string. Address must be non-null
            // because ToString is called on it.
            WriteLog(securityLogger, GetUserId(user), GetUserAddress(user).ToString(), FormatString(Resources3.StringTable.GetString(204578), disconnectedType), FormatString(Resources3.StringTable.GetString(204614), GetLogonTime(user)));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSomeOneConnected(ESFramework.Server.UserManagement.UserData user)
        {
            // The connect entry uses the message unformatted and passes an empty string as the
            // detail.
            WriteLog(securityLogger, GetUserId(user), GetUserAddress(user).ToString(), Resources3.StringTable.GetString(105870), "");
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static UserConnectionLogger()
        {
            // Runs once per app domain before first use. The instance constructors call
            // InitializeCore again, so it also runs for every new instance.
            InitializeCore();
            RunCoreStartup();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void InitializeCore()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserId(object user)
        {
            return ((ESFramework.Server.UserManagement.UserData)user).UserID;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetUserAddress(object user)
        {
            return ((ESFramework.Server.UserManagement.UserData)user).Address;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormatString(object format, object arg)
        {
            // The format may use only {0}. A higher index throws FormatException, and a null
            // format throws ArgumentNullException.
            return string.Format((string)format, arg);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime GetLogonTime(object user)
        {
            return ((ESFramework.Server.UserManagement.UserData)user).TimeLogon;
        }

        /// <summary>
        /// userId, message and detail must be strings or null, or the cast throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WriteLog(object logger, object userId, object address, object message, object detail)
        {
            ((ISecurityLogger)logger).Log((string)userId, (string)address, (string)message, (string)detail);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunCoreStartup()
        {
            ResourceLoader.AssemblyLoader.Initialize();
        }

        private object userManager;

        private object securityLogger;
    }

}
