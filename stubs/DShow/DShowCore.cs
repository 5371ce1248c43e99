// Stands in for the DirectShow interop declarations (SOLTADEX.Engine.DShow.Core): plain managed
// interfaces with the members the capture code calls, the media-type and capability buffers it
// passes, and the DirectShow GUIDs it names. No DirectShow is reached here: the device list finds
// no camera, so the capture graph is never built.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace SOLTADEX.Engine.DShow.Core
{
    [Guid("56A86895-0AD4-11CE-B03A-0020AF0BA770")]
    public interface IBaseFilter
    {
    }

    public interface IFilterGraph
    {
        int AddFilter(IBaseFilter filter, string name);
    }

    public interface IGraphBuilder : IFilterGraph
    {
    }

    public interface IFilterGraph2 : IGraphBuilder
    {
    }

    public interface ICaptureGraphBuilder2
    {
        int SetFiltergraph(IGraphBuilder graph);
        int FindInterface(Guid category, Guid type, IBaseFilter filter, Guid riid, out object found);
        int RenderStream(Guid category, Guid type, object source, IBaseFilter compressor, IBaseFilter renderer);
    }

    public interface IMediaControl
    {
        int Run();
        int StopWhenReady();
    }

    [Guid("C6E13340-30AC-11D0-A18C-00A0C9118956")]
    public interface IAMStreamConfig
    {
        int SetFormat(MediaTypeHandle mediaType);
        int GetNumberOfCapabilities(out int count, out int size);
        int GetStreamCaps(int index, out MediaTypeHandle mediaType, StreamCapsBuffer caps);
    }

    public interface ISampleGrabberCB
    {
        int SampleCB(double sampleTime, IntPtr sample);
        int BufferCB(double sampleTime, IntPtr buffer, int bufferLength);
    }

    public interface ISampleGrabber
    {
        int SetOneShot(bool oneShot);
        int SetMediaType(MediaTypeHandle mediaType);
        int GetConnectedMediaType(MediaTypeHandle mediaType);
        int SetBufferSamples(bool bufferThem);
        int SetCallback(ISampleGrabberCB callback, int whichMethodToCallback);
    }

    public interface ICreateDevEnum
    {
        int CreateClassEnumerator(ref Guid category, out IEnumMoniker enumerator, int flags);
    }

    [Guid("55272A00-42CB-11CE-8135-00AA004BB851")]
    public interface IPropertyBag
    {
        int Read(string propertyName, ref object value, IntPtr errorLog);
    }

    // A media type: major type, subtype and a format block in unmanaged memory owned by this object.
    public class MediaTypeHandle : IDisposable
    {
        public Guid majorType;
        public Guid subType;
        public IntPtr formatPtr;

        public void Dispose()
        {
            if (formatPtr != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(formatPtr);
                formatPtr = IntPtr.Zero;
            }
        }
    }

    // One video capability: frame size and shortest frame interval (100 ns units).
    [StructLayout(LayoutKind.Sequential)]
    public class StreamCapsBuffer
    {
        public Size InputSize;
        public long MinFrameInterval;
    }

    public static class MediaTypes
    {
        public static readonly Guid Video = new Guid("73646976-0000-0010-8000-00AA00389B71");
    }

    public static class MediaSubType
    {
        public static readonly Guid RGB24 = new Guid("E436EB7D-524F-11CE-9F53-0020AF0BA770");
        public static readonly Guid RGB32 = new Guid("E436EB7E-524F-11CE-9F53-0020AF0BA770");
        public static readonly Guid YUY2 = new Guid("32595559-0000-0010-8000-00AA00389B71");
        public static readonly Guid UYVY = new Guid("59565955-0000-0010-8000-00AA00389B71");
        public static readonly Guid NV12 = new Guid("3231564E-0000-0010-8000-00AA00389B71");
        public static readonly Guid YV12 = new Guid("32315659-0000-0010-8000-00AA00389B71");
        public static readonly Guid I420 = new Guid("30323449-0000-0010-8000-00AA00389B71");
        public static readonly Guid YVYU = new Guid("55595659-0000-0010-8000-00AA00389B71");
    }

    public static class FilterCategories
    {
        public static readonly Guid VideoInputDevice = FilterCategory.VideoInputDevice;

        public static class FilterCategory
        {
            public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
        }
    }

    public static class PinCategories
    {
        public static readonly Guid Capture = new Guid("FB6C4281-0353-11D1-905F-0000C0CC16BA");
        public static readonly Guid Preview = new Guid("FB6C4282-0353-11D1-905F-0000C0CC16BA");
    }

    public static class ClassIds
    {
        public static readonly Guid CaptureGraphBuilder2 = new Guid("BF87B6E1-8C27-11D0-B3F0-00AA003761C5");
        public static readonly Guid FilterGraph = new Guid("E436EBB3-524F-11CE-9F53-0020AF0BA770");
        public static readonly Guid SampleGrabber = new Guid("C1F400A0-3F08-11D3-9F0B-006008039E37");
    }
}
