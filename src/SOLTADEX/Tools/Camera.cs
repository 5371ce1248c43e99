using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using SOLTADEX.Engine.DShow.Core;
using SOLTADEX.Passive;
using System.Runtime.CompilerServices;
using Camera.Capture;
using Devices;
using Enumeration;
using StreamFrames;

namespace SOLTADEX.Tools {
    /// <summary>
    /// Static helpers over the DirectShow video input category. Every call enumerates the devices
    /// again, so an index is a position in the current enumeration order and can point to another
    /// camera after one is plugged in or removed.
    /// </summary>
    public static class Camera {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetCameraCount() {
            DeviceList devices = new DeviceList(FilterCategories.VideoInputDevice);
            return devices.Count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<CameraInformation> GetCameras() {
            List<CameraInformation> cameras = new List<CameraInformation>();
            DeviceList devices = new DeviceList(FilterCategories.VideoInputDevice);
            int index = 0;
            foreach (DeviceEntry device in devices) {
                // The index follows enumeration order and matches the position this loop was
                // given. Capabilities may be empty for a camera that failed the query.
                List<CameraCapability> capabilities = GetCameraCapability(index);
                cameras.Add(new CameraInformation(index, (string)device.Name, (string)device.DisplayName, capabilities));
                index++;
            }

            return cameras;
        }

