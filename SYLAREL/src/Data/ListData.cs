/*
 * Gives typed list classes a generic IList<T> view over CollectionBase storage. Most members go
 * through the List property, so CollectionBase's validation and change hooks run for them, and
 * stored values are cast back to T when read. The public Add throws SylarelException on null. The
 * explicit ICollection<T>.Add passes items straight through.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using SYLAREL.Core;
using SYLAREL.Resource;

namespace SYLAREL.Data
{
	#region 抽象类型 列表数据类型定义类
	/// <summary>
	/// 抽象类型
	/// 列表数据类型定义类
	/// </summary>
	/// <typeparam name="T">数据项类型</typeparam>
	public abstract class ListData<T> : CollectionBase, IList<T> 
	{
		#region 构造函数

		/// <summary>
		/// 构造函数
		/// </summary>
		public ListData()
            : base()
		{
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// 判断是否包含数据项
		/// </summary>
		/// <param name="item">数据项</param>
		/// <returns>是否包含</returns>
		public bool Contains(T item)
		{
			return List.Contains(item);
		}

		/// <summary>
		/// 增加数据
		/// </summary>
		public virtual void Add(T item)
		{
			if (item == null)
			{
				throw new SylarelException(CoreResourceMessageKey.V0001, new string[] { "ListData" });
			}

			List.Add(item);
		}

		#endregion

		int IList<T>.IndexOf(T item)
        {
            return List.IndexOf(item);
        }

        void IList<T>.Insert(int index, T item)
        {
            List.Insert(index, item);
        }

        void IList<T>.RemoveAt(int index)
        {
            List.RemoveAt(index);
        }

        T IList<T>.this[int index]
        {
            get
            {
                // The cast throws if an item of another type was stored through the non-generic
                // IList that CollectionBase exposes.
                return (T)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        void ICollection<T>.Add(T item)
        {
            List.Add(item);
        }

        void ICollection<T>.Clear()
        {
            List.Clear();
        }

        bool ICollection<T>.Contains(T item)
        {
            return List.Contains(item);
        }

        void ICollection<T>.CopyTo(T[] array, int arrayIndex)
        {
            List.CopyTo(array, arrayIndex);
        }

        int ICollection<T>.Count
        {
            get { return List.Count; }
        }

        bool ICollection<T>.IsReadOnly
        {
            get { return List.IsReadOnly; }
        }

        bool ICollection<T>.Remove(T item)
        {
            // This works on InnerList, so unlike the other members it does not pass through
            // CollectionBase's hooks. It returns false when the item is absent.
            if (InnerList.Contains(item))
            {
                InnerList.Remove(item);
                return true;
            }
            else
                return false;
        }

        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            // Each item is cast as the caller iterates, not up front.
            foreach (var item in List)
            {
                yield return (T)item;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // Explicit interface members cannot be called by name, so this resolves to the
            // inherited CollectionBase.GetEnumerator, not the generic one above.
            return GetEnumerator();
        }
    }
	#endregion
}
