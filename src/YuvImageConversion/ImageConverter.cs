using System;
using System.Runtime.CompilerServices;
using SOLTADEX.Engine.DShow.Core;

namespace YuvImageConversion
{
    /// <summary>
    /// Shared converter from capture-frame layouts to 24-bit pixels. Every YUV converter writes
    /// three bytes per pixel at the positions set by BlueIndex, GreenIndex and RedIndex. Pixel n
    /// starts at byte n*3.
    /// </summary>
    internal static class ImageConverter
    {
        private static int BlueIndex;
        private static int GreenIndex;
        private static int RedIndex;

        /// <summary>
        /// Sets blue at byte 0 and red at byte 2 of each pixel, so YUV output is stored B,G,R.
        /// FlipImage and the RGB32 path copy bytes as they are and ignore these indices.
        /// </summary>
        static ImageConverter()
        {
            BlueIndex = 0;
            GreenIndex = 1;
            RedIndex = 2;
        }

        /// <summary>
        /// With neither flag set, the same array instance is returned, not a copy. Otherwise a new
        /// array of the input's length is filled, but only the first width*height*3 bytes are
        /// written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] FlipImage(object data, int width, int height, bool topDown, bool rightLeft)
        {
            if (!topDown && !rightLeft)
            {
                return (byte[])data;
            }

            byte[] source = (byte[])data;
            byte[] temp = new byte[((Array)data).Length];
            for (int hAlt = 0; hAlt < height; hAlt++)
            {
                for (int wAlt = 0; wAlt < width; wAlt++)
                {
                    int target;
                    int origin;
                    // Both flags turn the image by 180 degrees. Row r goes to row height-1-r, and
                    // each pixel is mirrored within its row.
                    if (topDown && rightLeft)
                    {
                        target = (height - 1 - hAlt) * width * 3 + wAlt * 3;
                        origin = hAlt * width * 3 + (width - wAlt - 1) * 3;
                    }
                    else if (topDown)
                    {
                        target = (height - 1 - hAlt) * width * 3 + wAlt * 3;
                        origin = hAlt * width * 3 + wAlt * 3;
                    }
                    else
                    {
                        target = hAlt * width * 3 + wAlt * 3;
                        origin = hAlt * width * 3 + (width - wAlt - 1) * 3;
                    }

                    // Moves all three bytes of a pixel together, so channel order is kept whatever
                    // it is.
                    temp[target + 0] = source[origin + 0];
                    temp[target + 1] = source[origin + 1];
                    temp[target + 2] = source[origin + 2];
                }
            }

            return temp;
        }

        /// <summary>
        /// The value passed as stride is used as the pixel width by every converter. RGB24 and
        /// unrecognised subtypes return the input buffer itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ConvertFrame(Guid subType, object buffer, int stride, int height)
        {
            // Matching is by exact Guid equality, and the first match wins.
            if (IsSubType(subType, MediaSubType.RGB24))
            {
                return (byte[])buffer;
            }

            if (IsSubType(subType, MediaSubType.RGB32))
            {
                return (byte[])ConvertRgb32(buffer, stride, height);
            }

            if (IsSubType(subType, MediaSubType.YUY2))
            {
                return (byte[])ConvertUyvy(buffer, stride, height);
            }

            if (IsSubType(subType, MediaSubType.UYVY))
            {
                return (byte[])ConvertYuy2(buffer, stride, height);
            }

            if (IsSubType(subType, MediaSubType.NV12))
            {
                return (byte[])ConvertNv12(buffer, stride, height);
            }

            if (IsSubType(subType, MediaSubType.YV12))
            {
                return (byte[])ConvertI420(buffer, stride, height);
            }

            if (IsSubType(subType, MediaSubType.I420))
            {
                return (byte[])ConvertYv12(buffer, stride, height);
            }

            if (IsSubType(subType, MediaSubType.YVYU))
            {
                return (byte[])ConvertYvyu(buffer, stride, height);
            }

            return (byte[])buffer;
        }

        /// <summary>
        /// Keeps the first three bytes of every four and drops the fourth. For example, an 8-byte
        /// 2x1 frame becomes 6 bytes. The loop runs over the source length, while the output size
        /// comes from width*height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] ConvertRgb32ToRgb24(object rgb32, int width, int height)
        {
            byte[] source = (byte[])rgb32;
            byte[] rgb24 = new byte[width * height * 3];
            for (int iAlt = 0; iAlt < ((Array)rgb32).Length / 4; iAlt++)
            {
                rgb24[iAlt * 3] = source[iAlt * 4];
                rgb24[iAlt * 3 + 1] = source[iAlt * 4 + 1];
                rgb24[iAlt * 3 + 2] = source[iAlt * 4 + 2];
            }

            return rgb24;
        }

