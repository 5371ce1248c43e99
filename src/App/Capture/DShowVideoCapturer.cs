namespace App.Capture
{
    using global::Devices;
    using Enumeration;
    using ESBasic;
    using ESBasic.Loggers;
    using ESBasic.ObjectManagement.Cache;
    using SOLTADEX.Engine.DShow.Core;
    using SOLTADEX.Engine.Video;
    using SOLTADEX.Tools;
    using StreamFrames;
    using System;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    /// Captures from one DirectShow video input on a dedicated thread and raises each converted
    /// frame through VideoCaptured; the sample grabber calls BufferCB with the raw frame data.
    /// </summary>
    internal class DShowVideoCapturer : IDisposable, IVideoCapturer, ISampleGrabberCB
    {
        private bool detailedLogging = false;
        private bool isRaw = false;
        private IAgileLogger logger;
        private int cameraIndex = 0;
        private Guid mediaSubType = MediaSubType.RGB24;
        private DeviceEntry device;
        private Thread captureThread = null;
        private ManualResetEvent stopEvent = null;
        private CircleCache<byte[]> bufferCache;
        public event CbGeneric<byte[]> VideoCaptured;

        public event CbGeneric<Exception> VideoError;

        public event CbGeneric<Size> VideoSizeChanged;

        private int frameInterval = 250;
        private string deviceName;
        private Size videoSize;
        private int frameRate;
        private DateTime lastFrameTime = DateTime.Now;

        public DShowVideoCapturer(Size size, int camId, int frameRate, IAgileLogger logger, bool isRaw)
        {
            this.isRaw = false;
            this.frameRate = frameRate;
            // Integer milliseconds per frame, e.g. 15 fps gives 1000 / 15 = 66. A frameRate of
            // zero throws DivideByZeroException here.
            this.frameInterval = 1000 / this.frameRate;
            this.cameraIndex = camId;
            this.isRaw = isRaw;
            this.logger = (logger == null) ? new EmptyAgileLogger() : logger;
            this.captureThread = null;
            this.stopEvent = null;
            this.lastFrameTime = DateTime.Now;
            DeviceList deviceList = new DeviceList(FilterCategories.FilterCategory.VideoInputDevice);
            // camId must index the current video input device list; otherwise construction fails
            // before any device is bound.
            if (camId < 0 || camId >= deviceList.Count)
            {
                throw new Exception(string.Format(@"可用的摄像头中不存在编号：{0}", camId));
            }
            if (this.detailedLogging)
            {
                this.logger.LogWithTime(string.Format(@"正在创建视频捕获器，相机编号：[{0}]，尺寸：[{1}X{2}]", this.cameraIndex, size.Width, size.Height));
            }
            this.device = deviceList.GetDevice(camId);
            this.deviceName = (string)this.device.DisplayName;
            this.SetFrameSize(size);
            // The empty handlers are added after SetFrameSize, so the VideoSizeChanged call made
            // during construction still goes through the null check.
            this.VideoCaptured += delegate { };
            this.VideoSizeChanged += delegate { };
            this.VideoError += delegate { };
        }

        /// <summary>
        /// Changing the size stops a running capture, rebuilds the frame buffers and restarts it,
        /// so the graph is always built with buffers matching the new size.
        /// </summary>
        public void SetFrameSize(Size size)
        {
            // In the constructor videoSize is still (0,0), so any non-empty first size always
            // proceeds.
            if (size == this.videoSize)
            {
                return;
            }
            bool isCapturing = this.IsCapturing;
            if (isCapturing)
            {
                this.Stop();
            }
            this.videoSize = size;
            if (this.isRaw)
            {
                this.mediaSubType = Camera.GetFirstMediaSubType(this.cameraIndex);
            }
            else
            {
                this.mediaSubType = Camera.GetOutputMediaSubType(this.cameraIndex);
            }
            // Formats that are not known to be uncompressed are replaced by RGB24.
            if (!Camera.IsKnownUncompressedFormat(this.mediaSubType))
            {
                this.mediaSubType = MediaSubType.RGB24;
            }
            this.bufferCache = new CircleCache<byte[]>();
            // Bytes per frame buffer: 3 per pixel for RGB24 and 6 per pixel otherwise. For 640x480
            // that is 921,600 or 1,843,200 bytes.
            int c = (this.videoSize.Width * this.videoSize.Height) * 6;
            if (this.mediaSubType == MediaSubType.RGB24)
            {
                c = (this.videoSize.Width * this.videoSize.Height) * 3;
            }
            // Four preallocated buffers are placed in the cache for BufferCB to take from, so a
            // frame does not allocate its own buffer.
            for (int i = 0; i < 4; i++)
            {
                this.bufferCache.Add(new byte[c]);
            }
            if (this.VideoSizeChanged != null)
            {
                this.VideoSizeChanged(size);
            }
            if (isCapturing)
            {
                this.Start();
            }
        }

        public bool IsCapturing
        {
            get
            {
                lock (this)
                {
                    // Join(0) returns true once the thread has ended, so a thread that exited
                    // after an error reads as not capturing even before captureThread is cleared.
                    return ((this.captureThread != null) && !this.captureThread.Join(0));
                }
            }
        }

        public string GetDeviceName()
        {
            return this.deviceName;
        }

        public void Start()
        {
            // A device whose Name equals this resource string is never started.
            if (this.device.Name == Resources3.StringTable.GetString(178588))
            {
                return;
            }
            lock (this)
            {
                if (this.captureThread == null)
                {
                    if (string.IsNullOrEmpty(this.deviceName))
                    {
                        throw new ArgumentException("未设置有效的相机名");
                    }
                    this.stopEvent = new ManualResetEvent(false);
                    this.captureThread = new Thread(new ThreadStart(this.CaptureThreadProc));
                    this.captureThread.Name = this.deviceName;
                    this.captureThread.Start();
                }
            }
        }

        public void Stop()
        {
            lock (this)
            {
                if (this.captureThread != null)
                {
                    this.stopEvent.Set();
                    // Blocks until CaptureThreadProc sees stopEvent, stops the graph and releases
                    // its COM objects.
                    this.captureThread.Join();
                    this.captureThread = null;
                }
            }
        }

        public void BeginStop()
        {
            // The capture thread uses this on failure: a synchronous Stop there would Join its own
            // thread and never return.
            new CbGeneric(this.Stop).BeginInvoke(null, null);
        }

        public Size VideoSize
        {
            get
            {
                return this.videoSize;
            }
        }

        public int FrameRate
        {
            get
            {
                return this.frameRate;
            }
        }

        /// <summary>
        /// Builds the capture graph (device -&gt; sample grabber), runs it until stopEvent is set,
        /// then releases every COM object it created. Each failure is reported through VideoError
        /// and ends the thread through BeginStop.
        /// </summary>
        private void CaptureThreadProc()
        {
            ICaptureGraphBuilder2 graphBuilder = null;
            IFilterGraph2 graph = null;
            IBaseFilter capFilter = null;
            IBaseFilter renderFilter = null;
            ISampleGrabber samGrabber = null;
            IMediaControl mediaControl = null;
            object sbCapFilterSinf = null;
            object sbFilterGraphSinf = null;
            object sbSamGrabberSinf = null;
            object sbCaptureSourceSinf = null;

            try
            {
                sbCapFilterSinf = Activator.CreateInstance(Type.GetTypeFromCLSID(ClassIds.CaptureGraphBuilder2));
                graphBuilder = (ICaptureGraphBuilder2)sbCapFilterSinf;

                sbFilterGraphSinf = Activator.CreateInstance(Type.GetTypeFromCLSID(ClassIds.FilterGraph));
                graph = (IFilterGraph2)sbFilterGraphSinf;

                graphBuilder.SetFiltergraph(graph);

                sbCaptureSourceSinf = DeviceEntry.BindDisplayName(this.deviceName);
                capFilter = (IBaseFilter)sbCaptureSourceSinf;

                sbSamGrabberSinf = Activator.CreateInstance(Type.GetTypeFromCLSID(ClassIds.SampleGrabber));

                samGrabber = (ISampleGrabber)sbSamGrabberSinf;

                renderFilter = (IBaseFilter)sbSamGrabberSinf;

                graph.AddFilter(capFilter, "Ds.NET Video Capture Source");
                graph.AddFilter(renderFilter, "Ds.NET Sample Grabber");

                MediaTypeHandle mediaType = new MediaTypeHandle();
                mediaType.majorType = MediaTypes.Video;
                mediaType.subType = this.mediaSubType;
                // The grabber's media type must be set before RenderStream connects the pins, or
                // it would accept whatever format the device offers.
                int hr = samGrabber.SetMediaType(mediaType);
                if (hr != 0)
                {
                    this.VideoError(new Exception("未能设置Sample Grabber的视频格式"));
                    this.BeginStop();
                }
                else
                {
                    if(this.detailedLogging)
                        this.logger.LogWithTime(string.Format("[{0}]格式已设置成功，返回：[{1}]", Camera.GetMediaSubTypeName(this.mediaSubType), hr));

                    samGrabber.SetBufferSamples(false);
                    samGrabber.SetOneShot(false);
                    // The second argument 1 selects BufferCB, so SampleCB is never called.
                    samGrabber.SetCallback(this, 1);

                    Type chkType = typeof(IAMStreamConfig);
                    object chkCap = null;

                    graphBuilder.FindInterface(PinCategories.Capture, MediaTypes.Video, capFilter, chkType.GUID, out chkCap);
                    if (chkCap == null)
                    {
                        this.VideoError(new Exception("摄像头未实现IAMStreamConfig接口"));
                        this.BeginStop();
                    }
                    else
                    {
                        IAMStreamConfig streamConfig = (IAMStreamConfig)chkCap;
                        bool bIsFind = false;
                        StreamFrame vSinf;
                         vSinf= new StreamFrame();

                        int iTotal, iSize;
                        streamConfig.GetNumberOfCapabilities(out iTotal, out iSize);
                        // Takes the first capability whose width and height match videoSize; the
                        // subtype of that capability is not compared.
                        for (int j = 0; j < iTotal; j++)
                        {
                            StreamCapsBuffer devCaps = new StreamCapsBuffer();
                            streamConfig.GetStreamCaps(j, out mediaType, devCaps);
                            
                            vSinf = (StreamFrame)Marshal.PtrToStructure(mediaType.formatPtr, typeof(StreamFrame));
                            if (vSinf.Descriptor.Width == this.videoSize.Width && vSinf.Descriptor.Height == this.videoSize.Height)
                            {
                                bIsFind = true;
                                break;
                            }
                        }
                        if (!bIsFind)
                        {
                            this.VideoError(new Exception("该摄像头不支持指定的视频大小"));
                            this.BeginStop();
                        }
                        else
                        {
                            if (this.detailedLogging)
                                this.logger.LogWithTime(string.Format("获取大小[{0}X{1}]，位数[{2}]", vSinf.Descriptor.Width, vSinf.Descriptor.Height, vSinf.Descriptor.BitCount, vSinf.Timestamp));

                            // Writes the chosen format back into the media type that SetFormat
                            // applies to the capture pin.
                            Marshal.StructureToPtr(vSinf, mediaType.formatPtr, false);
                           
                            hr = streamConfig.SetFormat(mediaType);

                            if (this.detailedLogging)
                               this.logger.LogWithTime(string.Format("已设置摄像头格式[{0}]，返回[{1}]", Camera.GetMediaSubTypeName(mediaType.subType), hr));

                            graphBuilder.RenderStream(PinCategories.Capture, MediaTypes.Video, capFilter, null, renderFilter);

                            hr = samGrabber.GetConnectedMediaType(mediaType);
                            if (this.detailedLogging)
                                this.logger.LogWithTime("视频格式验证结果：" + hr);

                            mediaType.Dispose();

                            mediaControl = (IMediaControl)sbFilterGraphSinf;
                              hr = mediaControl.Run();
                            if (hr < 0)
                            {
                                this.VideoError(new Exception("未能开始摄像头采集过程"));
                                this.BeginStop();
                            }
                            else
                            {
                                // Polls every 100 ms; stop latency is therefore up to about 100 ms
                                // plus graph shutdown.
                                while (!this.stopEvent.WaitOne(0, true))
                                {
                                    Thread.Sleep(100);
                                }

                                mediaControl.StopWhenReady();
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                this.logger.Log(exception, @"视频采集时发生错误...", ErrorLevel.High);
                this.VideoError(exception);
                this.BeginStop();
            }
            finally
            {
                graphBuilder = null;
                graph = null;
                capFilter = null;
                renderFilter = null;
                samGrabber = null;
                mediaControl = null;

                // The typed variables alias the same objects as the sb* fields, so only the sb*
                // references are released.
                if (sbFilterGraphSinf != null)
                {
                    Marshal.ReleaseComObject(sbFilterGraphSinf);
                    sbFilterGraphSinf = null;
                }
                if (sbCaptureSourceSinf != null)
                {
                    Marshal.ReleaseComObject(sbCaptureSourceSinf);
                    sbCaptureSourceSinf = null;
                }
                if (sbSamGrabberSinf != null)
                {
                    Marshal.ReleaseComObject(sbSamGrabberSinf);
                    sbSamGrabberSinf = null;
                }
                if (sbCapFilterSinf != null)
                {
                    Marshal.ReleaseComObject(sbCapFilterSinf);
                    sbCapFilterSinf = null;
                }
            }
        }

        public int SampleCB(double A_0, IntPtr A_1)
        {
            return 0;
        }

        /// <summary>
        /// Called on the DirectShow streaming thread with a pointer to the frame and its byte
        /// length.
        /// </summary>
        public int BufferCB(double A_0, IntPtr A_1, int A_2)
        {
            try
            {
                // Frames arriving after a stop has been requested are dropped.
                if (!this.stopEvent.WaitOne(0, true))
                {
                    TimeSpan span = DateTime.Now - this.lastFrameTime;
                    // Accepts a frame once 90% of the interval has passed, e.g. 66 ms * 0.9 = 59.4
                    // ms, which leaves room for jitter in arrival times.
                    if (span.TotalMilliseconds < (this.frameInterval * 0.9))
                    {
                        return 0;
                    }
                    this.lastFrameTime = DateTime.Now;
                    byte[] buffer = this.bufferCache.Get();
                    // A frame longer than the buffer makes Copy throw; the catch below logs it and
                    // the frame is lost.
                    Marshal.Copy(A_1, buffer, 0, A_2);
                    byte[] data = YuvImageConversion.ImageConverter.ConvertFrame(this.mediaSubType, buffer, this.videoSize.Width, this.videoSize.Height);
                    if (this.VideoCaptured != null)
                    {
                        this.VideoCaptured(data);
                    }
                }
            }
            catch (Exception exception)
            {
                this.logger.Log(exception, @"视频数据预取出错...", ErrorLevel.High);
            }
            // Always returns 0; errors are logged here and never passed back to the graph.
            return 0;
        }

        public void Dispose()
        {
            this.Stop();
        }
    }
}
