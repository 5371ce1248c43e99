using System;
using Client.Encoding;
using uRIdgTLYPVFGItpNCOC;

namespace State2
{
    /// <summary>
    /// Offers both Clone from ICloneable and CreateSnapshot, which returns an IBufferCodec.
    /// </summary>
    interface IStateCopyable : ICloneable, IMessageEnvelope
    {
        IBufferCodec CreateSnapshot();
    }
}
