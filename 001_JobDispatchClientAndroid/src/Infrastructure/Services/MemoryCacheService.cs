using System;
using System.Reflection;
using Android.Graphics;
using Android.Support.V4.Util;
using JobDispatch.Client.Core.Utils;

namespace JobDispatch.Client.Android.Infrastructure.Services
{
    /// <summary>
    /// Process-wide bitmap cache built on the support LruCache, sized to a quarter of the VM heap
    /// limit.
    /// </summary>
    public class MemoryCacheService
    {
        private const int DivisorAvailableMemory = 4;

        private readonly LruCache _memoryCache;

        private static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        private static readonly MemoryCacheService _instance = new MemoryCacheService();

        /// <summary>
        /// Both properties are in kB; for example, a 256 MB heap limit gives MaxMemory = 262144.
        /// </summary>
        public int MaxMemory { get { return (int)(Java.Lang.Runtime.GetRuntime().MaxMemory() / 1024); } }

        public int FreeMemory { get { return (int)(Java.Lang.Runtime.GetRuntime().FreeMemory() / 1024); } }

        public static MemoryCacheService Instance
        {
            get { return _instance; }
        }

        private MemoryCacheService()
        {
            // The support LruCache counts entries, not bytes, unless sizeOf is overridden; here it
            // is overridden to report each bitmap's size in kB, so this number acts as a maximum
            // in kB. For a 256 MB heap it is 65536.
            var cacheSize = MaxMemory / DivisorAvailableMemory;
            _memoryCache = new BitmapLruCache(cacheSize);
        }

        private class BitmapLruCache : LruCache
        {
            public BitmapLruCache(int maxSize) : base(maxSize)
            {
            }

            protected override int SizeOf(Java.Lang.Object key, Java.Lang.Object value)
            {
                var bitmap = value as Bitmap;
                return bitmap == null ? 1 : Math.Max(1, bitmap.ByteCount / 1024);
            }
        }

        public void ClearCache()
        {
            try
            {
                _memoryCache.EvictAll();
            }
            catch (Exception ex)
            {
                Log.Error(ex.ToString());
            }
        }

        public void RemoveImageFromCache(string key)
        {
            if (GetBitmapFromCache(key) != null)
            {
                try
                {
                    _memoryCache.Remove(key);
                }
                catch (Exception ex)
                {
                    Log.Error(ex.ToString());
                }
            }
        }

        public void AddImageToCache(string key, Bitmap bitmap)
        {
            // The first bitmap stored under a key wins. To replace it, remove the key and then add
            // the new bitmap.
            if (GetBitmapFromCache(key) == null)
            {
                try
                {
                    _memoryCache.Put(key, bitmap);
                }
                catch (Exception ex)
                {
                    // If adding fails, the whole cache is emptied rather than only the failing
                    // key.
                    ClearCache();
                    Log.Error(ex.ToString());
                }
            }
        }

        /// <summary>
        /// AddImageToMemoryCache is mostly used to fill just the Small Size of the bitmaps. 
        /// But later if desired with the same function you can store in the cache also
        /// the medium and the large size of any bitmap.
        /// </summary>
        /// <param name="key">Requested key for image</param>
        /// <param name="data">[Optional size] Resized image data</param>
        public void AddImageToCache(string key, byte[] data)
        {
            if (data != null)
            {
                try
                {
                    // DecodeByteArray returns null for data that cannot be decoded, and that null
                    // is then passed on to the Put call.
                    var bitmap = BitmapFactory.DecodeByteArray(data, 0, data.Length);
                    AddImageToCache(key, bitmap);
                }
                catch (Exception ex)
                {
                    Log.ErrorFormat("AddImageToMemoryCache({0}) - {1}", key, ex.ToString());
                }
            }
        }

        public Bitmap GetBitmapFromCache(string key)
        {
            return (Bitmap)_memoryCache.Get(key);
        }

        public override string ToString()
        {
            return string.Format("Free={0} kB,\nMax={1} kB", FreeMemory, MaxMemory);
        }
    }
}
