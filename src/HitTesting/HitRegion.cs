namespace HitTesting
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    internal class HitRegion
    {
        public IntPtr handle;
        public int left;
        public int top;
        public int width;
        public int height;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HitRegion()
        {
            // Contains never reads the handle; it starts as zero.
            this.handle = IntPtr.Zero;
        }

        /// <summary>
        /// Edges are inclusive: left 10, width 20 accepts X from 10 through 30, one column more
        /// than the width.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(Point point)
        {
            if (point.X < this.left)
            {
                return false;
            }
            if (point.X > (this.left + this.width))
            {
                return false;
            }
            if (point.Y < this.top)
            {
                return false;
            }
            if (point.Y > (this.top + this.height))
            {
                return false;
            }
            return true;
        }
    }
}
