using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using ESBasic.Loggers;
using ESFramework.Core;
using ESFramework.Server;
using jUBfQg5CPgKw2mmws1h;
using jWHKAXjAxZvRtEph3G9;
using NBEA0BjvPc38JjRTvkK;
using MessageContexts;
using KeyedSource;
using ClientChannel;
using BufferScanner;
using ConnectionContext;
using Client.Encoding;
using Licensing2;
using Networking.Sessions;
using State2;
using Resources3;
namespace ClientHandling
{
	/// <summary>
	/// Receives text messages over a NetworkStream with one pending asynchronous read per session.
	/// Each completed read is split into texts, and every text must resolve through the session
	/// source before it is passed on.
	/// </summary>
	internal class SocketClientHandler : SessionBase
	{
		private object context;

		public override ChannelHandle ConnectionStatus()
		{
			return ChannelHandle.Text;
		}

		/// <summary>
		/// The session must implement IKeyedSource, or an ArgumentException is thrown. BeginSession
		/// and GetSession also cast the stored object to IBufferCodec and ClientContext, so it has
		/// to be all three.
		/// </summary>
		public override void SetSession(ClientContext session)
		{
			IKeyedSource source = session as IKeyedSource;
			if (source == null)
			{
				throw new ArgumentException(StringTable.GetString(192180));
			}
			this.context = source;
		}

		public override ClientContext GetSession()
		{
			return (ClientContext)this.context;
		}

		internal override IClientSession BeginSession(NetworkStream stream, IPEndPoint endPoint)
		{
			// SetSession must run first, because the context supplies both the codec and the byte
			// array used as the connection buffer.
			ConnectionContext2 connection = new ConnectionContext2(stream, this.GetMaxMessageSize(), (byte[])GetPayload(this.context), (IBufferCodec)this.context);
			return new BufferCursor(connection, endPoint, this.messageCallback);
		}

		public override void Initialize()
		{
			string error = null;
			// The licence check runs only when this flag is set. Any non-null validation message
			// stops start-up before base initialization runs.
			if (this.w7xlsbdK3aa)
			{
				error = (string)ReadConfigValue(GetSettingsSource());
			}
			if (error != null)
			{
				throw new Exception((string)FormatMessage(StringTable.GetString(191460), error));
			}
			base.Initialize();
		}

		internal override void BeginReceive(IClientSession session)
		{
			try
			{
				BufferCursor cursor = (BufferCursor)(object)session;
				BeginReadStream(GetStream(cursor), GetPayloadBuffer(cursor), GetOffset(cursor), GetCount(cursor), new AsyncCallback(this.OnReceiveCompleted), cursor);
			}
			catch (Exception ex)
			{
				if (ex is IOException || ex is ObjectDisposedException)
				{
					this.CloseSession(session, DisconnectedType.NetworkInterrupted);
				}
				else
				{
					LogError(this.listenerLogger, ex, StringTable.GetString(211666), ErrorLevel.Standard);
				}
			}
		}