        /// <summary>
        /// Each 4-byte group is Y0 U Y1 V and yields two pixels that share one U and one V. Each
        /// step consumes two pixels, so width is taken to be even.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] ConvertYuyvToRgb(object yuy2, int width, int height)
        {
            byte[] source = (byte[])yuy2;
            int size = width * height;
            byte[] rgb24 = new byte[size * 3];
            int lineBytes = 2 * width;
            for (int hAlt = 0; hAlt < height; hAlt++)
            {
                int lineStart = hAlt * lineBytes;
                for (int xAlt = 0; xAlt < lineBytes; xAlt += 4)
                {
                    int in_y1 = xAlt + lineStart;
                    int in_y2 = in_y1 + 2;
                    int in_u = in_y1 + 1;
                    int in_v = in_y1 + 3;
                    // Two source bytes make one pixel, so halving the byte offset gives the pixel
                    // index. For example, byte offset 8 is pixel 4, which starts at output byte
                    // 12.
                    int rgbpos = (in_y1 >> 1) * 3;

                    RgbPixel y = (RgbPixel)ConvertYuvPixel(source[in_y1], source[in_u], source[in_v]);
                    rgb24[rgbpos + BlueIndex] = (byte)y.Blue;
                    rgb24[rgbpos + GreenIndex] = (byte)y.Green;
                    rgb24[rgbpos + RedIndex] = (byte)y.Red;
                    rgbpos += 3;

                    y = (RgbPixel)ConvertYuvPixel(source[in_y2], source[in_u], source[in_v]);
                    rgb24[rgbpos + BlueIndex] = (byte)y.Blue;
                    rgb24[rgbpos + GreenIndex] = (byte)y.Green;
                    rgb24[rgbpos + RedIndex] = (byte)y.Red;
                }
            }

            // This path turns its output by 180 degrees, both vertically and horizontally.
            return (byte[])FlipImageRaw(rgb24, width, height, true, true);
        }

        /// <summary>
        /// Expects a full Y plane of width*height bytes, followed by interleaved U,V pairs. Each
        /// pair covers a 2x2 block of pixels.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] ConvertNv12ToRgb(object data, int width, int height)
        {
            byte[] source = (byte[])data;
            byte[] rgb24 = new byte[width * height * 3];
            for (int posy = 0; posy < height; posy++)
            {
                for (int posx = 0; posx < width; posx++)
                {
                    int in_y = posy * width + posx;
                    // For a 4x2 frame at pixel (3,1): 8 + (0*2 + 1)*2 = 10, so U is at 10 and V at
                    // 11.
                    int in_u = width * height + (posy / 2 * (width / 2) + posx / 2) * 2;
                    int in_v = in_u + 1;

                    RgbPixel y = (RgbPixel)ConvertYuvPixel(source[in_y], source[in_u], source[in_v]);
                    int rgbpos = in_y * 3;
                    rgb24[rgbpos + BlueIndex] = (byte)y.Blue;
                    rgb24[rgbpos + GreenIndex] = (byte)y.Green;
                    rgb24[rgbpos + RedIndex] = (byte)y.Red;
                }
            }

            // Flipped vertically only.
            return (byte[])FlipImageRaw(rgb24, width, height, true, false);
        }

        /// <summary>
        /// Uses the BT.601 limited-range coefficients. Y=16 with U=V=128 gives black.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static RgbPixel YuvToRgbPixel(byte yy, byte uu, byte vv)
        {
            RgbPixel yuv = new RgbPixel();
            // The int cast truncates toward zero before clamping. So Y=235 with neutral chroma
            // gives 1.164*219 = 254.9, which becomes 254, not 255.
            yuv.Red = (int)(1.164 * (yy - 16) + 1.596 * (vv - 128));
            yuv.Green = (int)(1.164 * (yy - 16) - 0.813 * (vv - 128) - 0.392 * (uu - 128));
            yuv.Blue = (int)(1.164 * (yy - 16) + 2.018 * (uu - 128));

            // Clamping to 0..255 keeps the later byte casts from wrapping. For example, a computed
            // -20 would otherwise become 236.
            yuv.Blue = yuv.Blue < 0 ? 0 : yuv.Blue > 255 ? 255 : yuv.Blue;
            yuv.Green = yuv.Green < 0 ? 0 : yuv.Green > 255 ? 255 : yuv.Green;
            yuv.Red = yuv.Red < 0 ? 0 : yuv.Red > 255 ? 255 : yuv.Red;
            return yuv;
        }

