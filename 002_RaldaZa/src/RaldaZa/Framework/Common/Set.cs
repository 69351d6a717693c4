using System;
using System.Collections;

namespace RaldaZa.Framework.Common
{
    /// <summary>
    /// 数学集合类
    /// </summary>
    [Serializable]
    public class Set : IEnumerable, ICloneable, ICollection
    {
        /// <summary>
        /// Items are kept as Hashtable keys with every value null, so distinctness follows the
        /// items' Equals and GetHashCode.
        /// </summary>
        Hashtable _storage;
        public void Add(object item)
        {
            try
            {
                // A duplicate item throws ArgumentException and a null item throws
                // ArgumentNullException, so the set never holds either.
                _storage.Add(item, null);
            }
            catch (System.ArgumentNullException ane)
            {
                throw ane;
            }
            catch (System.ArgumentException ae)
            {
                throw ae;
            }
        }
        public void Remove(object item)
        {
            try
            {
                // Removing an item that is not present does nothing.
                _storage.Remove(item);
            }
            catch (System.ArgumentNullException ane)
            {
                throw ane;
            }
        }
        public bool Contains(object item)
        {
            try
            {
                return _storage.ContainsKey(item);
            }
            catch (System.ArgumentNullException ane)
            {
                throw ane;
            }
        }
        /// <summary>
        /// 创建一个空集合
        /// </summary>
        public Set()
        {
            _storage = new Hashtable();
        }
        /// <summary>
        /// 创建一个复制集合
        /// </summary>
        /// <param name="cloneMe">指定的集合</param>
        public Set(IEnumerable cloneMe)
        {
            _storage = new Hashtable();
            // A source that repeats an item throws at the second copy, leaving this set
            // unfinished.
            foreach (object item in cloneMe)
            {
                Add(item);
            }
        }
#if SECOND_COPY
        public static Set<T> Create<T>(params T[] items)
        {
            return new Set<T>(items);
        }
#endif
        /// <summary>
        /// 创建数学集合的副本
        /// </summary>
        /// <param name="copyMe"></param>
        private Set(Set copyMe)
        {
            // Hashtable.Clone is shallow: the copy gets its own table but shares the item objects.
            _storage = (Hashtable)copyMe._storage.Clone();
        }

        public IEnumerator GetEnumerator()
        {
            // Enumeration follows hash order, not the order items were added.
            return _storage.Keys.GetEnumerator();
        }

        /// <summary>
        /// 创建集合副本
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return new Set(this);
        }

        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }

        public int Count
        {
            get
            {
                return _storage.Count;
            }
        }

        public void CopyTo(Array array, int index)
        {
            if (array != null)
            {
                if (index >= 0)
                {
                    // Writes Count items from index on. With 3 items and index 2, slots 2 to 4 are
                    // filled. A short array throws after the earlier slots are already written.
                    int count = index;
                    foreach (object item in this)
                    {
                        try
                        {
                            array.SetValue(item, count);
                        }
                        catch (System.ArgumentException ae)
                        {
                            throw ae;
                        }
                        catch (System.IndexOutOfRangeException iore)
                        {
                            throw iore;
                        }
                        count++;
                    }
                }
                else
                {
                    throw new System.ArgumentOutOfRangeException("index", index, "集合的索引下标不能为负。");
                }
            }
            else
            {
                throw new System.ArgumentNullException("array", "写入数组的指针不能为空。");
            }
        }

        public object SyncRoot
        {
            get
            {
                // The set is not synchronized, so callers must lock on this object themselves.
                return this;
            }
        }

        public object[] ToArray()
        {
            object[] objArr = new object[Count];
            int count = 0;
            foreach (object item in this)
            {
                objArr[count] = item;
                count++;
            }
            return objArr;
        }

        public Array ToArray(Type type)
        {
            int count = 0;
            Array array = Array.CreateInstance(type, Count);
            foreach (object item in this)
            {
                // Every item must be assignable to the given type.
                array.SetValue(item, count);
                count++;
            }
            return array;
        }
    }
}
