using System;
using System.Text;
using System.Runtime.CompilerServices;

namespace App.Telemetry
{
    internal class TelemetryRecord : StreamEncoder.IStreamEncodable
    {
        private DateTime capturedAt;

        private ulong counterA;

        private ulong counterB;

        private uint flags;

        private int level;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TelemetryRecord()
        {
            EnsureInitialized();
            capturedAt = ReadClock();
            counterA = 0uL;
            counterB = 0uL;
            flags = 0u;
            level = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TelemetryRecord(DateTime capturedAt, ulong counterA, ulong counterB, uint flags, int level)
        {
            EnsureInitialized();
            this.capturedAt = ReadClock();
            this.counterA = 0uL;
            this.counterB = 0uL;
            this.flags = 0u;
            this.level = 0;
            // These assignments replace the defaults set just above, so the record holds exactly
            // the given values.
            this.capturedAt = capturedAt;
            this.counterA = counterA;
            this.counterB = counterB;
            this.flags = flags;
            this.level = level;
        }

        public int BodyTotalLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Must stay equal to the byte layout written by ToStream and read by FromStream.
                return 32;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DateTime CapturedAt()
        {
            return capturedAt;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ulong CounterA()
        {
            return counterA;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ulong CounterB()
        {
            return counterB;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint Flags()
        {
            return flags;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Level()
        {
            return level;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ToStream(byte[] buffer, int offset)
        {
            // The time is stored as milliseconds since the reference date parsed from the string
            // table, and FromStream parses the same entry, so both sides must read the same string
            // under the same culture. A capture 1.5 s after that date writes 1500.0. An earlier
            // capture writes a negative value.
            TimeSpan timeSpan = ComputeElapsed(capturedAt, ParseTimestamp(Resources3.StringTable.GetString(201934)));
            double totalMilliseconds = timeSpan.TotalMilliseconds;
            byte[] bytes = (byte[])DoubleToBytes(totalMilliseconds);
            byte[] bytes2 = (byte[])UInt64ToBytes(counterA);
            // Layout: bytes 0–7 hold the time, 8–15 counterA, 16–23 counterB, 24–27 flags and
            // 28–31 level. 8+8+8+4+4 makes the 32 of BodyTotalLength. The buffer needs 32 bytes
            // free from offset, or BlockCopy throws.
            CopyBytes(bytes, 0, buffer, offset, 8);
            CopyBytes(bytes2, 0, buffer, offset + 8, 8);
            byte[] bytes3 = (byte[])UInt64ToBytes(counterB);
            CopyBytes(bytes3, 0, buffer, offset + 16, 8);
            byte[] bytes4 = (byte[])UInt32ToBytes(flags);
            byte[] bytes5 = (byte[])Int32ToBytes(level);
            CopyBytes(bytes4, 0, buffer, offset + 24, 4);
            CopyBytes(bytes5, 0, buffer, offset + 28, 4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TelemetryRecord FromStream(object buffer, int offset, int length)
        {
            // Reads the same positions ToStream writes. The buffer must be a byte[] with 32 bytes
            // from offset, or BitConverter throws. Byte order is the machine's on both sides,
            // through BitConverter.
            double num = BytesToDouble(buffer, offset);
            DateTime baseTime = ParseTimestamp(Resources3.StringTable.GetString(201934));
            // On .NET Framework, AddMilliseconds rounds to whole milliseconds, so any
            // sub-millisecond part of the written time is lost on the way back.
            DateTime time = baseTime.AddMilliseconds(num);
            ulong valueA = BytesToUInt64(buffer, offset + 8);
            ulong valueB = BytesToUInt64(buffer, offset + 16);
            uint num2 = BytesToUInt32(buffer, offset + 24);
            int num3 = BytesToInt32(buffer, offset + 28);
            return new TelemetryRecord(time, valueA, valueB, num2, num3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TelemetryRecord()
        {
            // This runs before any constructor body, and each constructor calls EnsureInitialized
            // again.
            EnsureInitialized();
            InitializeHelpers();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnsureInitialized()
        {
            Bootstrap5.StartupHelper.Run2();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime ReadClock()
        {
            return DateTime.Now;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DateTime ParseTimestamp(object value)
        {
            return DateTime.Parse((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static TimeSpan ComputeElapsed(DateTime end, DateTime start)
        {
            return end - start;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object DoubleToBytes(double value)
        {
            return BitConverter.GetBytes(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyBytes(object source, int sourceOffset, object destination, int destinationOffset, int count)
        {
            Buffer.BlockCopy((Array)source, sourceOffset, (Array)destination, destinationOffset, count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UInt64ToBytes(ulong value)
        {
            return BitConverter.GetBytes(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object UInt32ToBytes(uint value)
        {
            return BitConverter.GetBytes(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Int32ToBytes(int value)
        {
            return BitConverter.GetBytes(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double BytesToDouble(object buffer, int offset)
        {
            return BitConverter.ToDouble((byte[])buffer, offset);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ulong BytesToUInt64(object buffer, int offset)
        {
            return BitConverter.ToUInt64((byte[])buffer, offset);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint BytesToUInt32(object buffer, int offset)
        {
            return BitConverter.ToUInt32((byte[])buffer, offset);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int BytesToInt32(object buffer, int offset)
        {
            return BitConverter.ToInt32((byte[])buffer, offset);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeHelpers()
        {
            ResourceLoader.AssemblyLoader.Initialize();
        }
    }
}