        /// <summary>
        /// Planar layout: the Y plane comes first, then a U plane and a V plane of a quarter size
        /// each. For 4x2, Y is at 0..7, U at 8..9 and V at 10..11.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ConvertYv12ToRgb(object yuv420p, int width, int height)
        {
            byte[] source = (byte[])yuv420p;
            int size = width * height;
            int uOffset = size;
            int vOffset = size / 4 + size;
            byte[] rgb24 = new byte[size * 3];
            for (int hAlt = 0; hAlt < height; hAlt++)
            {
                int in_line = hAlt * width;
                // Two image rows share one chroma row of width/2 bytes.
                int chromaLine = hAlt / 2 * (width / 2);
                int uLine = uOffset + chromaLine;
                int vLine = vOffset + chromaLine;
                for (int wAlt = 0; wAlt < width; wAlt++)
                {
                    int in_y = in_line + wAlt;
                    int in_u = uLine + wAlt / 2;
                    int in_v = vLine + wAlt / 2;
                    int rgbpos = in_y * 3;

                    RgbPixel y = (RgbPixel)ConvertYuvPixel(source[in_y], source[in_u], source[in_v]);
                    rgb24[rgbpos + BlueIndex] = (byte)y.Blue;
                    rgb24[rgbpos + GreenIndex] = (byte)y.Green;
                    rgb24[rgbpos + RedIndex] = (byte)y.Red;
                }
            }

            return rgb24;
        }

        /// <summary>
        /// The chroma regions start at size and size*3/2. Every image row gets its own chroma row
        /// of width/2 bytes, so the buffer must hold at least 2*size bytes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ConvertNv21ToRgb(object yuv420sp, int width, int height)
        {
            byte[] source = (byte[])yuv420sp;
            int size = width * height;
            int uOffset = size;
            int vOffset = size / 2 + size;
            byte[] rgb24 = new byte[size * 3];
            for (int hAlt = 0; hAlt < height; hAlt++)
            {
                int in_line = hAlt * width;
                // Here chromaLine steps with every row and is not halved. For width 4, row 1 reads
                // chroma from offset 2 within each region.
                int chromaLine = hAlt * width / 2;
                int uLine = uOffset + chromaLine;
                int vLine = vOffset + chromaLine;
                for (int xAlt = 0; xAlt < width; xAlt++)
                {
                    int in_y = in_line + xAlt;
                    int in_u = uLine + xAlt / 2;
                    int in_v = vLine + xAlt / 2;
                    int rgbpos = in_y * 3;

                    RgbPixel y = (RgbPixel)ConvertYuvPixel(source[in_y], source[in_u], source[in_v]);
                    rgb24[rgbpos + BlueIndex] = (byte)y.Blue;
                    rgb24[rgbpos + GreenIndex] = (byte)y.Green;
                    rgb24[rgbpos + RedIndex] = (byte)y.Red;
                }
            }

            return rgb24;
        }

        /// <summary>
        /// Same walk as ConvertYv12ToRgb, but V is read from the plane at size and U from the plane
        /// at size*5/4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ConvertI420ToRgb(object nv21, int width, int height)
        {
            byte[] source = (byte[])nv21;
            int size = width * height;
            int vOffset = size;
            int uOffset = size / 4 + size;
            byte[] rgb24 = new byte[size * 3];
            for (int hAlt = 0; hAlt < height; hAlt++)
            {
                int in_line = hAlt * width;
                int chromaLine = hAlt / 2 * (width / 2);
                int vLine = vOffset + chromaLine;
                int uLine = uOffset + chromaLine;
                for (int vAlt = 0; vAlt < width; vAlt++)
                {
                    int in_y = in_line + vAlt;
                    int in_v = vLine + vAlt / 2;
                    int in_u = uLine + vAlt / 2;
                    int rgbpos = in_y * 3;

                    RgbPixel y = (RgbPixel)ConvertYuvPixel(source[in_y], source[in_u], source[in_v]);
                    rgb24[rgbpos + BlueIndex] = (byte)y.Blue;
                    rgb24[rgbpos + GreenIndex] = (byte)y.Green;
                    rgb24[rgbpos + RedIndex] = (byte)y.Red;
                }
            }

            return rgb24;
        }

