using ESBasic.Threading.Engines;
using BasicClient;

namespace CycleEngineHost
{
    internal class EngineHeartbeat : IEngineActor
    {
        private AgileCycleEngine cycleEngine;
        private BasicOutterClient client;

        /// <summary>
        /// Leaves the engine unset, so StartIfDue and StopEngine need the other constructor.
        /// </summary>
        public EngineHeartbeat()
        {
        }

        public EngineHeartbeat(BasicOutterClient client, int detectSpanInSecs)
        {
            this.cycleEngine = new AgileCycleEngine(this);
            this.cycleEngine.DetectSpanInSecs = detectSpanInSecs;
            this.client = client;
        }

        public void SetSession(BasicOutterClient client)
        {
            this.client = client;
        }

        public void StartIfDue()
        {
            // A span of zero or less turns heartbeats off.
            if (this.cycleEngine.DetectSpanInSecs > 0)
            {
                this.cycleEngine.Start();
            }
        }

        public void StopEngine()
        {
            this.cycleEngine.Stop();
        }

        #region EngineActor 成员

        public bool EngineAction()
        {
            this.SendHeartbeatIfAlive();
            // The result is true whether or not a heartbeat went out.
            return true;
        }
        #endregion

        public void SendHeartbeatIfAlive()
        {
            // The client may be null or not ready; that tick then sends nothing.
            if (this.client != null && this.client.IsReady)
            {
                this.client.SendHeartBeatMessage();
            }
        }
    }
}
