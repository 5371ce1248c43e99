namespace App.Rendering
{
    partial class ControlPaintCache : System.IDisposable
    {
        private void OnControlSizeChanged(object a, System.EventArgs b)
        {
            // While auto-fit is on, the content area follows the control size. Explicit content
            // bounds from UpdateBounds turn this off.
            if (autoFit)
            {
                contentBounds = new System.Drawing.Rectangle(0, 0, GetControlWidth(targetControl), GetControlHeight(targetControl));
                UpdateRendererBounds(player, bounds, contentBounds);
            }
            // Redraw the held frame at once, so a resize never shows an empty or stretched area
            // until the next frame arrives.
            if (currentFrame != null)
            {
                BindRenderer(player, targetControl, currentFrame);
            }
        }

        private void OnControlPaint(object a, System.Windows.Forms.PaintEventArgs b)
        {
            // With no frame, paint leaves the control as the framework drew it. Detach relies on
            // this to blank the display.
            if (!(currentFrame == null || targetControl == null))
            {
                RenderFrame(player, GetPaintGraphics(b), currentFrame);
            }
        }

        private object processor;
        private object currentFrame;
        private System.DateTime lastReceivedTime;
        private ObjectQueuing.ObjectQueue<ESBasic.DataBuffer> bufferQueue;
        private object sourceControl;
        private object player;
        private object targetControl;
        private App.Sizing.BitmapInfoHeader bitmapHeader;
        private ESBasic.CbGeneric<System.Drawing.Graphics> painted;
        private System.Drawing.Rectangle bounds;
        private System.Drawing.Rectangle contentBounds;
        private bool autoFit;
        private int generation;
        private bool dirty;
        private object syncLock;
        public void Attach(System.Windows.Forms.Control a)
        {
            // Attaching the same control again would hook Paint and SizeChanged twice, so every
            // repaint would draw twice.
            if (targetControl == (object)a)
            {
                return;
            }
            if (targetControl != null)
            {
                // Unhook from the old control before disposing its renderer, so a late paint on
                // that control cannot reach a disposed player.
                UnhookPaint(targetControl, new System.Windows.Forms.PaintEventHandler(OnControlPaint));
                UnhookSizeChanged(targetControl, new System.EventHandler(OnControlSizeChanged));
                DisposeRenderer(player);
                player = null;
            }
            targetControl = a;
            // Passing null only detaches. The frame is dropped, and no renderer exists until a
            // control is attached again.
            if (targetControl == null)
            {
                currentFrame = null;
                return;
            }
            // Fit the content area to the new control before the renderer is built. For example, a
            // 640x480 control gives content bounds (0,0,640,480).
            if (autoFit)
            {
                contentBounds = new System.Drawing.Rectangle(0, 0, GetControlWidth(targetControl), GetControlHeight(targetControl));
            }
            player = new DrawDibRendering.DrawDibPlayer(bitmapHeader, bounds, contentBounds);
            ((DrawDibRendering.DrawDibPlayer)player).AddRendered(new ESBasic.CbGeneric<System.Drawing.Graphics>(OnRendered));
            // The player must exist before the handlers are hooked, because both handlers pass it
            // to the render calls.
            HookPaint(targetControl, new System.Windows.Forms.PaintEventHandler(OnControlPaint));
            HookSizeChanged(targetControl, new System.EventHandler(OnControlSizeChanged));
        }

        private void OnRendered(System.Drawing.Graphics a)
        {
            if (painted != null)
            {
                painted.Invoke(a);
            }
        }

        public void UpdateBounds(System.Drawing.Rectangle a, System.Nullable<System.Drawing.Rectangle> contentRect)
        {
            bounds = a;
            // Passing a content rectangle turns auto-fit off, and no shown code turns it back on.
            // Passing null keeps the current content bounds. The player is only created by Attach
            // with a non-null control, so that must be done first.
            if (contentRect.HasValue)
            {
                autoFit = false;
                contentBounds = contentRect.Value;
            }
            ((DrawDibRendering.DrawDibPlayer)player).SetRectangles(bounds, contentBounds);
        }

        public System.Drawing.Size GetCanvasSize()
        {
            // This is the source frame size from the bitmap header, not the size of the control.
            System.Drawing.Size a = new System.Drawing.Size(bitmapHeader.Width, bitmapHeader.Height);
            return a;
        }

        public void EnqueueBuffer(ESBasic.DataBuffer a, int b)
        {
            bufferQueue.Enqueue(a, b);
            // Local wall-clock time of the latest enqueue.
            lastReceivedTime = GetTimestamp();
        }

        private void RefreshTarget()
        {
            if (targetControl == null)
            {
                return;
            }
            // On a worker thread, queue this same method to the UI thread and return. The queued
            // call then takes the Refresh branch.
            if (NeedsInvoke(targetControl))
            {
                BeginInvokeOnControl(targetControl, new ESBasic.CbGeneric(RefreshTarget));
                return;
            }
            RefreshControl(targetControl);
        }

        public void Detach()
        {
            // Clear the pending buffers first, so nothing queued can bring back a frame after the
            // reset.
            ReleaseBuffer(bufferQueue);
            currentFrame = null;
            RefreshTarget();
        }

        public System.Drawing.Bitmap GetSnapshot()
        {
            // Returns null when no frame has been received. Otherwise the caller owns the returned
            // bitmap and must dispose it.
            if (currentFrame == null)
            {
                return null;
            }
            System.Drawing.Rectangle g = new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), new System.Drawing.Size(bitmapHeader.Width, bitmapHeader.Height));
            System.Drawing.Bitmap c = new System.Drawing.Bitmap(bitmapHeader.Width, bitmapHeader.Height);
            // This renderer is separate from the one on the control and uses the native frame size
            // for both rectangles. The snapshot is therefore unscaled, whatever size the control
            // has.
            DrawDibRendering.DrawDibPlayer a = new DrawDibRendering.DrawDibPlayer(bitmapHeader, g, g);
            System.Drawing.Graphics b = (System.Drawing.Graphics)CreateGraphics(c);
            try
            {
                RenderFrame(a, b, currentFrame);
                // Listeners draw onto the snapshot too, so anything they paint over the frame
                // appears in the bitmap.
                if (painted != null)
                {
                    painted.Invoke(b);
                }
            }
            finally
            {
                if (b != null)
                {
                    DisposeObject(b);
                }
            }
            DisposeRenderer(a);
            return c;
        }

        public System.Drawing.Rectangle GetBounds()
        {
            return bounds;
        }

        public System.Drawing.Rectangle GetContentBounds()
        {
            return contentBounds;
        }

        public bool HasSourceControl()
        {
            return !(sourceControl == null);
        }

        public bool IsSuspended()
        {
            return autoFit;
        }

        public int GetGeneration()
        {
            return generation;
        }

        public void SetGeneration(int a)
        {
            generation = a;
        }

        public bool IsDirty()
        {
            return dirty;
        }

        public void SetDirty(bool a)
        {
            dirty = a;
        }

        public void AddPaintedHandler(ESBasic.CbGeneric<System.Drawing.Graphics> handler)
        {
            ESBasic.CbGeneric<System.Drawing.Graphics> a = painted;
            ESBasic.CbGeneric<System.Drawing.Graphics> b;
            do
            {
                b = a;
                ESBasic.CbGeneric<System.Drawing.Graphics> c = (ESBasic.CbGeneric<System.Drawing.Graphics>)System.Delegate.Combine(b, handler);
                // Lock-free add: if another thread changed painted between the read and the swap,
                // CompareExchange returns the newer list and the loop retries, so no concurrent
                // subscription is lost.
                a = System.Threading.Interlocked.CompareExchange<ESBasic.CbGeneric<System.Drawing.Graphics>>(ref painted, c, b);
            } while ((object)a != (object)b);
        }

        public void RemovePaintedHandler(ESBasic.CbGeneric<System.Drawing.Graphics> handler)
        {
            ESBasic.CbGeneric<System.Drawing.Graphics> a = painted;
            ESBasic.CbGeneric<System.Drawing.Graphics> b;
            do
            {
                b = a;
                ESBasic.CbGeneric<System.Drawing.Graphics> c = (ESBasic.CbGeneric<System.Drawing.Graphics>)System.Delegate.Remove(b, handler);
                // Same retry loop as AddPaintedHandler. Removing a handler that was never added
                // leaves the list unchanged, and the loop still ends.
                a = System.Threading.Interlocked.CompareExchange<ESBasic.CbGeneric<System.Drawing.Graphics>>(ref painted, c, b);
            } while ((object)a != (object)b);
        }

        internal static int GetControlWidth(object a)
        {
            return ((System.Windows.Forms.Control)a).Width;
        }

        internal static int GetControlHeight(object a)
        {
            return ((System.Windows.Forms.Control)a).Height;
        }

        internal static void UpdateRendererBounds(object a, System.Drawing.Rectangle b, System.Drawing.Rectangle c)
        {
            ((DrawDibRendering.DrawDibPlayer)a).SetRectangles(b, c);
        }

        internal static void BindRenderer(object a, object b, object c)
        {
            ((DrawDibRendering.DrawDibPlayer)a).DrawToControl((System.Windows.Forms.Control)b, (byte[])c);
        }

        internal static object GetPaintGraphics(object a)
        {
            return ((System.Windows.Forms.PaintEventArgs)a).Graphics;
        }

        internal static void RenderFrame(object a, object b, object c)
        {
            ((DrawDibRendering.DrawDibPlayer)a).DrawToGraphics((System.Drawing.Graphics)b, (byte[])c);
        }

        internal static void UnhookPaint(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Paint -= (System.Windows.Forms.PaintEventHandler)b;
        }

        internal static void UnhookSizeChanged(object a, object b)
        {
            ((System.Windows.Forms.Control)a).SizeChanged -= (System.EventHandler)b;
        }

        internal static void DisposeRenderer(object a)
        {
            ((DrawDibRendering.DrawDibPlayer)a).Dispose();
        }

        internal static void HookPaint(object a, object b)
        {
            ((System.Windows.Forms.Control)a).Paint += (System.Windows.Forms.PaintEventHandler)b;
        }

        internal static void HookSizeChanged(object a, object b)
        {
            ((System.Windows.Forms.Control)a).SizeChanged += (System.EventHandler)b;
        }

        internal static System.DateTime GetTimestamp()
        {
            return System.DateTime.Now;
        }

        internal static System.TimeSpan GetElapsed(System.DateTime a, System.DateTime b)
        {
            // Gives a negative span when a is earlier than b.
            return a - b;
        }

        internal static void Pause(int a)
        {
            System.Threading.Thread.Sleep(a);
        }

        internal static bool NeedsInvoke(object a)
        {
            return ((System.Windows.Forms.Control)a).InvokeRequired;
        }

        internal static object BeginInvokeOnControl(object a, object b)
        {
            return ((System.Windows.Forms.Control)a).BeginInvoke((System.Delegate)b);
        }

        internal static void RefreshControl(object a)
        {
            ((System.Windows.Forms.Control)a).Refresh();
        }

        internal static void ReleaseBuffer(object a)
        {
            ((ObjectQueuing.ObjectQueue<ESBasic.DataBuffer>)a).Clear();
        }

        internal static void LockObject(object a)
        {
            System.Threading.Monitor.Enter(a);
        }

        internal static object ProcessBuffer(object a, object b)
        {
            return ((ImageRendering.FrameReader)a).ReadFrame((ESBasic.DataBuffer)b);
        }

        internal static object GetBufferData(object a)
        {
            return ((ESBasic.DataBuffer)a).GetPureData();
        }

        internal static void UnlockObject(object a)
        {
            System.Threading.Monitor.Exit(a);
        }

        internal static object CreateGraphics(object a)
        {
            return System.Drawing.Graphics.FromImage((System.Drawing.Image)a);
        }

        internal static void DisposeObject(object a)
        {
            ((System.IDisposable)a).Dispose();
        }

        internal static void DisposeProcessor(object a)
        {
            ((ImageRendering.FrameReader)a).Dispose();
        }


        private volatile bool disposed;

        /// <summary>
        /// Frames given to EnqueueBuffer are drawn from sourceBounds of the frame into the content
        /// area of the control; decode says the frames arrive encoded and go through the frame
        /// reader first. Without a content rectangle the content area follows the control size.
        /// </summary>
        public ControlPaintCache(System.Windows.Forms.Control control, App.Sizing.BitmapInfoHeader header, bool decode, System.Drawing.Rectangle sourceBounds, System.Nullable<System.Drawing.Rectangle> contentRect)
        {
            syncLock = new object();
            bitmapHeader = header;
            bounds = sourceBounds;
            autoFit = !contentRect.HasValue;
            if (contentRect.HasValue)
            {
                contentBounds = contentRect.Value;
            }
            bufferQueue = new ObjectQueuing.ObjectQueue<ESBasic.DataBuffer>();
            if (decode)
            {
                processor = new ImageRendering.FrameReader(header, 0, CaptureMode.AudioBufferSource.Compressed, 0, 0);
            }
            sourceControl = control;
            Attach(control);
            System.Threading.Thread worker = new System.Threading.Thread(new System.Threading.ThreadStart(RenderLoop));
            worker.IsBackground = true;
            worker.Start();
        }

        // Takes the queued buffers in order, keeps the newest frame as the current one and repaints.
        private void RenderLoop()
        {
            while (!disposed)
            {
                try
                {
                    ESBasic.DataBuffer buffer;
                    if (!bufferQueue.TryDequeue(out buffer))
                    {
                        Pause(10);
                        continue;
                    }
                    object frame = processor != null ? ProcessBuffer(processor, buffer) : GetBufferData(buffer);
                    if (frame == null)
                    {
                        continue;
                    }
                    LockObject(syncLock);
                    try
                    {
                        currentFrame = frame;
                        dirty = true;
                    }
                    finally
                    {
                        UnlockObject(syncLock);
                    }
                    RefreshTarget();
                }
                catch (System.Exception)
                {
                }
            }
        }

        // The current frame as a new bitmap (null before the first frame); the caller disposes it.
        public System.Drawing.Bitmap GetCurrentFrame()
        {
            return GetSnapshot();
        }

        public System.Drawing.Bitmap GetFrame()
        {
            return GetSnapshot();
        }

        public void Dispose()
        {
            disposed = true;
            // Attaching null unhooks the control and disposes the renderer.
            Attach(null);
            ReleaseBuffer(bufferQueue);
            if (processor != null)
            {
                DisposeProcessor(processor);
                processor = null;
            }
        }
    }

}
