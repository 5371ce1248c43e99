using System.Net.Sockets;
using ChatClient6;
using ESBasic;
using ESBasic.Threading;
using ESBasic.Threading.Engines;

namespace DetectionEngines
{
	internal class DetectionCycleEngine : BaseCycleEngine
	{
		private RoomClient2 sender;
		public DetectionCycleEngine()
		{
		}
		public DetectionCycleEngine(RoomClient2 sender, int intervalSecs)
		{
			this.sender = sender;
			base.DetectSpanInSecs = intervalSecs;
		}
		public void SetDetectionTarget(RoomClient2 value)
		{
			this.sender = value;
		}
		/// <summary>
		/// A span of zero or less leaves the engine unstarted.
		/// </summary>
		public void StartIfSpanConfigured()
		{
			if (base.DetectSpanInSecs > 0)
			{
				base.Start();
			}
		}
		protected override bool DoDetect()
		{
			this.DetectTarget();
			return true;
		}
		public void DetectTarget()
		{
			// A null target or unset account makes the pass do nothing; otherwise it disconnects
			// on every cycle.
			if (this.sender != null && this.sender.IsAccountSet)
			{
				this.sender.Disconnect();
			}
		}
	}
}
