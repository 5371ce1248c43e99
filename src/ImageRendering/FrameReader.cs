using System;
using System.IO;
using System.IO.Compression;
using App.Sizing;
using CaptureMode;
using ESBasic;

namespace ImageRendering
{
    /// <summary>
    /// Video frame codec for frames of the given bitmap layout: ReadFrameAt encodes one raw frame,
    /// ReadFrame decodes one encoded frame back to raw bits. The coding is a lossless deflate of the
    /// raw frame (the native video codec is not available). The index kept by GetLastIndex and
    /// SetLastIndex is the encode quality the callers set.
    /// </summary>
    internal class FrameReader : IDisposable
    {
        private readonly BitmapInfoHeader header;
        private int quality;
        private bool disposed;

        public FrameReader(BitmapInfoHeader header, int frameRate, AudioBufferSource source, int quality, int option)
        {
            // The frame rate, the source kind and the option do not change this coding.
            this.header = header;
            this.quality = quality;
        }

        public int GetLastIndex()
        {
            return this.quality;
        }

        public void SetLastIndex(int value)
        {
            this.quality = value;
        }

        /// <summary>
        /// Encodes one raw frame; null after Dispose or for an empty frame.
        /// </summary>
        public object ReadFrameAt(byte[] data, int index, bool keyFrame)
        {
            if (this.disposed || data == null || data.Length == 0)
            {
                return null;
            }
            using (MemoryStream output = new MemoryStream())
            {
                using (DeflateStream deflate = new DeflateStream(output, CompressionMode.Compress, true))
                {
                    deflate.Write(data, 0, data.Length);
                }
                return output.ToArray();
            }
        }

        /// <summary>
        /// Decodes one encoded frame into the raw bits of the bitmap layout; null after Dispose or
        /// when the data does not decode.
        /// </summary>
        public object ReadFrame(DataBuffer buffer)
        {
            if (this.disposed || buffer == null || buffer.Length == 0)
            {
                return null;
            }
            byte[] frame = new byte[this.header.ImageSize];
            try
            {
                using (MemoryStream input = new MemoryStream(buffer.Data, buffer.Offset, buffer.Length))
                using (DeflateStream inflate = new DeflateStream(input, CompressionMode.Decompress))
                {
                    int read = 0;
                    int count;
                    while (read < frame.Length && (count = inflate.Read(frame, read, frame.Length - read)) > 0)
                    {
                        read += count;
                    }
                }
            }
            catch (InvalidDataException)
            {
                return null;
            }
            return frame;
        }

        public void Dispose()
        {
            this.disposed = true;
        }
    }
}
