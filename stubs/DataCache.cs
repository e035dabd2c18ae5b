// Stand-in for the maker's common library (Elnotra.Common), which is not served: only the member
// that Elnotra.StdMotor calls, handing the storing on to System.Runtime.Caching.
using System;
using System.Runtime.Caching;

namespace Elnotra.Common
{
    public class DataCache
    {
        /// <summary>
        /// Stores value under key in the default memory cache, expiring minutes from now.
        /// </summary>
        public static void SetCache(string key, object value, int minutes)
        {
            MemoryCache.Default.Set(key, value, DateTimeOffset.Now.AddMinutes(minutes));
        }
    }
}