        /// <summary>
        /// Returns an empty list when the device has no preview IAMStreamConfig, and a partial or
        /// empty list when any step throws. Callers use Count == 0 as "no usable camera".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<CameraCapability> GetCameraCapability(int cameraDeviceIndex) {
            List<CameraCapability> capabilities = new List<CameraCapability>();
            try {
                DeviceList devices = new DeviceList(FilterCategories.VideoInputDevice);
                DeviceEntry device = devices.GetDevice(cameraDeviceIndex);
                string moniker = (string)device.DisplayName;
                IBaseFilter captureFilter = (IBaseFilter)DeviceEntry.BindDisplayName(moniker);
                // Get Video Properties
                Type captureGraphBuilderType = Type.GetTypeFromCLSID(ClassIds.CaptureGraphBuilder2);
                ICaptureGraphBuilder2 captureGraphBuilder = (ICaptureGraphBuilder2)System.Activator.CreateInstance(captureGraphBuilderType);
                object config = null;
                captureGraphBuilder.FindInterface(PinCategories.Preview, MediaTypes.Video, captureFilter, typeof(IAMStreamConfig).GUID, out config);
                if (config != null) {
                    IAMStreamConfig streamConfig = (IAMStreamConfig)config;
                    CaptureFormat[] scci = CaptureFormat.GetCapabilities(streamConfig);
                    foreach (CaptureFormat t in scci) {
                        capabilities.Add(new CameraCapability(new System.Drawing.Size(t.frameSize.Width, t.frameSize.Height), t.frameInterval, t.subType));
                    }
                }
                return capabilities;
            } catch {
                return capabilities;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<CameraCapability> GetCameraCapabilityFromFactory(int cameraDeviceIndex, object captureFactory)
        {
            // A factory that returns null falls back to the DirectShow query. A non-null factory
            // must be an IVideoCapturerFactory, or the cast throws.
            return captureFactory == null ? GetCameraCapability(cameraDeviceIndex) : ((IVideoCapturerFactory)captureFactory).GetCameraCapability(cameraDeviceIndex) ?? GetCameraCapability(cameraDeviceIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Support(int cameraDeviceIndex, Size videoSize) {
            List<CameraCapability> captureCapabilities = GetCameraCapability(cameraDeviceIndex);
            foreach (CameraCapability c in captureCapabilities) {
                if (c.VideoSize == videoSize) {
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool SupportsVideoSizeFromFactory(int cameraDeviceIndex, Size videoSize, object captureFactory) {
            List<CameraCapability> captureCapabilities = captureFactory == null ?
                GetCameraCapability(cameraDeviceIndex) : (((IVideoCapturerFactory)captureFactory).GetCameraCapability(cameraDeviceIndex)
                    ?? GetCameraCapability(cameraDeviceIndex));
            foreach (CameraCapability c in captureCapabilities) {
                if (c.VideoSize == videoSize) {
                    return true;
                }
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DeviceState GetDeviceState(int cameraDeviceIndex)
        {
            DeviceState v;
            // Negative indexes and indexes at or past the count both give NotExist.
            if (cameraDeviceIndex <= -1 || cameraDeviceIndex >= GetCameraCount()) {
                v = DeviceState.NotExist;
            } else if (GetCameraCapability(cameraDeviceIndex).Count <= 0) {
                v = DeviceState.Invalid;
            } else {
                string moniker = (string)new DeviceList(FilterCategories.VideoInputDevice).GetDevice(cameraDeviceIndex).DisplayName;
                if (moniker != null && moniker != string.Empty) {
                    v = DeviceState.Normal;
                } else {
                    v = DeviceState.Invalid;
                }
            }

            return v;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DeviceState GetCameraState(int cameraDeviceIndex)
        {
            DeviceState v;
            string moniker = null;
            // Checks run from cheapest to most expensive: index range, then the capability query,
            // then the moniker, and only then a live graph run.
            if (cameraDeviceIndex <= -1 || cameraDeviceIndex >= GetCameraCount()) {
                v = DeviceState.NotExist;
            } else if (GetCameraCapability(cameraDeviceIndex).Count <= 0) {
                v = DeviceState.Invalid;
            } else {
                moniker = (string)new DeviceList(FilterCategories.VideoInputDevice).GetDevice(cameraDeviceIndex).DisplayName;
                if (moniker == null || moniker == string.Empty) {
                    v = DeviceState.Invalid;
                } else {
                    ICaptureGraphBuilder2 capGraph = null;
                    IFilterGraph2 graph = null;
                    IBaseFilter cam = null;
                    IBaseFilter grabberFilter = null;
                    ISampleGrabber sampGrabber = null;
                    IMediaControl iMC = null;
                    object capGraphObject = null;
                    object graphObject = null;
                    object camObject = null;
                    object grabberObject = null;

                    try {
                        Type t = Type.GetTypeFromCLSID(ClassIds.CaptureGraphBuilder2);
                        capGraphObject = System.Activator.CreateInstance(t);
                        capGraph = (ICaptureGraphBuilder2)capGraphObject;

                        t = Type.GetTypeFromCLSID(ClassIds.FilterGraph);
                        graphObject = System.Activator.CreateInstance(t);
                        graph = (IFilterGraph2)graphObject;

                        capGraph.SetFiltergraph(graph);

                        camObject = DeviceEntry.BindDisplayName(moniker);
                        cam = (IBaseFilter)camObject;

                        t = Type.GetTypeFromCLSID(ClassIds.SampleGrabber);
                        grabberObject = System.Activator.CreateInstance(t);
                        sampGrabber = (ISampleGrabber)grabberObject;
                        grabberFilter = (IBaseFilter)grabberObject;
                        graph.AddFilter(cam, "Camera");
                        graph.AddFilter(grabberFilter, "Sample Grabber");

                        MediaTypeHandle media = new MediaTypeHandle();
                        media.majorType = MediaTypes.Video;

                        media.subType = GetFirstMediaSubType(cameraDeviceIndex);
                        int hr = sampGrabber.SetMediaType(media);

                        // If the grabber rejects the first capability's subtype, the run test is
                        // skipped and the method still ends at the Normal return below.
                        if (hr == 0) {
                            sampGrabber.SetBufferSamples(false);
                            sampGrabber.SetOneShot(false);
                            object o;
                            capGraph.FindInterface(PinCategories.Preview, MediaTypes.Video, cam, typeof(IAMStreamConfig).GUID, out o);
                            if (o != null) {
                                IAMStreamConfig iCameraConfig = (IAMStreamConfig)o;
                                int iTotalCap, iSizeCap;
                                hr = iCameraConfig.GetNumberOfCapabilities(out iTotalCap, out iSizeCap);

                                if ((hr == 0) && (iTotalCap > 0)) {
                                    StreamCapsBuffer caps = new StreamCapsBuffer();
                                    // Applies capability 0's format to the preview pin, so the
                                    // grabber connects with a known format.
                                    iCameraConfig.GetStreamCaps(0, out media, caps);
                                    StreamFrame frame = (StreamFrame)Marshal.PtrToStructure(media.formatPtr, typeof(StreamFrame));
                                    Marshal.StructureToPtr(frame, media.formatPtr, false);

                                    iCameraConfig.SetFormat(media);

                                    capGraph.RenderStream(PinCategories.Preview, MediaTypes.Video, cam, null, grabberFilter);
                                    sampGrabber.GetConnectedMediaType(media);
                                    media.Dispose();

                                    iMC = (IMediaControl)graphObject;

                                    // Any success HRESULT counts as success here. Only a failure
                                    // code is reported as InUsing.
                                    int hrMC = iMC.Run();
                                    if (hrMC < 0) {
                                        return DeviceState.InUsing;
                                    }

                                    // The graph is only started to prove the device can be opened,
                                    // so it is stopped straight after.
                                    iMC.StopWhenReady();
                                }
                            }
                        }
                    }
                    catch (Exception) {
                        // Any exception while building or running the graph reports the camera as
                        // Invalid rather than throwing to the caller.
                        return DeviceState.Invalid;
                    }
                    finally {
                        // Clearing the interface variables only drops managed references. The COM
                        // objects are released below through the objects they were cast from.
                        capGraph = null;
                        graph = null;
                        cam = null;
                        grabberFilter = null;
                        sampGrabber = null;
                        iMC = null;

                        // The graph is released first so it lets go of the filters added to it
                        // before those filters are released.
                        if (graphObject != null) {
                            Marshal.ReleaseComObject(graphObject);
                            graphObject = null;
                        }

                        if (camObject != null) {
                            Marshal.ReleaseComObject(camObject);
                            camObject = null;
                        }

                        if (grabberObject != null) {
                            Marshal.ReleaseComObject(grabberObject);
                            grabberObject = null;
                        }

                        if (capGraphObject != null) {
                            Marshal.ReleaseComObject(capGraphObject);
                            capGraphObject = null;
                        }
                    }

                    return DeviceState.Normal;
                }
            }

            return v;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Size? MatchCameraVideoSize(int cameraIndex, Size targetSize) {
            int targetSizeSum = targetSize.Width + targetSize.Height;
            return MatchCameraVideoSize(cameraIndex, targetSizeSum);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Size? MatchCameraVideoSize(int cameraIndex, int targetSizeSum) {
            CameraCapability c = MatchVideoSize(cameraIndex, targetSizeSum);
            return c == null ? default(Size?) : c.VideoSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static CameraCapability MatchVideoSize(int cameraIndex, int targetSizeSum) {
            // Sizes are compared by width plus height, not by area or aspect ratio. For a target
            // of 640x480 (sum 1120), with 1280x720 (diff 880), 800x600 (diff 280) and 640x360
            // (diff 120) on offer, 640x360 is chosen. Any size that sums to 1120, such as 800x320,
            // counts as an exact match.
            List<CameraCapability> capabilities = GetCameraCapability(cameraIndex);
            // Null here becomes a null Size? in the public overloads.
            if (capabilities.Count == 0) {
                return null;
            }

            //For single camera capability, always return it.
            if (capabilities.Count == 1) {
                return capabilities[0];
            }

            if (capabilities[0].VideoSize.Width + capabilities[0].VideoSize.Height == targetSizeSum) {
                return capabilities[0];
            }

            CameraCapability item = capabilities[0];
            int minDiff = Math.Abs(capabilities[0].VideoSize.Width + capabilities[0].VideoSize.Height - targetSizeSum);
            for (int j = 1; j < capabilities.Count; j++) {
                Size s = capabilities[j].VideoSize;
                int diff = Math.Abs(s.Width + s.Height - targetSizeSum);
                if (diff == 0) {
                    return capabilities[j];
                }
                // Strict less-than keeps the earlier entry on a tie, so capability order breaks
                // ties.
                if (diff < minDiff) {
                    minDiff = diff;
                    item = capabilities[j];
                }
            }

            return item;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Guid GetFirstMediaSubType(int cameraDeviceIndex)
        {
            Guid v;
            List<CameraCapability> capabilities = GetCameraCapability(cameraDeviceIndex);
            if (capabilities.Count <= 0) {
                v = Guid.Empty;
            } else {
                v = capabilities[0].MediaSubType;
            }

            return v;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsKnownUncompressedFormat(Guid format) {
            return format == MediaSubType.RGB24 || format == MediaSubType.RGB32
                || format == MediaSubType.YUY2 || format == MediaSubType.UYVY
                || format == MediaSubType.NV12 || format == MediaSubType.YV12
                || format == MediaSubType.I420 || format == MediaSubType.YVYU;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetMediaSubTypeName(Guid format)
        {
            string m;
            if (format == Guid.Empty) {
                m = "Unknown";
            } else if (format == MediaSubType.RGB24) {
                m = "RGB24";
            } else if (format == MediaSubType.RGB32) {
                m = "RGB32";
            } else if (format == MediaSubType.YUY2) {
                m = "YUY2";
            } else if (format == MediaSubType.UYVY) {
                m = "UYVY";
            } else if (format == MediaSubType.NV12) {
                m = "NV12";
            } else if (format == MediaSubType.YV12) {
                m = "YV12";
            } else if (format == MediaSubType.YVYU) {
                m = "YVYU";
            } else if (format == MediaSubType.I420) {
                m = "I420";
            } else {
                // Unlisted subtypes are shown as their GUID text rather than a name.
                m = format.ToString();
            }

            return m;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Guid GetOutputMediaSubType(int cameraDeviceIndex)
        {
            Guid v;
            // The first capability's subtype is only used to tell whether the camera reports
            // anything and whether its native format is already uncompressed.
            Guid format = GetFirstMediaSubType(cameraDeviceIndex);
            if (format == Guid.Empty) {
                v = Guid.Empty;
            } else if (SupportOutputFormat(cameraDeviceIndex, MediaSubType.RGB24)) {
                v = MediaSubType.RGB24;
            } else if (SupportOutputFormat(cameraDeviceIndex, MediaSubType.RGB32)) {
                v = MediaSubType.RGB32;
            } else if (IsKnownUncompressedFormat(format)) {
                v = format;
            } else if (SupportOutputFormat(cameraDeviceIndex, MediaSubType.YUY2)) {
                v = MediaSubType.YUY2;
            } else if (SupportOutputFormat(cameraDeviceIndex, MediaSubType.UYVY)) {
                v = MediaSubType.UYVY;
            } else if (SupportOutputFormat(cameraDeviceIndex, MediaSubType.NV12)) {
                v = MediaSubType.NV12;
            } else if (SupportOutputFormat(cameraDeviceIndex, MediaSubType.YV12)) {
                v = MediaSubType.YV12;
            } else if (SupportOutputFormat(cameraDeviceIndex, MediaSubType.I420)) {
                v = MediaSubType.I420;
            } else if (SupportOutputFormat(cameraDeviceIndex, MediaSubType.YVYU)) {
                v = MediaSubType.YVYU;
            } else {
                // Guid.Empty means no listed format connected.
                v = Guid.Empty;
            }

            return v;
        }

        /// <summary>
        /// Returns true only when SetMediaType, SetFormat and GetConnectedMediaType all return
        /// zero. RenderStream's result is not checked, so the connected-type query decides. Any
        /// exception yields false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SupportOutputFormat(int deviceIndex, Guid format)
        {
            bool supported = false;
            try {
                DeviceList devices = new DeviceList(FilterCategories.VideoInputDevice);
                string moniker = (string)devices.GetDevice(deviceIndex).DisplayName;

                Type t = Type.GetTypeFromCLSID(ClassIds.CaptureGraphBuilder2);
                object capGraphObject = Activator.CreateInstance(t);
                ICaptureGraphBuilder2 capGraph = (ICaptureGraphBuilder2)capGraphObject;

                t = Type.GetTypeFromCLSID(ClassIds.FilterGraph);
                object graphObject = Activator.CreateInstance(t);
                IFilterGraph2 graph = (IFilterGraph2)graphObject;
                capGraph.SetFiltergraph(graph);

                object captureObject = DeviceEntry.BindDisplayName(moniker);
                IBaseFilter captureFilter = (IBaseFilter)captureObject;

                t = Type.GetTypeFromCLSID(ClassIds.SampleGrabber);
                object grabberObject = Activator.CreateInstance(t);
                ISampleGrabber sampGrabber = (ISampleGrabber)grabberObject;
                IBaseFilter sampleGrabberFilter = (IBaseFilter)grabberObject;
                graph.AddFilter(captureFilter, "Camera Capture Filter");
                graph.AddFilter(sampleGrabberFilter, "Sample Grabber Filter");

                MediaTypeHandle media = new MediaTypeHandle();

                media.majorType = MediaTypes.Video;
                media.subType = format;
                int hr = sampGrabber.SetMediaType(media);

                if (hr == 0) {
                    sampGrabber.SetBufferSamples(false);
                    sampGrabber.SetOneShot(false);

                    object o;
                    capGraph.FindInterface(PinCategories.Preview, MediaTypes.Video, captureFilter, typeof(IAMStreamConfig).GUID, out o);
                    if (o != null) {
                        IAMStreamConfig iCameraConfig = (IAMStreamConfig)o;
                        int iTotalCap = 0;
                        int iSizeCap = 0;

                        hr = iCameraConfig.GetNumberOfCapabilities(out iTotalCap, out iSizeCap);

                        if ((hr == 0) && (iTotalCap > 0)) {
                            StreamCapsBuffer scc = new StreamCapsBuffer();
                            iCameraConfig.GetStreamCaps(0, out media, scc);
                            StreamFrame frame = (StreamFrame)Marshal.PtrToStructure(media.formatPtr, typeof(StreamFrame));
                            Marshal.StructureToPtr(frame, media.formatPtr, false);

                            hr = iCameraConfig.SetFormat(media);

                            if (hr == 0) {
                                capGraph.RenderStream(PinCategories.Preview, MediaTypes.Video, captureFilter, null, sampleGrabberFilter);
                                hr = sampGrabber.GetConnectedMediaType(media);

                                supported = hr == 0;
                            }
                        }
                    }
                }

                media.Dispose();

                if (graphObject != null) {
                    Marshal.ReleaseComObject(graphObject);
                    graphObject = null;
                }

                if (captureObject != null) {
                    Marshal.ReleaseComObject(captureObject);
                    captureObject = null;
                }

                if (grabberObject != null) {
                    Marshal.ReleaseComObject(grabberObject);
                    grabberObject = null;
                }

                if (capGraphObject != null) {
                    Marshal.ReleaseComObject(capGraphObject);
                    capGraphObject = null;
                }

                return supported;
            }
            catch {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetFirstValidCamera()
        {
            // Indexes are always in range here, so GetDeviceState returns only Invalid or Normal.
            // Returns -1 when no camera qualifies. A busy camera can still be returned because
            // GetDeviceState does not open it.
            int i = GetCameraCount();
            int v = -1;
            int index = 0;
            while (index < i) {
                DeviceState s = GetDeviceState(index);
                if (s != DeviceState.Invalid) {
                    v = index;
                    break;
                }

                index++;
            }

            return v;
        }
    }
}
