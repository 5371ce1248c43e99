using System;
using CaptureMode;

namespace SpeexInterop
{
    // Set-up, the per-frame work and release of the speech codec: raw microphone audio is encoded,
    // compressed frames are decoded (one 20 ms frame of 16-bit mono samples per call).
    internal partial class SpeexCodec
    {
        public SpeexCodec(int sampleRate, int compression, AudioBufferSource source)
        {
            this.sampleRate = sampleRate;
            this.audioBufferSource = source;
            this.frameSize = sampleRate / 50;
            if (source == AudioBufferSource.Microphone)
            {
                this.encoderHandle = SpeexEncoderInitialize(compression, sampleRate, 1, false, false);
            }
            else
            {
                this.decoderHandle = SpeexDecoderInitialize(sampleRate);
            }
        }

        public byte[] Transform(byte[] data)
        {
            if (this.isDisposed || data == null || data.Length == 0)
            {
                return null;
            }
            if (this.audioBufferSource == AudioBufferSource.Microphone)
            {
                byte[] encoded = new byte[data.Length];
                int length = SpeexEncode(this.encoderHandle, this.ConvertToShortArray(data), encoded);
                if (length <= 0)
                {
                    return null;
                }
                byte[] result = new byte[length];
                Buffer.BlockCopy(encoded, 0, result, 0, length);
                return result;
            }
            short[] samples = new short[this.frameSize];
            SpeexDecode(this.decoderHandle, this.frameSize, data, samples);
            return this.ConvertToByteArray(samples);
        }

        public void Dispose()
        {
            if (this.isDisposed)
            {
                return;
            }
            this.isDisposed = true;
            if (this.encoderHandle != IntPtr.Zero)
            {
                SpeexEncoderDispose(this.encoderHandle);
                this.encoderHandle = IntPtr.Zero;
            }
            if (this.decoderHandle != IntPtr.Zero)
            {
                SpeexDecoderDispose(this.decoderHandle);
                this.decoderHandle = IntPtr.Zero;
            }
        }
    }
}
