/*
 * Keeps the models that GetModelByCache finds in the process-wide MemoryCache.Default.
 */
using System;
using System.Runtime.Caching;
namespace LTP.Common
{
	/// <summary>
	/// 缓存相关的操作类
	/// </summary>
	public class DataCache
	{
		/// <summary>
		/// The object stored under CacheKey, or null.
		/// </summary>
		public static object GetCache(string CacheKey)
		{
			return MemoryCache.Default.Get(CacheKey);
		}

		/// <summary>
		/// Stores the object under CacheKey with that absolute and sliding expiration.
		/// </summary>
		public static void SetCache(string CacheKey, object objObject, DateTime absoluteExpiration, TimeSpan slidingExpiration)
		{
			CacheItemPolicy policy = new CacheItemPolicy();
			policy.AbsoluteExpiration = absoluteExpiration;
			policy.SlidingExpiration = slidingExpiration;
			MemoryCache.Default.Set(CacheKey, objObject, policy);
		}
	}
}
