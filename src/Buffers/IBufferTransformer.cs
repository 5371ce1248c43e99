using System;

namespace Buffers
{
    interface IBufferTransformer : IDisposable
    {
        /// <summary>
        /// buffer is passed by ref, so after the call it may refer to a different array.
        /// </summary>
        void Transform(ref byte[] buffer);
    }
}