        /// <summary>
        /// Each 4-byte group is U Y0 V Y1. The pixel index is taken from the group start, which is
        /// in_u here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ConvertYuy2ToRgb(object i420, int width, int height)
        {
            byte[] source = (byte[])i420;
            int size = width * height;
            byte[] rgb24 = new byte[size * 3];
            int lineBytes = 2 * width;
            for (int hAlt = 0; hAlt < height; hAlt++)
            {
                int lineStart = hAlt * lineBytes;
                for (int xAlt = 0; xAlt < lineBytes; xAlt += 4)
                {
                    int in_u = xAlt + lineStart;
                    int in_y1 = in_u + 1;
                    int in_y2 = in_u + 3;
                    int in_v = in_u + 2;
                    int rgbpos = (in_u >> 1) * 3;

                    RgbPixel y = (RgbPixel)ConvertYuvPixel(source[in_y1], source[in_u], source[in_v]);
                    rgb24[rgbpos + BlueIndex] = (byte)y.Blue;
                    rgb24[rgbpos + GreenIndex] = (byte)y.Green;
                    rgb24[rgbpos + RedIndex] = (byte)y.Red;
                    rgbpos += 3;

                    y = (RgbPixel)ConvertYuvPixel(source[in_y2], source[in_u], source[in_v]);
                    rgb24[rgbpos + BlueIndex] = (byte)y.Blue;
                    rgb24[rgbpos + GreenIndex] = (byte)y.Green;
                    rgb24[rgbpos + RedIndex] = (byte)y.Red;
                }
            }

            return rgb24;
        }

        /// <summary>
        /// Chroma starts after the Y plane. Each pair of rows shares one chroma line of width
        /// bytes, with V read at in_x/2*2 and U at the byte after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ConvertPlanarYuvToRgb(object nv12, int width, int height)
        {
            byte[] source = (byte[])nv12;
            int size = width * height;
            int uvOffset = size;
            byte[] rgb24 = new byte[size * 3];
            for (int hAlt = 0; hAlt < height; hAlt++)
            {
                int in_line = hAlt * width;
                int uvLine = uvOffset + hAlt / 2 * width;
                for (int in_x = 0; in_x < width; in_x++)
                {
                    int in_y = in_line + in_x;
                    int in_v = uvLine + in_x / 2 * 2;
                    int in_u = in_v + 1;
                    int rgbpos = in_y * 3;

                    RgbPixel y = (RgbPixel)ConvertYuvPixel(source[in_y], source[in_u], source[in_v]);
                    rgb24[rgbpos + BlueIndex] = (byte)y.Blue;
                    rgb24[rgbpos + GreenIndex] = (byte)y.Green;
                    rgb24[rgbpos + RedIndex] = (byte)y.Red;
                }
            }

            return rgb24;
        }

        /// <summary>
        /// Each image row has its own chroma line of width bytes after the Y plane, so the buffer
        /// needs 2*size bytes. U is read at xAlt/2*2 and V at the byte after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ConvertSemiPlanarYuvToRgb(object yv12, int width, int height)
        {
            byte[] source = (byte[])yv12;
            int size = width * height;
            byte[] rgb24 = new byte[size * 3];
            for (int hAlt = 0; hAlt < height; hAlt++)
            {
                int in_line = hAlt * width;
                int uvLine = size + hAlt * width;
                for (int xAlt = 0; xAlt < width; xAlt++)
                {
                    int in_y = in_line + xAlt;
                    int in_u = uvLine + xAlt / 2 * 2;
                    int in_v = in_u + 1;
                    int rgbpos = in_y * 3;

                    RgbPixel y = (RgbPixel)ConvertYuvPixel(source[in_y], source[in_u], source[in_v]);
                    rgb24[rgbpos + BlueIndex] = (byte)y.Blue;
                    rgb24[rgbpos + GreenIndex] = (byte)y.Green;
                    rgb24[rgbpos + RedIndex] = (byte)y.Red;
                }
            }

            return rgb24;
        }

        /// <summary>
        /// Same offsets as ConvertSemiPlanarYuvToRgb, but the first byte is read as V and the next
        /// as U.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ConvertPackedYuv420ToRgb(object yv12, int width, int height)
        {
            byte[] source = (byte[])yv12;
            int size = width * height;
            byte[] rgb24 = new byte[size * 3];
            for (int hAlt = 0; hAlt < height; hAlt++)
            {
                int in_line = hAlt * width;
                int uvLine = size + hAlt * width;
                for (int xAlt = 0; xAlt < width; xAlt++)
                {
                    int in_y = in_line + xAlt;
                    int in_v = uvLine + xAlt / 2 * 2;
                    int in_u = in_v + 1;
                    int rgbpos = in_y * 3;

                    RgbPixel y = (RgbPixel)ConvertYuvPixel(source[in_y], source[in_u], source[in_v]);
                    rgb24[rgbpos + BlueIndex] = (byte)y.Blue;
                    rgb24[rgbpos + GreenIndex] = (byte)y.Green;
                    rgb24[rgbpos + RedIndex] = (byte)y.Red;
                }
            }

            return rgb24;
        }

