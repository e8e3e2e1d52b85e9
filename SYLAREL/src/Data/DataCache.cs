/*
 * Keeps a process-wide, size-bounded cache of objects by string key, with per-entry expiry
 * measured in ticks. A dictionary holds the entries and a linked list records the keys in
 * first-insertion order. Both are static and guarded by one lock object, and they are changed
 * together so eviction can find the oldest key. CacheData stores or replaces an entry and evicts
 * from the list head when the limit is passed. GetCacheData drops an expired entry when it is
 * read.
 */
using System;
using System.Management;
using System.Collections.Generic;
using SYLAREL.Data;
using SYLAREL.Core;
using SYLAREL.Resource;
using SYLAREL.Log;

namespace SYLAREL.Data
{
    /// <summary>
    /// 数据缓存类
    /// 实现了缓存数据的保存和读取方法
    /// </summary>
    public sealed class DataCache
    {
        /// <summary>
        /// 数据添加到缓存事件
        /// </summary>
        public static event DataCacheHandle OnDataAppendCache;
        /// <summary>
        /// 修改缓存中的数据事件
        /// </summary>
        public static event DataCacheHandle OnDataUpdateCache;
        /// <summary>
        /// 清除数据事件
        /// </summary>
        public static event DataClearHandle OnDataClear;

        /// <summary>
        /// 缓存数据列表
        /// </summary>
        private static Dictionary<string, DataInfo> cacheDataList_ = null;
        /// <summary>
        /// 缓存数据key的顺序列表
        /// </summary>
        private static LinkedList<string> cacheLinkedList_ = null;
        /// <summary>
        /// 最大缓存数量
        /// </summary>
        private static int cacheCount_ = 0;
        /// <summary>
        /// 同步锁对象
        /// </summary>
        private static object lockObject_ = new object();

        /// <summary>
        /// Runs once before first use, so the capacity read from settings here stays fixed for the
        /// life of the process.
        /// </summary>
        static DataCache()
        {
            cacheDataList_ = new Dictionary<string, DataInfo>();
            cacheLinkedList_ = new LinkedList<string>();
            cacheCount_ = CoreSettings.DataCacheCount;
        }

        /// <summary>
        /// 保存缓存数据
        /// 使用默认的有效时间
        /// </summary>
        /// <param name="key">数据的key</param>
        /// <param name="value">要缓存的数据</param>
        public static void CacheData(string key, object value)
        {
            // Passes the configured default lifetime, in minutes, to the overload below.
            CacheData(key, value, CoreSettings.DataCacheTime);
        }

        /// <summary>
        /// 保存缓存数据
        /// </summary>
        /// <param name="key">数据的key</param>
        /// <param name="value">要缓存的数据</param>
        /// <param name="lifeTime">有效时间，单位是：分钟</param>
        public static void CacheData(string key, object value, long lifeTime)
        {
            DataInfo dataInfo;

            // This check runs without the lock, so the key can be added or removed before the
            // locked section; the else branch rechecks for that reason. Replacing a key leaves its
            // place in the order list unchanged, so eviction follows first insertion, not latest
            // write.
            if (cacheDataList_.ContainsKey(key))
            {
                lock (lockObject_)
                {
                    dataInfo = new DataInfo();
                    // Lifetime is stored in ticks so it compares directly with DateTime.Now.Ticks;
                    // for example, 5 minutes gives 3,000,000,000 ticks. A lifetime of 0 gives 0
                    // ticks, which GetCacheData treats as never expiring.
                    dataInfo.CacheLifeTime = TimeSpan.FromMinutes(lifeTime).Ticks;
                    dataInfo.CachedTime = DateTime.Now.Ticks;
                    dataInfo.Value = value;

                    cacheDataList_[key] = dataInfo;
                }

                // Events are raised after the lock is released, so handlers do not run while the
                // cache is locked.
                if (OnDataUpdateCache != null)
                {
                    OnDataUpdateCache(key, value);
                }

                if (CoreSettings.IsLogTrace)
                {
                    Logger.Debug(CoreResouceStringManager.GetValue(CoreResourceMessageKey.E0009, new string[2] { key, value.ToString() }));
                }
            }
            else
            {
                lock (lockObject_)
                {
                    dataInfo = new DataInfo();
                    dataInfo.CacheLifeTime = TimeSpan.FromMinutes(lifeTime).Ticks;
                    dataInfo.CachedTime = DateTime.Now.Ticks;
                    dataInfo.Value = value;

                    // Another caller may have added the key since it was looked up; then only its
                    // value is replaced.
                    if (!cacheDataList_.ContainsKey(key))
                    {
                        cacheLinkedList_.AddLast(key);
                    }
                    cacheDataList_[key] = dataInfo;

                    // A limit of zero or less means no limit. Otherwise the key at the head of the
                    // order list, which is the earliest added, is dropped.
                    if (cacheCount_ > 0 && cacheDataList_.Count > cacheCount_)
                    {
                        // Removes the head key from the dictionary, then drops the head node. One
                        // call adds at most one key, so one eviction brings the count back to the
                        // limit. Example: with a limit of 3 and keys a, b and c cached, adding d
                        // removes a.
                        cacheDataList_.Remove(cacheLinkedList_.First.Value);
                        cacheLinkedList_.RemoveFirst();
                    }
                }

                if (OnDataAppendCache != null)
                {
                    OnDataAppendCache(key, value);
                }

                if (CoreSettings.IsLogTrace)
                {
                    Logger.Debug(CoreResouceStringManager.GetValue(CoreResourceMessageKey.E0012, new string[2] { key, value.ToString() }));
                }
            }
        }

