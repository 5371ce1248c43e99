using System.Net;
using System.Net.Sockets;
using System.Text;
using Status;
using Client.Connection.Management;
using Resources3;
using ESBasic;
using ESBasic.Loggers;
using ESBasic.Threading.Engines;
using MvEMkjewo8IiAHdHnXL;
using TdZt8FexoBF9h8IemTf;

namespace ConnectionEvents2
{
	/// <summary>
	/// Writes a timestamped log line for each connection, reconnection, logout and invalid-message
	/// event, without acting on any of them.
	/// </summary>
	internal class ConnectionWatcher
	{
		private Connection2 generalTransmission;
		private IConnectionManager clientStateMonitor;
		private IAgileLogger logger;
		/// <summary>
		/// After this constructor, the three setters must run before SubscribeEvents, which
		/// dereferences the connection and session; the handlers then use the logger.
		/// </summary>
		public ConnectionWatcher()
		{
		}
		public ConnectionWatcher(Connection2 generalTransmission, IConnectionManager clientStateMonitor, IAgileLogger logger)
		{
			this.generalTransmission = generalTransmission;
			this.clientStateMonitor = clientStateMonitor;
			this.logger = logger;
		}
		public void SetConnection(Connection2 value)
		{
			this.generalTransmission = value;
		}
		public void SetSession(IConnectionManager value)
		{
			this.clientStateMonitor = value;
		}
		public void SetLogger(IAgileLogger value)
		{
			this.logger = value;
		}
		/// <summary>
		/// Call once: each call attaches another set of handlers, so every event gets logged again.
		/// The connection must also be a ConnectionSource, or the casts throw.
		/// </summary>
		public void SubscribeEvents()
		{
			this.generalTransmission.ConnectionInterrupted += new CbGeneric(this.LogConnectionInterrupted);
			this.generalTransmission.ConnectionRebuildFailure += new CbGeneric(this.LogReconnectionFailure);
			this.generalTransmission.ConnectionRebuildStart += new CbGeneric(this.LogReconnectionBegin);
			this.generalTransmission.ConnectionRebuildSucceed += new CbGeneric(this.LogReconnectionSucceed);
			((ConnectionSource)this.generalTransmission).AddDisposedHandler(new CbGeneric<ConnectionSource>(this.LogSourceEvent));
			((ConnectionSource)this.generalTransmission).InvalidMessageReceived += new CbGeneric<IPEndPoint, ConnectionState>(this.ReceiveInvalidMessage);
			this.clientStateMonitor.BeingKickedOut += new CbGeneric(this.LogKickedOut);
			this.clientStateMonitor.BeingPushedOut += new CbGeneric(this.LogPushedOut);
		}
		private void LogKickedOut()
		{
			this.logger.LogWithTime(StringTable.GetString(196836));
		}
		private void LogPushedOut()
		{
			this.logger.LogWithTime(StringTable.GetString(196758));
		}
		private void LogConnectionInterrupted()
		{
			this.logger.LogWithTime(StringTable.GetString(197364));
		}
		/// <summary>
		/// Only the state goes into the log line; the endpoint is not logged.
		/// </summary>
		private void ReceiveInvalidMessage(IPEndPoint endpoint, ConnectionState message)
		{
			this.logger.LogWithTime(string.Format(StringTable.GetString(196914), message));
		}
		private void LogSourceEvent(ConnectionSource source)
		{
			this.logger.LogWithTime(StringTable.GetString(197036));
		}
		private void LogReconnectionFailure()
		{
			this.logger.LogWithTime(StringTable.GetString(197272));
		}
		private void LogReconnectionSucceed()
		{
			this.logger.LogWithTime(StringTable.GetString(197092));
		}
		private void LogReconnectionBegin()
		{
			this.logger.LogWithTime(StringTable.GetString(197184));
		}
	}
}
