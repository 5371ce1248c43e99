using System;
using System.Net;
using System.Threading;
using ESFramework.Engine.Udp.Reliable;
using ESBasic;
using ESBasic.Collections;
using App.Collections;
using Networking.Datagrams;
using SessionClose;
using XceDFuO3gRXZna8j3f7;
using ahtenZuOSD0XAfV0Qqi;

namespace App.Udp.Sessions
{

	internal partial class OutboundUdpSession : ISessionClose
	{
		private int maxUnconfirmedCount;
		private int maxFragmentSize;
		private ulong currentPacketId;
		private object mtuLocker;
		private IDatagramTransport transport;
		private FeedbackVacancyBody lastFeedback;
		private RingBuffer<Packets6.Packet> sentCache;
		private CbGeneric<ISessionClose, SessionClosedCause> sessionClosed;
		private bool active;
		private DateTime startTime;
		private IPEndPoint remoteEndPoint;
		private string sessionId;
		private int congestionWindow;
		private uint resendCount;
		private bool completed;
		private DateTime lastFeedbackTime;
		private ushort currentMtu;
		private int extraCounter;
		private ulong resendCountAtLastAdjust;
		private int sentSinceLastAdjust;
		private SortedArray<ulong> previousResentIds;
		private SortedArray<ulong> currentResentIds;
		private object feedbackLocker;

		public void AddClosedHandler(CbGeneric<ISessionClose, SessionClosedCause> handler)
		{
			CbGeneric<ISessionClose, SessionClosedCause> current = sessionClosed;
			CbGeneric<ISessionClose, SessionClosedCause> original;
			do
			{
				original = current;
				CbGeneric<ISessionClose, SessionClosedCause> combined = (CbGeneric<ISessionClose, SessionClosedCause>)Delegate.Combine(original, handler);
				// This retries until no other thread changed the delegate between the read and the
				// swap.
				current = Interlocked.CompareExchange(ref sessionClosed, combined, original);
			}
			while (current != original);
		}

		public void RemoveClosedHandler(CbGeneric<ISessionClose, SessionClosedCause> handler)
		{
			CbGeneric<ISessionClose, SessionClosedCause> current = sessionClosed;
			CbGeneric<ISessionClose, SessionClosedCause> original;
			do
			{
				original = current;
				CbGeneric<ISessionClose, SessionClosedCause> remaining = (CbGeneric<ISessionClose, SessionClosedCause>)Delegate.Remove(original, handler);
				current = Interlocked.CompareExchange(ref sessionClosed, remaining, original);
			}
			while (current != original);
		}

		public bool IsClosed()
		{
			return true;
		}

		public bool GetIsActive()
		{
			return active;
		}

		public DateTime GetStartTime()
		{
			return startTime;
		}

		public IPEndPoint GetRemoteEndPoint()
		{
			return remoteEndPoint;
		}

		public string GetSessionId()
		{
			return sessionId;
		}

		public int GetCongestionWindow()
		{
			return congestionWindow;
		}

		public uint GetSentCount()
		{
			return resendCount;
		}

		public bool GetIsComplete()
		{
			return completed;
		}

		public DateTime GetLastFeedbackTime()
		{
			return lastFeedbackTime;
		}

		public ushort GetCurrentMtu()
		{
			return currentMtu;
		}

		private void SendFragmented(byte[] data)
		{
			// Data that fits in one fragment, including an empty array, goes out as a single
			// packet.
			if (data.Length <= maxFragmentSize)
			{
				SendFragment(data, 0, data.Length, PacketKind.Single);
				return;
			}

			// Ceiling division: 2500 bytes with maxFragmentSize 1000 gives 3 fragments (1000,
			// 1000, 500), while 2000 bytes gives exactly 2.
			int fragmentCount = data.Length / maxFragmentSize + (data.Length % maxFragmentSize == 0 ? 0 : 1);
			for (int index = 0; index < fragmentCount; index++)
			{
				if (index < fragmentCount - 1)
				{
					// Two fragments give First then Last, with no Middle.
					PacketKind kind = index == 0 ? PacketKind.FragmentFirst : PacketKind.FragmentMiddle;
					SendFragment(data, index * maxFragmentSize, maxFragmentSize, kind);
				}
				else
				{
					SendFragment(data, index * maxFragmentSize, data.Length - index * maxFragmentSize, PacketKind.FragmentLast);
				}
			}
		}

		private bool IsSendBlocked(int count)
		{
			if (IsWindowFull(count))
			{
				return true;
			}
			// Blocked once the ids outstanding past the receiver's lowest cached id would reach
			// maxUnconfirmedCount, e.g. id 500 plus 10 minus min 420 gives 90.
			return (ulong)((long)currentPacketId + count - (long)lastFeedback.MinIDInReceivedCache) >= (ulong)(long)maxUnconfirmedCount;
		}

		public bool IsWindowFull(int count)
		{
			return sentCache.Count >= congestionWindow || sentCache.a09lmiexW9u(count);
		}

		private void SendPacket(ulong id, byte[] buffer, int offset, int length, PacketKind kind)
		{
			DataBuffer dataBuffer = new DataBuffer(buffer, offset, length);
			global::Messaging.Packets.Packet packet = global::Messaging.Packets.Packet.FromRequest(id, dataBuffer, kind);
			byte[] bytes = packet.Serialize();
			// The packet is cached before it is sent, so it can already be resent when feedback
			// about it arrives.
			sentCache.Store(id, new Packets6.Packet(bytes, id));
			transport.SendRaw(bytes, remoteEndPoint);
			sentSinceLastAdjust++;
		}