		protected override void OnReceiveCompleted(IAsyncResult result)
		{
			BufferCursor cursor = (BufferCursor)GetAsyncState(result);
			if (IsClosed(cursor))
			{
				return;
			}
			try
			{
				// EndRead returns zero when the peer has closed its side, so zero counts as a
				// dropped connection rather than an empty read.
				int count = EndReadStream(GetStream(cursor), result);
				if (count == 0)
				{
					this.CloseSession(cursor, DisconnectedType.NetworkInterrupted);
					return;
				}
				SetMessageSize(cursor, count);
				string text = (string)ReadMessageText(cursor);
				// One read can carry several texts. ReadMessageText returns null once no further
				// text can be taken, which ends the loop.
				while (text != null)
				{
					IStateCopyable message = (IStateCopyable)FindHandler(this.context, text);
					// An unknown text drops the client at once, and any texts after it in the same
					// read are discarded. The end point is read after disconnecting, so it must
					// still be available on a closed session.
					if (message == null)
					{
						this.CloseSession(cursor, DisconnectedType.InvalidMessage);
						LogMessage(this.listenerLogger, StringTable.GetString(191762), FormatLogMessage(StringTable.GetString(191790), GetRemoteEndPoint(cursor), MessageInvalidType.InvalidHeader), StringTable.GetString(211796), ErrorLevel.High);
						this.OnInvalidMessage((IPEndPoint)GetRemoteEndPoint(cursor), MessageInvalidType.InvalidHeader);
						return;
					}
					MessageContext messageContext = new MessageContext(message, text, (IPEndPoint)GetRemoteEndPoint(cursor));
					this.HandleMessage(cursor, messageContext);
					text = (string)ReadMessageText(cursor);
				}
				// When this flag is set, no further read is issued for the session.
				if (this.stopped || IsClosed(cursor))
				{
					return;
				}
				if (HasPendingData(cursor))
				{
					this.CloseSession(cursor, DisconnectedType.InvalidMessage);
					LogMessage(this.listenerLogger, StringTable.GetString(191762), FormatLogMessage(StringTable.GetString(191790), GetRemoteEndPoint(cursor), MessageInvalidType.MessageSizeOverflow), StringTable.GetString(211796), ErrorLevel.High);
					this.OnInvalidMessage((IPEndPoint)GetRemoteEndPoint(cursor), MessageInvalidType.MessageSizeOverflow);
					return;
				}
				// Reads into the remaining space from the cursor position, so bytes already held
				// in the buffer are kept.
				BeginReadStream(GetStream(cursor), GetPayloadBuffer(cursor), GetOffset(cursor), GetCount(cursor), new AsyncCallback(this.OnReceiveCompleted), cursor);
			}
			catch (Exception ex)
			{
				// Only I/O and disposal errors disconnect. Any other error is logged and no new
				// read is issued, so the session stops receiving.
				if (ex is IOException || ex is ObjectDisposedException)
				{
					this.CloseSession(cursor, DisconnectedType.NetworkInterrupted);
				}
				else
				{
					LogError(this.listenerLogger, ex, StringTable.GetString(211796), ErrorLevel.Standard);
				}
			}
		}

		internal static object GetPayload(object source)
		{
			return ((IKeyedSource)source).GetKey();
		}

		internal static object GetSettingsSource()
		{
			return LicenseChecker.GetInstance();
		}

		internal static object ReadConfigValue(object checker)
		{
			return ((LicenseChecker)checker).GetValidationMessage();
		}

		internal static object FormatMessage(object format, object arg)
		{
			return string.Format((string)format, arg);
		}

		internal static object GetStream(object session)
		{
			return ((ClientSession3)session).GetStream();
		}

		internal static object GetPayloadBuffer(object cursor)
		{
			return ((BufferCursor)cursor).GetBuffer();
		}

		internal static int GetOffset(object cursor)
		{
			return ((BufferCursor)cursor).GetPosition();
		}

		internal static int GetCount(object cursor)
		{
			return ((BufferCursor)cursor).GetRemaining();
		}

		internal static object BeginReadStream(object stream, object buffer, int offset, int count, object callback, object state)
		{
			return ((Stream)stream).BeginRead((byte[])buffer, offset, count, (AsyncCallback)callback, state);
		}

		internal static void LogError(object logger, object ex, object location, ErrorLevel level)
		{
			((IAgileLogger)logger).Log((Exception)ex, (string)location, level);
		}

		internal static object GetAsyncState(object result)
		{
			return ((IAsyncResult)result).AsyncState;
		}

		internal static bool IsClosed(object session)
		{
			return ((ClientSession3)session).IsDead();
		}

		internal static int EndReadStream(object stream, object result)
		{
			return ((Stream)stream).EndRead((IAsyncResult)result);
		}

		internal static void SetMessageSize(object cursor, int count)
		{
			((BufferCursor)cursor).Advance(count);
		}

		internal static object ReadMessageText(object cursor)
		{
			return ((BufferCursor)cursor).ReadString();
		}

		internal static object FindHandler(object source, object text)
		{
			return ((IKeyedSource)source).GetValue((string)text);
		}

		internal static object GetRemoteEndPoint(object session)
		{
			return ((ClientSession3)session).GetEndPoint();
		}

		internal static bool HasPendingData(object cursor)
		{
			return ((BufferCursor)cursor).IsAtEnd();
		}

		internal static object FormatLogMessage(object format, object arg0, object arg1)
		{
			return string.Format((string)format, arg0, arg1);
		}

		internal static void LogMessage(object logger, object source, object message, object location, ErrorLevel level)
		{
			((IAgileLogger)logger).Log((string)source, (string)message, (string)location, level);
		}
	}
}