        /// <summary>
        /// Each 4-byte group is Y0 V Y1 U. The output is not flipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ConvertYvyuToRgb(object unity, int width, int height)
        {
            byte[] source = (byte[])unity;
            int size = width * height;
            byte[] rgb24 = new byte[size * 3];
            int lineBytes = 2 * width;
            for (int kAlt = 0; kAlt < height; kAlt++)
            {
                int lineStart = kAlt * lineBytes;
                for (int itAlt = 0; itAlt < lineBytes; itAlt += 4)
                {
                    int in_y1 = itAlt + lineStart;
                    int in_v = in_y1 + 1;
                    int in_y2 = in_y1 + 2;
                    int in_u = in_y1 + 3;
                    int rgbpos = (in_y1 >> 1) * 3;

                    RgbPixel y = (RgbPixel)ConvertYuvPixel(source[in_y1], source[in_u], source[in_v]);
                    rgb24[rgbpos + BlueIndex] = (byte)y.Blue;
                    rgb24[rgbpos + GreenIndex] = (byte)y.Green;
                    rgb24[rgbpos + RedIndex] = (byte)y.Red;
                    rgbpos += 3;

                    y = (RgbPixel)ConvertYuvPixel(source[in_y2], source[in_u], source[in_v]);
                    rgb24[rgbpos + BlueIndex] = (byte)y.Blue;
                    rgb24[rgbpos + GreenIndex] = (byte)y.Green;
                    rgb24[rgbpos + RedIndex] = (byte)y.Red;
                }
            }

            return rgb24;
        }

        /// <summary>
        /// Each 4-byte group is V Y0 U Y1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ConvertPackedYuvToRgb(object unity, int width, int height)
        {
            byte[] source = (byte[])unity;
            int size = width * height;
            byte[] rgb24 = new byte[size * 3];
            int lineBytes = 2 * width;
            for (int hAlt = 0; hAlt < height; hAlt++)
            {
                int lineStart = hAlt * lineBytes;
                for (int itAlt = 0; itAlt < lineBytes; itAlt += 4)
                {
                    int in_v = itAlt + lineStart;
                    int in_y1 = in_v + 1;
                    int in_u = in_v + 2;
                    int in_y2 = in_v + 3;
                    int rgbpos = (in_v >> 1) * 3;

                    RgbPixel y = (RgbPixel)ConvertYuvPixel(source[in_y1], source[in_u], source[in_v]);
                    rgb24[rgbpos + BlueIndex] = (byte)y.Blue;
                    rgb24[rgbpos + GreenIndex] = (byte)y.Green;
                    rgb24[rgbpos + RedIndex] = (byte)y.Red;
                    rgbpos += 3;

                    y = (RgbPixel)ConvertYuvPixel(source[in_y2], source[in_u], source[in_v]);
                    rgb24[rgbpos + BlueIndex] = (byte)y.Blue;
                    rgb24[rgbpos + GreenIndex] = (byte)y.Green;
                    rgb24[rgbpos + RedIndex] = (byte)y.Red;
                }
            }

            return rgb24;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsSubType(Guid subType, Guid expected)
        {
            return subType == expected;
        }

        /// <summary>
        /// These wrappers return object, and ConvertFrame casts the result back to byte[].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertRgb32(object data, int width, int height)
        {
            return ConvertRgb32ToRgb24(data, width, height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertUyvy(object data, int width, int height)
        {
            return ConvertYuyvToRgb(data, width, height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertYuy2(object data, int width, int height)
        {
            return ConvertYuy2ToRgb(data, width, height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertNv12(object data, int width, int height)
        {
            return ConvertNv12ToRgb(data, width, height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertI420(object data, int width, int height)
        {
            return ConvertI420ToRgb(data, width, height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertYv12(object data, int width, int height)
        {
            return ConvertYv12ToRgb(data, width, height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertYvyu(object data, int width, int height)
        {
            return ConvertYvyuToRgb(data, width, height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertYuvPixel(byte yy, byte uu, byte vv)
        {
            return YuvToRgbPixel(yy, uu, vv);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FlipImageRaw(object data, int width, int height, bool topDown, bool rightLeft)
        {
            return FlipImage(data, width, height, topDown, rightLeft);
        }

        /// <summary>
        /// The fields are int so the unclamped results of the colour math fit before they are
        /// limited to 0..255.
        /// </summary>
        internal class RgbPixel
        {
            public int Blue;
            public int Green;
            public int Red;
        }
    }
}
