using System;
using System.Runtime.CompilerServices;

namespace Packets6
{
    partial class Packet
    {
        partial void ConstructBase(Packet x);
        DateTime createdTime;
        ulong id;
        object payload;
        DateTime timestamp;
        int count;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Packet(byte[] payload, ulong id)
        {
            InitializePacketCore();
            createdTime = DateTime.Now;
            this.id = 0UL;
            timestamp = DateTime.Now;
            count = 0;
            ConstructBase(this);
            this.payload = payload;
            this.id = id;
        }
        
        public ulong Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return id;
            }
        }
        
        public byte[] Payload
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (byte[])payload;
            }
        }
        
        public DateTime Timestamp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return timestamp;
            }
        }
        
        public int Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return count;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void IncrementCount()
        {
            count++;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Packet()
        {
            InitializePacketCore();
            RunPacketInit();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializePacketCore()
        {
            Bootstrap5.StartupHelper.Run2();
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunPacketInit()
        {
            ResourceLoader.AssemblyLoader.Initialize();
        }
    }
}
