using System;

namespace Caching.Timed
{
    /// <summary>
    /// Holds a value together with the time it was stored and a timeout.
    /// </summary>
    /// <typeparam name="T">Type.</typeparam>
    internal class ExpiringValue<T>
    {
        private DateTime createdAt;
        private T value;
        private int timeoutMs;// milliseconds.

        /// <summary>
        /// Creates the item.
        /// </summary>
        /// <param name="initialValue">The stored value.</param>
        /// <param name="timeout">Milliseconds.</param>
        public ExpiringValue(T initialValue, int timeout)
        {
            createdAt = DateTime.Now;
            value = initialValue;
            timeoutMs = timeout;
        }
        /// <summary>
        /// Whether the item is dead.
        /// </summary>
        /// <returns></returns>
        public bool IsExpired()
        {
            // Elapsed equal to the timeout already counts as expired, so a timeout of zero or less
            // expires at once.
            return (DateTime.Now - createdAt).TotalMilliseconds >= timeoutMs;
        }
        public T GetValue()
        {
            return value;
        }
        public void SetValue(T newValue)
        {
            // Storing a new value does not reset createdAt, so the item's lifetime is not
            // extended.
            value = newValue;
        }
        public int GetTimeoutMs()
        {
            return timeoutMs;
        }
        public void SetTimeoutMs(int timeout)
        {
            // The new timeout is measured from creation, so shortening it can expire the item
            // immediately.
            timeoutMs = timeout;
        }
    }
}
