using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using TransformBuffers;
using CaptureMode;

namespace SpeexInterop
{
    internal partial class SpeexCodec : IDisposable, ITransformBuffer
    {
        /// <summary>
        /// Native handles come from the Initialize imports, and each pairs with its matching
        /// Dispose import.
        /// </summary>
        private IntPtr encoderHandle;
        private IntPtr decoderHandle;
        private int frameSize;
        private int sampleRate;
        private AudioBufferSource audioBufferSource;
        private bool isDisposed;

        [DllImport("AudioEngineCore.dll")]
        private static extern IntPtr SpeexEncoderInitialize(int compression, int sampleRate, int channel, bool VAD, bool AGC);

        [DllImport("AudioEngineCore.dll")]
        private static extern void SpeexEncoderDispose(IntPtr engineHandler);

        [DllImport("AudioEngineCore.dll")]
        private static extern int SpeexEncode(IntPtr engineHandler, short[] decodeData, byte[] encodeData);

        [DllImport("AudioEngineCore.dll")]
        private static extern IntPtr SpeexDecoderInitialize(int sampleRate);

        [DllImport("AudioEngineCore.dll")]
        private static extern void SpeexDecoderDispose(IntPtr engineHandler);

        [DllImport("AudioEngineCore.dll")]
        private static extern void SpeexDecode(IntPtr engineHandler, int frameSize, byte[] encodeData, short[] decodeData);

        public bool IsDisposed
        {
            get { return this.isDisposed; }
        }

        /// <summary>
        /// 将Byte[]转换为short数组。
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private short[] ConvertToShortArray(byte[] source)
        {
            // Reads two bytes per sample in BitConverter's machine byte order, so 320 bytes give
            // 160 samples. The source length must be even, because an odd last byte has no partner
            // to read.
            short[] out_Short = new short[source.Length / 2];

            for (int i = 0, j = 0; j < source.Length; i++, j = j + 2)
            {
                out_Short[i] = BitConverter.ToInt16(source, j);
            }

            return out_Short;
        }

        /// <summary>
        /// 将short数组转换为byte数组。
        /// </summary>
        /// <param name="sourceSRC"></param>
        /// <returns></returns>
        private byte[] ConvertToByteArray(short[] sourceSRC)
        {
            MemoryStream stream = new MemoryStream();
            try
            {
                for (int i = 0; i < sourceSRC.Length; i++)
                {
                    // This is the inverse of ConvertToShortArray. Each sample becomes two bytes in
                    // machine byte order, so 160 samples give 320 bytes.
                    byte[] t = BitConverter.GetBytes(sourceSRC[i]);
                    stream.Write(t, 0, 2);
                }

                return stream.ToArray();
            }
            finally
            {
                if (stream != null)
                {
                    stream.Dispose();
                }
            }
        }
    }
}