		private void ProbeMtu()
		{
			// Each size is probed twice in ascending order, taking about 500 ms per size on the
			// calling thread.
			for (int index = 0; index < MTUs.MTUValueArrayInAscOrder.Length; index++)
			{
				ushort mtu = MTUs.MTUValueArrayInAscOrder[index];
				Thread.Sleep(400);
				SendMtuProbe(mtu);
				Thread.Sleep(100);
				SendMtuProbe(mtu);
			}
		}

		public void SendMtuProbe(ushort mtu)
		{
			// An MTU of 1500 gives a probe payload of 1456.
			ushort payloadSize = (ushort)(mtu - 40 - 4);
			global::Messaging.Packets.Packet probe = global::Messaging.Packets.Packet.CreateMtuProbe(payloadSize);
			byte[] bytes = probe.Serialize();
			transport.SendRaw(bytes, remoteEndPoint);
		}

		public void UpdateMtu(ushort mtu)
		{
			lock (mtuLocker)
			{
				// The MTU only grows, so a smaller probe reply never shrinks the fragment size.
				// The lock serializes concurrent replies.
				if (mtu > currentMtu)
				{
					currentMtu = mtu;
					maxFragmentSize = currentMtu - 40 - 4 - HeaderConstants.rn6lwsnprlE;
				}
			}
		}

		private void AdjustCongestionWindow()
		{
			int resent = (int)(resendCount - resendCountAtLastAdjust);
			if (sentSinceLastAdjust != 0 || resent != 0)
			{
				// Only resends and no new sends shrinks the window by 20%.
				if (sentSinceLastAdjust == 0)
				{
					congestionWindow = (int)(congestionWindow * 0.8);
				}
				else if (resent == 0)
				{
					congestionWindow = (int)(congestionWindow * 1.2);
				}
				else
				{
					// Sent 100 with 40 resent gives 100/80 = 1.25, capped to 1.2, so a window of
					// 50 becomes 60. With 60 resent the ratio is 0.83, raised to 0.9.
					float ratio = (float)sentSinceLastAdjust / (float)(resent * 2);
					if (ratio < 0.9)
					{
						ratio = 0.9f;
					}
					else if (ratio > 1.2)
					{
						ratio = 1.2f;
					}
					congestionWindow = (int)(congestionWindow * ratio);
				}
			}

			// The window always ends in 20..200, and never below 100 once the MTU is at least
			// 4352.
			if (congestionWindow > 200)
			{
				congestionWindow = 200;
			}
			if (congestionWindow < 20)
			{
				congestionWindow = 20;
			}

			int minimumWindow = 100;
			if (currentMtu >= 4352 && congestionWindow < minimumWindow)
			{
				congestionWindow = minimumWindow;
			}
		}

		public void HandleFeedback(FeedbackVacancyBody feedback, bool isComplete)
		{
			lastFeedbackTime = DateTime.Now;
			if (isComplete)
			{
				completed = true;
			}
			// Stale feedback with a lower minimum id is dropped, but it still counts for the
			// timeout and the completion flag set above.
			if (feedback.MinIDInReceivedCache < lastFeedback.MinIDInReceivedCache)
			{
				return;
			}
			lastFeedback = feedback;
			ProcessVacancies(feedback.MinIDInReceivedCache, feedback.MaxIDInReceivedCache, feedback.VacancyIDArray);
		}

		private void ProcessVacancies(ulong minId, ulong maxId, ulong[] vacancyIds)
		{
			if (vacancyIds.Length == 0)
			{
				return;
			}

			lock (feedbackLocker)
			{
				for (int index = 0; index < vacancyIds.Length; index++)
				{
					ulong id = vacancyIds[index];
					if (index == 0)
					{
						sentCache.RemoveUpTo(id - 1ul);
					}

					Packets6.Packet packet = sentCache.GetBySequence(id);
					// A packet resent in the previous feedback round is skipped in this one, so a
					// gap that keeps being reported is resent on every other report.
					if (packet != null && !previousResentIds.Contains(id))
					{
						transport.SendRaw(packet.Payload, remoteEndPoint);
						currentResentIds.Add(id);
						resendCount++;
					}

					if (index < vacancyIds.Length - 1)
					{
						sentCache.RemoveRange(id + 1ul, vacancyIds[index + 1] - 1ul);
					}
				}

				// The two sets swap roles, so this round's resends become the next round's skip
				// list without allocating a new array.
				SortedArray<ulong> swap = previousResentIds;
				previousResentIds = currentResentIds;
				currentResentIds = swap;
				currentResentIds.Clear();
			}
		}

		public OutUdpSessionState GetSessionState()
		{
			// This stays 0 when the sent cache is empty.
			ulong currentId = 0ul;
			Packets6.Packet current = sentCache.GetCurrent();
			if (current != null)
			{
				currentId = current.Id;
			}
			return new OutUdpSessionState(remoteEndPoint, sessionId, startTime, congestionWindow, sentCache.Count, currentId, (ulong)resendCount, currentPacketId, lastFeedback.MaxIDInReceivedCache, 0u, currentMtu, 0ul, 0ul, 0ul);
		}

		public void CheckFeedbackTimeout()
		{
			TimeSpan span = DateTime.Now - lastFeedbackTime;
			// Any feedback, even stale, resets this 30-second limit.
			if (span.TotalSeconds > 30d)
			{
				Close(SessionClosedCause.FeedbackTimeout, true);
			}
		}

		public void SendKeepAlive()
		{
			global::Messaging.Packets.Packet packet = global::Messaging.Packets.Packet.CreateControl();
			byte[] bytes = packet.Serialize();
			transport.SendRaw(bytes, remoteEndPoint);
		}
	}
}
