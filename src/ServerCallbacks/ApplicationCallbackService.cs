namespace ServerCallbacks
{
    using ESBasic;
    using ESBasic.Emit.DynamicProxy;
    using ESBasic.Loggers;
    using ESFramework;
    using ESFramework.Server.UserManagement;
    using ESPlatform.Core;
    using ESPlatform.Server;
    using ESPlus.Application.Basic.Server;
    using ESPlus.Application.CustomizeInfo.Server;
    using Resources3;
    using System;
	using System.Runtime.CompilerServices;
    using System.Text;

    /// <summary>
    /// Forwards platform callbacks to the handler and controllers set through the setters. Each
    /// method needs its setter called first, or it throws NullReferenceException.
    /// </summary>
    class ApplicationCallbackService : MarshalByRefObject, IApplicationCallbackService
    {
        private object basicController;
        private object customizeController;
        protected object logger;
        private object userManager;
        private object callbackHandler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object InitializeLifetimeService()
        {
            // A null lease keeps this remoted object alive for as long as the process runs,
            // instead of letting it expire.
            object lease = null;
            return lease;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IApplicationCallbackService CreateProxy()
        {
            // The interceptor gets the logger held at this moment. Call SetLogger before
            // CreateProxy, because a later change does not reach the proxy.
            IApplicationCallbackService service = DynamicProxyFactory.CreateEfficientAopProxy<IApplicationCallbackService>(this, new ExceptionInterceptor((IAgileLogger)this.logger));
            return service;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetBasicController(IBasicController value)
        {
            this.basicController = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetCustomizeController(ICustomizeController value)
        {
            this.customizeController = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public IAgileLogger GetLogger()
        {
            return (IAgileLogger)this.logger;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetLogger(IAgileLogger value)
        {
            // Null is ignored, so the logger field always holds a usable logger.
            if (value != null)
            {
                this.logger = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetUserManager(IUserManager value)
        {
            this.userManager = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void SetCallbackHandler(ICallbackHandler value)
        {
            this.callbackHandler = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Test()
        {
            return StringTable.GetString(161326);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleBroadcast(int informationType, byte[] info)
        {
            ((ICallbackHandler)this.callbackHandler).HandleBroadcast(informationType, info);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleInformation(int informationType, byte[] info)
        {
            ((ICallbackHandler)this.callbackHandler).HandleInformation(informationType, info);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] HandleQuery(int informationType, byte[] info)
        {
            return ((ICallbackHandler)this.callbackHandler).HandleQuery(informationType, info);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SendToClient(string userID, int informationType, byte[] info)
        {
            ((ICustomizeController)this.customizeController).Send(userID, informationType, info, true, ActionTypeOnChannelIsBusy.Continue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] QueryClient(string userID, int informationType, byte[] info)
        {
            return ((ICustomizeController)this.customizeController).QueryLocalClient(userID, informationType, info);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UserTagChanged(string userID, object tag)
        {
            // A tag change for a user this manager does not know is silently dropped.
            UserData userData = ((IUserManager)this.userManager).GetUserData(userID);
            if (userData != null)
            {
                userData.Tag = tag;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void KickOut(string userID)
        {
            ((IBasicController)this.basicController).KickOut(userID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogonOtherServer(string userID, string serverID)
        {
            ((IUserManager)this.userManager).LogonOtherServer(userID, serverID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ApplicationCallbackService()
        {
            // Gives a no-op logger until SetLogger supplies a real one.
            this.logger = new EmptyAgileLogger();
        }
    }
}
