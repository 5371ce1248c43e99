using ESBasic;
using ESBasic.Helpers;
using ESBasic.Threading.Engines;
using System;

namespace Network.Monitoring
{
	internal class NetworkCycleActor : IEngineActor
	{
		private AgileCycleEngine engine;
		private bool? lastConnected;
		private CbGeneric<bool> stateChanged;
		private bool useStandardCheck;

		public event CbGeneric<bool> StateChanged
		{
			// If another thread changes the delegate after it was read, the exchange fails and the
			// combine is retried, so concurrent subscriptions are not lost.
			add
			{
				CbGeneric<bool> cbGeneric = this.stateChanged;
				CbGeneric<bool> b;
				do
				{
					b = cbGeneric;
					CbGeneric<bool> value2 = (CbGeneric<bool>)System.Delegate.Combine(b, value);
					cbGeneric = System.Threading.Interlocked.CompareExchange<CbGeneric<bool>>(ref this.stateChanged, value2, b);
				}
				while (cbGeneric != b);
			}
			remove
			{
				CbGeneric<bool> cbGeneric = this.stateChanged;
				CbGeneric<bool> b;
				do
				{
					b = cbGeneric;
					CbGeneric<bool> value2 = (CbGeneric<bool>)System.Delegate.Remove(b, value);
					cbGeneric = System.Threading.Interlocked.CompareExchange<CbGeneric<bool>>(ref this.stateChanged, value2, b);
				}
				while (cbGeneric != b);
			}
		}

		public void Start2(int detectSpanInSecs, bool standardCheck)
		{
			this.useStandardCheck = standardCheck;
			this.engine = new AgileCycleEngine(this);
			this.engine.DetectSpanInSecs = detectSpanInSecs;
			this.engine.Start();
		}

		public bool EngineAction()
		{
			// A failing check is swallowed and leaves lastConnected unchanged. An exception from a
			// handler is swallowed too.
			try
			{
				bool connected = false;
				if (this.useStandardCheck)
				{
					connected = MachineHelper.IsNetworkConnected();
				}
				else
				{
					connected = MachineHelper.IsNetworkConnected2();
				}
				// The first successful check only records a baseline. Nothing is raised until a
				// later check differs from it.
				if (!this.lastConnected.HasValue)
				{
					this.lastConnected = new bool?(connected);
					return true;
				}
				if (this.lastConnected.Value != connected)
				{
					this.lastConnected = new bool?(connected);
					if (this.stateChanged != null)
					{
						this.stateChanged.Invoke(connected);
					}
				}
			}
			catch (Exception)
			{
			}
			return true;
		}

		public NetworkCycleActor()
		{
			this.lastConnected = null;
			this.useStandardCheck = false;
		}
	}
}
