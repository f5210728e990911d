// Stand-in of android.support.v4.util.LruCache (Xamarin.Android.Support.v4): keeps at most MaxSize
// entries (each of size SizeOf, 1 unless overridden) and drops the least recently used beyond that.
using System.Collections.Generic;

namespace Android.Support.V4.Util
{
    public class LruCache : Java.Lang.Object
    {
        private readonly LinkedList<KeyValuePair<Java.Lang.Object, Java.Lang.Object>> _order = new LinkedList<KeyValuePair<Java.Lang.Object, Java.Lang.Object>>();
        private readonly Dictionary<Java.Lang.Object, LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>>> _entries =
            new Dictionary<Java.Lang.Object, LinkedListNode<KeyValuePair<Java.Lang.Object, Java.Lang.Object>>>();

        public LruCache(int maxSize)
        {
            if (maxSize <= 0)
            {
                throw new System.ArgumentException("maxSize <= 0");
            }
            MaxSize = maxSize;
        }

        public int MaxSize { get; }

        public int Size { get; private set; }

        public Java.Lang.Object Get(Java.Lang.Object key)
        {
            lock (_entries)
            {
                // On a miss the library calls the overridable Create and caches a non-null result;
                // this stub has no Create and just returns null.
                if (!_entries.TryGetValue(key, out var node))
                {
                    return null;
                }
                _order.Remove(node);
                _order.AddLast(node);
                return node.Value.Value;
            }
        }

        public Java.Lang.Object Put(Java.Lang.Object key, Java.Lang.Object value)
        {
            lock (_entries)
            {
                var previous = RemoveEntry(key);
                _entries[key] = _order.AddLast(new KeyValuePair<Java.Lang.Object, Java.Lang.Object>(key, value));
                Size += SizeOf(key, value);
                TrimToSize(MaxSize);
                return previous;
            }
        }

        public Java.Lang.Object Remove(Java.Lang.Object key)
        {
            lock (_entries)
            {
                return RemoveEntry(key);
            }
        }

        public void EvictAll()
        {
            lock (_entries)
            {
                TrimToSize(-1);
            }
        }

        protected virtual int SizeOf(Java.Lang.Object key, Java.Lang.Object value)
        {
            return 1;
        }

        private Java.Lang.Object RemoveEntry(Java.Lang.Object key)
        {
            if (!_entries.TryGetValue(key, out var node))
            {
                return null;
            }
            _entries.Remove(key);
            _order.Remove(node);
            // The library calls the overridable EntryRemoved for each evicted, replaced or removed
            // entry; this stub has no such callback.
            Size -= SizeOf(key, node.Value.Value);
            return node.Value.Value;
        }

        private void TrimToSize(int maxSize)
        {
            while (Size > maxSize && _order.First != null)
            {
                RemoveEntry(_order.First.Value.Key);
            }
            if (maxSize < 0)
            {
                Size = 0;
            }
        }
    }
}
