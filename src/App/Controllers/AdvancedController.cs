using System;
using System.Runtime.CompilerServices;
using Resources3;
using JIS3ud5HZBuQCsj430w;
using WorkDispatch;
using Bootstrap5;
using ResourceLoader;

namespace App.Controllers
{
    /// <summary>
    /// Holds server tuning values that can be changed only until Initialize hands over the
    /// listener, viewer and pool. After that the values are read-only, apart from writes that leave
    /// them unchanged.
    /// </summary>
    internal class AdvancedController : ESPlus.Advanced.IAdvancedController
    {
        // Fields
        private bool diagnosticsEnabled;
        private object diagnosticsViewer;
        private ESPlus.Advanced.CustomizeInfoHandleMode customizeInfoHandleMode;
        private int queueWorkerThreadCount;
        private bool idleFlag;
        private int writeTimeoutInSecs;
        private int maxChannelCacheSize;
        private int socketSendBuffSize;
        private int tempFile4ResumedTTL;
        private bool asynConnectionEvent;
        private bool initialized;
        private object workProcessorPool;
        private object portListener;

        // Properties
        public bool DiagnosticsEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.diagnosticsEnabled; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // After Initialize, assigning a different value throws, but assigning the current
                // value again is allowed, so reapplying an unchanged config does not fail. Before
                // Initialize any value is accepted without a range check. The other setters follow
                // the same rule.
                if ((this.initialized) && (value != this.diagnosticsEnabled))
                {
                    throw new Exception(StringTable.GetString(212652));
                }
                this.diagnosticsEnabled = value;
            }
        }

        public ESPlus.Advanced.IDiagnosticsViewer DiagnosticsViewer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This is null until Initialize runs, or if a null viewer was passed.
                ESPlus.Advanced.IDiagnosticsViewer viewer = (ESPlus.Advanced.IDiagnosticsViewer) this.diagnosticsViewer;
                return viewer;
            }
        }

        public ESPlus.Advanced.CustomizeInfoHandleMode CustomizeInfoHandleMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.customizeInfoHandleMode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if ((this.initialized) && (value != this.customizeInfoHandleMode))
                {
                    throw new Exception(StringTable.GetString(212780));
                }
                this.customizeInfoHandleMode = value;
            }
        }

        public int QueueWorkerThreadCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.queueWorkerThreadCount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if ((this.initialized) && (value != this.queueWorkerThreadCount))
                {
                    throw new Exception(StringTable.GetString(212918));
                }
                this.queueWorkerThreadCount = value;
            }
        }

        public bool IdleFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.idleFlag; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if ((this.initialized) && (value != this.idleFlag))
                {
                    throw new Exception(StringTable.GetString(213054));
                }
                this.idleFlag = value;
            }
        }

        public int WriteTimeoutInSecs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.writeTimeoutInSecs;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if ((this.initialized) && (value != this.writeTimeoutInSecs))
                {
                    throw new Exception(StringTable.GetString(213168));
                }
                this.writeTimeoutInSecs = value;
            }
        }

        public int MaxChannelCacheSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.maxChannelCacheSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if ((this.initialized) && (value != this.maxChannelCacheSize))
                {
                    throw new Exception(StringTable.GetString(207992));
                }
                this.maxChannelCacheSize = value;
            }
        }

        public int SocketSendBuffSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.socketSendBuffSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if ((this.initialized) && (value != this.socketSendBuffSize))
                {
                    throw new Exception(StringTable.GetString(213296));
                }
                this.socketSendBuffSize = value;
            }
        }

        public int TempFile4ResumedTTL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tempFile4ResumedTTL;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if ((this.initialized) && (value != this.tempFile4ResumedTTL))
                {
                    throw new Exception(StringTable.GetString(213424));
                }
                this.tempFile4ResumedTTL = value;
            }
        }

        public bool AsynConnectionEvent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.asynConnectionEvent; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if ((this.initialized) && (value != this.asynConnectionEvent))
                {
                    throw new Exception(StringTable.GetString(213554));
                }
                this.asynConnectionEvent = value;
            }
        }

        // Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(PortListener listener, ESPlus.Advanced.IDiagnosticsViewer viewer, WorkProcessorPool pool)
        {
            // The arguments are stored as given. Null is not rejected, and later calls check for
            // it only for the pool.
            this.portListener = listener;
            this.diagnosticsViewer = viewer;
            this.workProcessorPool = pool;
            // The flag is set last, so the setters stay open until all three references are
            // stored. Calling Initialize again replaces the references and keeps the settings
            // locked.
            this.initialized = true;
        }

        public void Attach(PortListener listener, ESPlus.Advanced.IDiagnosticsViewer viewer, WorkProcessorPool pool)
        {
            this.Initialize(listener, viewer, pool);
        }

        public void AttachDiagnostics(PortListener listener, ESPlus.Advanced.IDiagnosticsViewer viewer, WorkProcessorPool pool)
        {
            this.Initialize(listener, viewer, pool);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetTaskQueueInfo(out int a, out int b)
        {
            // Out parameters must be assigned on every path. Zeroing them first means a call
            // before Initialize, or with a null pool, reports 0 and 0.
            a = 0;
            b = 0;
            if (this.workProcessorPool == null)
            {
                return;
            }
            WorkProcessorPool pool = (WorkProcessorPool) this.workProcessorPool;
            pool.GetQueueStats(out a, out b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ESFramework.PortListenerState GetPortListenerState()
        {
            // This requires Initialize to have run with a listener. Unlike GetTaskQueueInfo, there
            // is no null check here.
            ESFramework.PortListenerState state = ((PortListener) this.portListener).GetPortListenerState();
            return state;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdvancedController()
        {
            // StartupHelper.Run2 runs before any field default is assigned.
            StartupHelper.Run2();
            this.diagnosticsEnabled = false;
            this.customizeInfoHandleMode = ESPlus.Advanced.CustomizeInfoHandleMode.IocpDirectly;
            // Default of 20 workers, used unless changed before Initialize.
            this.queueWorkerThreadCount = 20;
            this.idleFlag = false;
            this.writeTimeoutInSecs = 5;
            // The default cache size is 0.
            this.maxChannelCacheSize = 0;
            // 0x2000 is 8192.
            this.socketSendBuffSize = 0x2000;
            this.tempFile4ResumedTTL = 300;
            this.asynConnectionEvent = true;
            // A new instance starts unlocked, so every default above can still be overridden.
            this.initialized = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static AdvancedController()
        {
            // Runs once per type, before the first instance is built. Run2 precedes
            // AssemblyLoader.Initialize.
            StartupHelper.Run2();
            AssemblyLoader.Initialize();
        }
    }
}
