using System;
using System.Collections.Generic;

namespace Buffering2
{
    /// <summary>
    /// Holds items by sequence id. _offset is the lowest id still held and advances on each
    /// Dequeue. A null slot counts as missing.
    /// </summary>
    internal class RingBuffer<T> where T : class
    {
        object _syncRoot = new object();

        T[] _buffer;

        int _firstInsertIndex;

        ulong _baseOffset;

        ulong _offset;

        ulong _lastID;

        ulong _firstID;

        public ulong GetHighestSequence() { return _lastID; }

        public long GetCapacity() { return _buffer.Length; }

        public ulong GetLowestSequence() { return _offset; }

        public uint CountFilledSlots()
        {
            uint count = 0;
            for (int i = 0; i < _buffer.Length; ++i)
            {
                if (_buffer[i] != null)
                    ++count;
            }

            return count;
        }

        public void SetAt(ulong id, T val)
        {
            lock (_syncRoot)
            {
                // Ids below _offset were already dequeued, so they are dropped silently.
                if (id < _offset)
                    return;

                // Only ids from _offset to _offset + capacity - 1 fit: with capacity 8 and _offset
                // 10, ids 10..17 are stored and 18 throws.
                if ((id - _offset) >= (ulong)_buffer.LongLength)
                    throw new ArgumentOutOfRangeException(string.Format("Can not set object at index {0} because offset is {1} ({0} too small) and the buffer array size is {2}", id, _offset, _buffer.Length));

                // With _baseOffset 0 and capacity 8, id 13 lands in slot 5.
                ulong idx = (id - _baseOffset) % (ulong)_buffer.LongLength;
                _buffer[idx] = val;

                // Update last index if needed
                if (id > _lastID)
                    _lastID = id;
            }
        }

        public T GetAt(ulong id)
        {
            if (id > _lastID || (id < _offset))
                return null;

            ulong idx = (id - _baseOffset) % (ulong)_buffer.LongLength;

            return _buffer[idx];
        }

        public T PeekHead()
        {
            return _buffer[_firstInsertIndex];
        }

        public T Dequeue()
        {
            lock (_syncRoot)
            {
                // get the first entry
                T elem = _buffer[_firstInsertIndex];

                // The slot is cleared so that it reads as missing when reused for id _offset +
                // capacity.
                _buffer[_firstInsertIndex] = null;
                _firstID = _offset;
                _firstInsertIndex = (_firstInsertIndex + 1) % _buffer.Length;
                ++_offset;

                // return the first element
                return elem;
            }
        }

        public List<ulong> FindMissingSequencesForward(int count, out ulong start, out ulong end)
        {
            lock (_syncRoot)
            {
                List<ulong> vals = new List<ulong>();

                start = _offset;
                end = _lastID;

                // Nothing is held at or beyond _offset, so the next expected id, _lastID + 1, is
                // reported.
                if (start > end)
                {
                    start = end;
                    vals.Add(_lastID + 1);
                    return vals;
                }

                int t_index = _firstInsertIndex;

                // The scan goes one past end, so the slot after the newest id is also checked.
                for (ulong i = start; i <= end + 1; ++i)
                {
                    if (_buffer[t_index] == null)
                    {
                        vals.Add(i);
                        // The count check runs after adding, so one id is reported even when count
                        // is zero or negative.
                        if (vals.Count >= count)
                            break;
                    }

                    // Go forward in the circular buffer.
                    t_index = (t_index + 1) % _buffer.Length;
                }

                return vals;
            }
        }

        public List<ulong> FindMissingSequencesBackward(int count, out ulong start, out ulong end)
        {
            lock (_syncRoot)
            {
                start = _offset;
                end = _lastID;

                List<ulong> vals = new List<ulong>();

                // This keeps the unsigned subtraction below from wrapping.
                if (_lastID < _baseOffset)
                    return vals;

                int t_index = (int)((_lastID - _baseOffset) % (ulong)_buffer.LongLength);

                for (ulong i = _lastID; i >= _offset; --i)
                {
                    if (_buffer[t_index] == null)
                    {
                        vals.Add(i);
                        if (vals.Count >= count)
                            break;
                    }

                    // Go backward in the circular buffer.
                    t_index = (t_index - 1 + _buffer.Length) % _buffer.Length;
                }

                return vals;
            }
        }
    }
}
