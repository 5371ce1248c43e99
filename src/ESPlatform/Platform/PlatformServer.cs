using System;
using ESPlatform.Core;

namespace ESPlatform.Platform
{
    public partial class PlatformServer
    {
        #region 私有变量

        private ClusterControl.ClusterControlService clusterControlService;
        private App.ClusterServer.ClusterServerHost platformCustomizeService;
        private ESBasic.Loggers.FileAgileLogger logger;
        private ESBasic.CbGeneric<string, string, int> messageTransfered;

        #endregion

		
		/// <summary>
		/// Subscriptions are kept without a lock. Each accessor retries a compare-and-swap until no
		/// other thread has changed the handler list in between.
		/// </summary>
		public event ESBasic.CbGeneric<string, string, int> MessageTransfered
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			add
			{
				ESBasic.CbGeneric<string, string, int> MessageTransfered2 = messageTransfered;
				ESBasic.CbGeneric<string, string, int> MessageTransfered3;
				do
				{
					// Take a snapshot of the list. Combine builds a new delegate rather than
					// changing the snapshot, so losing a race only throws away value2.
					MessageTransfered3 = MessageTransfered2;
					ESBasic.CbGeneric<string, string, int> value2 = (ESBasic.CbGeneric<string, string, int>)(object)Delegate.Combine(MessageTransfered3, value);
					// CompareExchange returns the field's value from before the attempt. If that
					// is not the snapshot, another thread won, so loop again with the newer list.
					MessageTransfered2 = System.Threading.Interlocked.CompareExchange(ref messageTransfered, value2, MessageTransfered3);
				}
				while (!ReferenceEquals(MessageTransfered2, MessageTransfered3));
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			remove
			{
				ESBasic.CbGeneric<string, string, int> MessageTransfered2 = messageTransfered;
				ESBasic.CbGeneric<string, string, int> MessageTransfered3;
				do
				{
					MessageTransfered3 = MessageTransfered2;
					// Removing the last handler leaves null, which OnInformationReceived treats as
					// no subscribers.
					ESBasic.CbGeneric<string, string, int> value2 = (ESBasic.CbGeneric<string, string, int>)(object)Delegate.Remove(MessageTransfered3, value);
					MessageTransfered2 = System.Threading.Interlocked.CompareExchange(ref messageTransfered, value2, MessageTransfered3);
				}
				while (!ReferenceEquals(MessageTransfered2, MessageTransfered3));
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PlatformServer(int transferPort, ServerAssignedPolicy serverAssignedPolicy)
			: this(transferPort, serverAssignedPolicy, false)
		{
			InitializeRuntime();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PlatformServer(int transferPort, ServerAssignedPolicy serverAssignedPolicy, bool cycleTelnetEnabled)
        {
			InitializeRuntime();
			// The logger is created first because both services below are handed it.
			this.logger = new ESBasic.Loggers.FileAgileLogger(Resources3.StringTable.GetString(218154));
			InitializeInstance(this);
			ReportError(Resources3.StringTable.GetString(212628));
			// The cluster control service takes the flag as an int: 1 when enabled, otherwise 0.
			int c = cycleTelnetEnabled ? 1 : 0;
			this.clusterControlService = new ClusterControl.ClusterControlService(serverAssignedPolicy, this.logger, 5, c);
			// The host is given the cluster control service, so it has to be built after it.
			this.platformCustomizeService = new App.ClusterServer.ClusterServerHost(transferPort, this.clusterControlService, this.logger);
			// Received information is forwarded through MessageTransfered.
			this.platformCustomizeService.AddInformationReceived(new ESBasic.CbGeneric<string, string, int>(this.OnInformationReceived));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OnInformationReceived(string a, string b, int c)
		{
			// With no subscribers the message is dropped.
			if (this.messageTransfered != null)
			{
				this.messageTransfered(a, b, c);
			}
		}

		public ESPlatform.Core.IPlatformCustomizeService PlatformCustomizeService
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Every read calls the proxy factory again instead of returning a stored proxy.
				ESPlatform.Core.IPlatformCustomizeService result = (ESPlatform.Core.IPlatformCustomizeService)((App.ClusterServer.ClusterServerHost)this.platformCustomizeService).CreatePlatformCustomizeProxy();
				return result;
			}
		}

		public ESPlatform.Core.IApplicationService ApplicationService
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return (ESPlatform.Core.IApplicationService)((App.ClusterServer.ClusterServerHost)this.platformCustomizeService).CreateApplicationProxy();
			}
		}

		public ESPlatform.Core.IClusterControlService ClusterControlService
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return (ESPlatform.Core.IClusterControlService)((ClusterControl.ClusterControlService)this.clusterControlService).CreateProxy();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static PlatformServer()
		{
			InitializeRuntime();
			InitializeTelemetry();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			Bootstrap5.StartupHelper.Run2();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsReady()
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsDisabled()
		{
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ReportError(object a)
		{
			StateManagement.StateHolder.Report(a);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeTelemetry()
		{
			ResourceLoader.AssemblyLoader.Initialize();
		}
    }
}
