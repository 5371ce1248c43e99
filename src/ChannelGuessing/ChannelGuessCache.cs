// Stands in for the lost per-user busy guesser of the group notifier: it keeps the outcome of the
// last sends to each user and guesses the channel busy when too many of them failed.
using System;
using System.Collections.Generic;
using ESBasic;

namespace ChannelGuessing
{
    internal class ChannelGuessCache
    {
        private class Entry
        {
            public readonly Queue<bool> Outcomes = new Queue<bool>();
            public DateTime BusySince = DateTime.MinValue;
            public bool Busy;
        }

        private readonly Dictionary<string, Entry> entries = new Dictionary<string, Entry>();
        private readonly int sampleCount;
        private readonly float busyRatio;
        private readonly int rejudgeSeconds;

        /// <summary>
        /// Keeps the last sampleCount sends per user; busyRatio of them failing makes the guess
        /// busy, and a busy guess is judged again after rejudgeSeconds.
        /// </summary>
        public ChannelGuessCache(int sampleCount, float busyRatio, int rejudgeSeconds)
        {
            this.sampleCount = sampleCount;
            this.busyRatio = busyRatio;
            this.rejudgeSeconds = rejudgeSeconds;
        }

        /// <summary>Raised when a user guessed busy is seen to be free again.</summary>
        public event CbGeneric<string> GuessRejected;

        /// <summary>Raised when a busy guess for a user has grown old and is judged again.</summary>
        public event CbGeneric<string> ChannelTimedOut;

        /// <summary>True while guessing is on; while off every user counts as free.</summary>
        public bool IsPaused { get; set; }

        public ChannelGuessState GetGuessState(string userID)
        {
            if (!this.IsPaused)
            {
                return ChannelGuessState.Free;
            }
            bool timedOut = false;
            ChannelGuessState state;
            lock (this.entries)
            {
                Entry entry;
                if (!this.entries.TryGetValue(userID, out entry) || !entry.Busy)
                {
                    return ChannelGuessState.Free;
                }
                if ((DateTime.Now - entry.BusySince).TotalSeconds < this.rejudgeSeconds)
                {
                    return ChannelGuessState.GuessedBusy;
                }
                timedOut = entry.Outcomes.Count > 0;
                entry.Outcomes.Clear();
                state = ChannelGuessState.ToBeRejudge;
            }
            if (timedOut && this.ChannelTimedOut != null)
            {
                this.ChannelTimedOut(userID);
            }
            return state;
        }

        /// <summary>Records the outcome of one send to the user (busy: it failed).</summary>
        public void RecordGuess(string userID, bool busy)
        {
            if (!this.IsPaused)
            {
                return;
            }
            bool rejected = false;
            lock (this.entries)
            {
                Entry entry;
                if (!this.entries.TryGetValue(userID, out entry))
                {
                    entry = new Entry();
                    this.entries.Add(userID, entry);
                }
                entry.Outcomes.Enqueue(busy);
                while (entry.Outcomes.Count > this.sampleCount)
                {
                    entry.Outcomes.Dequeue();
                }
                int failed = 0;
                foreach (bool outcome in entry.Outcomes)
                {
                    if (outcome)
                    {
                        failed++;
                    }
                }
                bool nowBusy = failed >= this.busyRatio * this.sampleCount;
                if (nowBusy && !entry.Busy)
                {
                    entry.BusySince = DateTime.Now;
                }
                rejected = entry.Busy && !nowBusy;
                entry.Busy = nowBusy;
            }
            if (rejected && this.GuessRejected != null)
            {
                this.GuessRejected(userID);
            }
        }
    }
}
