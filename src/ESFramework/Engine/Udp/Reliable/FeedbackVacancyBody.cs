using System;

namespace ESFramework.Engine.Udp.Reliable
{
    // Own engine type, written from its callers: a receiver's report of which reliable UDP
    // packets it holds (the ID range) and which ones inside it are still missing.
    public class FeedbackVacancyBody
    {
        public FeedbackVacancyBody()
        {
            this.VacancyIDArray = new ulong[0];
        }

        public ulong MinIDInReceivedCache { get; set; }
        public ulong MaxIDInReceivedCache { get; set; }
        public ulong[] VacancyIDArray { get; set; }

        /// <summary>
        /// 8 + 8 + 4 bytes of header, then 8 bytes per missing ID.
        /// </summary>
        public int BodyTotalLength
        {
            get { return 20 + 8 * this.VacancyIDArray.Length; }
        }

        public void ToStream(byte[] buffer, int offset)
        {
            Buffer.BlockCopy(BitConverter.GetBytes(this.MinIDInReceivedCache), 0, buffer, offset, 8);
            Buffer.BlockCopy(BitConverter.GetBytes(this.MaxIDInReceivedCache), 0, buffer, offset + 8, 8);
            Buffer.BlockCopy(BitConverter.GetBytes(this.VacancyIDArray.Length), 0, buffer, offset + 16, 4);
            for (int i = 0; i < this.VacancyIDArray.Length; i++)
            {
                Buffer.BlockCopy(BitConverter.GetBytes(this.VacancyIDArray[i]), 0, buffer, offset + 20 + 8 * i, 8);
            }
        }

        public static FeedbackVacancyBody Parse(byte[] buffer, int offset, int length)
        {
            if (length < 20)
            {
                throw new ArgumentException("The feedback body is too short.");
            }
            FeedbackVacancyBody body = new FeedbackVacancyBody();
            body.MinIDInReceivedCache = BitConverter.ToUInt64(buffer, offset);
            body.MaxIDInReceivedCache = BitConverter.ToUInt64(buffer, offset + 8);
            int count = BitConverter.ToInt32(buffer, offset + 16);
            if (count < 0 || 20 + 8 * count > length)
            {
                throw new ArgumentException("The feedback body is corrupt.");
            }
            ulong[] ids = new ulong[count];
            for (int i = 0; i < count; i++)
            {
                ids[i] = BitConverter.ToUInt64(buffer, offset + 20 + 8 * i);
            }
            body.VacancyIDArray = ids;
            return body;
        }
    }
}
