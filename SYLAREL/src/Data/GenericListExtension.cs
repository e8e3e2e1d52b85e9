/*
 * Copies one page of a list into a new list, with pages counted from 1. A pageIndex below 1 makes
 * skip negative, and indexing then fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SYLAREL.DataAccess;

namespace SYLAREL.Data
{
    /// <summary>
    /// 获取范围结果集
    /// </summary>
    public static class GenericListExtension
    {
        /// <summary>
        /// 获取范围结果集
        /// </summary>
        /// <param name="list">集合对象</param>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">数量</param>
        /// <returns>结果集List<T></returns>
        public static List<T> GetRangeResult<T>(List<T> list, int pageIndex, int pageSize)
        {
            // Example: pageIndex 2, pageSize 10 and 15 items give skip 10 and end 20, clamped to
            // 15, so items 10 to 14 are copied. A page past the end gives an empty list.
            int skip = pageSize * (pageIndex - 1);
            int end = pageSize * (pageIndex);

            if (end > list.Count)
                end = list.Count;

            List<T> result = new List<T>();

            for (int i = skip; i < end; i++)
            {
                result.Add(list[i]);
            }

            return result;
        }
    }
}
