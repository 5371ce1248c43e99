using System.Collections.Generic;

namespace ESPlus.Core
{
    /// <summary>
    /// Contains tests one message type; StartKey is writable while MaxKeyValue is read-only.
    /// </summary>
    public interface IMessageTypeRoom
    {
        void Initialize();
        bool Contains(int messageType);

        int StartKey { get; set; }

        int MaxKeyValue { get; }

        IList<int> PushKeyList { get; }
    }
}
