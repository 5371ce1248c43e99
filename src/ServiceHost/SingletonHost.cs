using System;
using ESBasic.Loggers;
using EchoCancellation;
using SOLTADEX.Engine;

namespace ServiceHost
{
    /// <summary>
    /// Holds the process's one audio device session (capture and playback). The device runs while
    /// at least one user (the local microphone with guests, or a connector listening to a remote
    /// microphone) has made it active.
    /// </summary>
    internal class SingletonHost : IDisposable
    {
        private static readonly object locker = new object();
        private static SingletonHost current;
        private EchoCancelledAudio store;
        private int activeCount;

        private SingletonHost(EchoCancelledAudio store)
        {
            this.store = store;
        }

        public static SingletonHost GetOrCreate(int microphoneIndex, int speakerIndex, IAgileLogger logger, AdvancedOptions options)
        {
            lock (locker)
            {
                if (current == null)
                {
                    current = new SingletonHost(new EchoCancelledAudio(microphoneIndex, speakerIndex, logger, options));
                }
                return current;
            }
        }

        public static SingletonHost CurrentInstance()
        {
            return current;
        }

        public EchoCancelledAudio GetStore()
        {
            return this.store;
        }

        public void SetActive(bool active)
        {
            lock (locker)
            {
                if (active)
                {
                    // The first user starts the device; a failed start leaves the count unchanged.
                    if (this.activeCount == 0)
                    {
                        this.store.StartCapture();
                    }
                    this.activeCount++;
                    return;
                }
                if (this.activeCount == 0)
                {
                    return;
                }
                this.activeCount--;
                if (this.activeCount == 0)
                {
                    this.store.StopInBackground();
                }
            }
        }

        public void Dispose()
        {
            lock (locker)
            {
                this.store.Dispose();
                this.activeCount = 0;
                if (current == this)
                {
                    current = null;
                }
            }
        }
    }
}
