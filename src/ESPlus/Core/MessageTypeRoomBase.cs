using System.Collections.Generic;
using System.Reflection;

namespace ESPlus.Core
{
    // Own engine type: base of the engine's message type rooms. Each public writable int property
    // of a room holds an offset; Initialize adds StartKey to each and sets MaxKeyValue, so the
    // room owns the range [StartKey, MaxKeyValue]. (The inherited Initialize would also shift
    // StartKey and MaxKeyValue themselves.)
    public abstract class MessageTypeRoomBase : BaseMessageTypeRoom
    {
        private bool initialized;

        protected MessageTypeRoomBase(int startKey)
        {
            this.StartKey = startKey;
        }

        public override void Initialize()
        {
            if (this.initialized)
            {
                return;
            }
            this.initialized = true;
            int start = this.StartKey;
            int max = start;
            for (System.Type type = this.GetType(); type != typeof(MessageTypeRoomBase); type = type.BaseType)
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                if (property.CanWrite && property.PropertyType == typeof(int))
                {
                    int key = (int)property.GetValue(this, null) + start;
                    property.SetValue(this, key, null);
                    if (key > max)
                    {
                        max = key;
                    }
                }
            }
            typeof(BaseMessageTypeRoom).GetProperty("MaxKeyValue").SetValue(this, max, null);
        }

        /// <summary>
        /// The message types that come back as answers to requests (the client's response tracker takes them).
        /// </summary>
        protected abstract int[] AnswerKeys();

        public override IList<int> PushKeyList
        {
            get { return new List<int>(this.AnswerKeys()); }
        }
    }
}