        /// <summary>
        /// 获取缓存数据
        /// </summary>
        /// <param name="key">数据的key</param>
        /// <returns>缓存对象</returns>
        public static object GetCacheData(string key)
        {
            DataInfo dataInfo;
            lock (lockObject_)
            {
                // A missing key and an expired one both return null, so a caller cannot tell
                // either from a cached null value.
                if (!cacheDataList_.ContainsKey(key))
                {
                    return null;
                }

                dataInfo = cacheDataList_[key];
                if (dataInfo.CacheLifeTime != 0)
                {
                    // An entry expires once more ticks than its lifetime have passed since it was
                    // stored. It is then removed from both collections so they stay in step. A
                    // negative lifetime makes the entry expire on its first read.
                    if (DateTime.Now.Ticks - dataInfo.CachedTime > dataInfo.CacheLifeTime)
                    {
                        cacheDataList_.Remove(key);
                        cacheLinkedList_.Remove(key);

                        return null;
                    }
                }

                return cacheDataList_[key].Value;
            }
        }

        /// <summary>
        /// 清空全部数据缓存信息
        /// </summary>
        public static void Clear()
        {
            lock (lockObject_)
            {
                // Both collections are replaced inside the lock, so no reader sees one emptied
                // without the other.
                cacheDataList_ = new Dictionary<string, DataInfo>();
                cacheLinkedList_ = new LinkedList<string>();
            }

            if (OnDataClear != null)
            {
                OnDataClear();
            }

            if (CoreSettings.IsLogTrace)
            {
                Logger.Debug(CoreResouceStringManager.GetValue(CoreResourceMessageKey.E0009));
            }
        }

        #region 内部类型 缓存数据类

        /// <summary>
        /// 数据缓存信息
        /// </summary>
        public sealed class DataInfo
        {
            private object value_;
            /// <summary>
            /// Both time fields hold DateTime ticks, and CachedTime is local time from
            /// DateTime.Now.
            /// </summary>
            private long cachedTime_;
            private long cacheLifeTime_;

            /// <summary>
            /// 缓存的数据内容
            /// </summary>
            public object Value
            {
                get { return value_; }
                set { value_ = value; }
            }

            /// <summary>
            /// 数据缓存时的时间
            /// 该信息用于判断数据是否有效
            /// </summary>
            public long CachedTime
            {
                get { return cachedTime_; }
                set { cachedTime_ = value; }
            }

            /// <summary>
            /// 数据缓存时的有效时间
            /// 该信息用于判断数据是否有效
            /// </summary>
            public long CacheLifeTime
            {
                get { return cacheLifeTime_; }
                set { cacheLifeTime_ = value; }
            }
        }

        /// <summary>
        /// 缓存数据变更事件处理
        /// </summary>
        /// <param name="key">数据的key</param>
        /// <param name="value">缓存的数据</param>
        public delegate void DataCacheHandle(string key, object value);

        /// <summary>
        /// 缓存数据清除事件处理
        /// </summary>
        public delegate void DataClearHandle();

        #endregion
    }
}
