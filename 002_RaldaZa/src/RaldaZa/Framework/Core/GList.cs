/*
 * A generic list wrapper around a private List<T> that mirrors both the generic and non-generic
 * list interfaces. Most adding paths call OnBeforeItemAdded, store the item, then call
 * OnItemAdded. RemoveAt calls OnBeforeItemRemoved and OnAfterItemRemoved around the removal, and
 * Remove(T) does the same but skips the after-hook when nothing was removed. The indexer setters,
 * Exchange, Clear, IList.Remove, sorting and reversing change the inner list without calling any
 * hook. Subclasses react to membership changes only by overriding the four protected virtual
 * hooks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using RaldaZa.Framework.Extension;

namespace RaldaZa.Framework.Core
{
    /// <summary>
    /// 基类列表
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [Serializable]
    public partial class GList<T> : IList<T>, IList
    {

        /// <summary>
        /// 泛型队列
        /// </summary>
        private List<T> items;
        /// <summary>
        /// 泛型队列
        /// </summary>
        protected List<T> Items
        {
            // The private setter is assigned only by the constructor, so the inner list stays the
            // same instance for the wrapper's lifetime.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return items; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set { items = value; }
        }


        /// <summary>
        /// 获取其迭代器
        /// </summary>
        /// <returns></returns>
        public IEnumerator<T> GetEnumerator()
        {
            // Enumerates the inner list directly, so changing the list during a foreach makes
            // List<T> throw on the next step.
            return Items.GetEnumerator();
        }

        /// <summary>
        /// 交换两个对象
        /// </summary>
        /// <param name="idx1"></param>
        /// <param name="idx2"></param>
        /// <returns></returns>
        public bool Exchange(int idx1, int idx2)
        {
            // Bad indexes give false rather than an exception, so callers must check the result.
            if ((idx1 < 0) || (idx1 >= Count))
            {
                return false;
            }
            if ((idx2 < 0) || (idx2 >= Count))
            {
                return false;
            }
            // Swapping an index with itself also reports false, even though the list would be
            // unchanged either way.
            if (idx1 == idx2)
            {
                return false;
            }

            // The swap goes through the public indexer, so no add or remove hook fires; for [a, b,
            // c] with idx1 = 0 and idx2 = 2 the list becomes [c, b, a].
            T item1 = this[idx1];
            this[idx1] = this[idx2];
            this[idx2] = item1;
            return true;
        }

        /// <summary>
        /// 获取其迭代器
        /// </summary>
        /// <returns></returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public GList()
            :this(0)
        {
        }

        /// <summary>
        /// A capacity of 0, as used by the parameterless constructor, starts with an empty backing
        /// array that List&lt;T&gt; grows on the first Add.
        /// </summary>
        public GList(int capacity)
        {
            Items = new List<T>(capacity);
        }

        #region IList<T> 成员
        /// <summary>
        /// 获取其某一索引值
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public T this[int index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Items[index]; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Items[index] = value; }
        }

        /// <summary>
        /// 获取其某个对象的位置、
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public int IndexOf(T item)
        {
            return Items.IndexOf(item);
        }

        /// <summary>
        /// 插入到某处
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        public void Insert(int index, T item)
        {
            // The before-hook runs ahead of the index check, so it still fires if the insert then
            // throws for a negative index.
            OnBeforeItemAdded(item);

            // An index past the end appends instead of throwing: with three items, Insert(7, x)
            // adds x at position 3.
            if (index.ToStr() == "##" || index > Items.Count)
            {
                Items.Add(item);
            }
            else
            {
                Items.Insert(index, item);
            }
            
            OnItemAdded(item);
        }

        /// <summary>
        /// Reads the decimal digits of value as base-2 digits, taking them right to left: 101 gives
        /// 1*1 + 0*2 + 1*4 = 5. Digits above 1 are weighted the same way, so 12 gives 2*1 + 1*2 =
        /// 4. A negative value yields negative remainders and so a negative result, for example
        /// -101 gives -5.
        /// </summary>
        public int ToShijin2(int value)
        {
            int result = 0;
            int temp;
            int i = 0;

            temp = value;
            while (temp != 0)
            {

                int remainder = temp % 10;
                temp /= 10;
                result += remainder * (int)System.Math.Pow(2, i);
                i++;
            }

            return result;
        }

        /// <summary>
        /// Computes the same digit weighting as ToShijin2 from the string form, weighting the
        /// leftmost digit by 2 to the power of length - 1: "101" gives 4 + 0 + 1 = 5. A negative
        /// value puts '-' in the string, and int.Parse then throws FormatException.
        /// </summary>
        public static int ToShijin(int value)
        {
            string temp = value.ToString();
            int length = temp.Length;
            int result = 0;


            for (int i = 0; i < length; i++)
            {
                result += int.Parse(temp[i].ToString()) * (int)System.Math.Pow(2, length - 1 - i);
            }

            return result;
        }

        /// <summary>
        /// 移出某个指定位置对象
        /// </summary>
        /// <param name="index"></param>
        public void RemoveAt(int index)
        {
            // Reading the item first makes an out-of-range index throw before any hook runs, and
            // gives both hooks the removed item.
            T item = Items[index];
            OnBeforeItemRemoved(item);
            Items.RemoveAt(index);
            OnAfterItemRemoved(item);
        }

        #endregion


        #region IList 成员

        bool IList.IsFixedSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((IList)Items).IsFixedSize; }
        }

        object IList.this[int index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Boxes the element on read, while the setter relies on the non-generic List cast,
                // which throws ArgumentException for a value that is not a T.
                return Items[index]; 
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            { 
                ((IList)Items)[index] = value; 
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        int IList.Add(object item)
        {
            // The cast to T happens before anything is stored, so an object of the wrong type
            // throws InvalidCastException and leaves the list unchanged.
            OnBeforeItemAdded((T)item);
            int n = ((IList)Items).Add(item);
            OnItemAdded((T)item);
            return n;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        bool IList.Contains(object item)
        {
            return ((IList)Items).Contains(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        int IList.IndexOf(object item)
        {
            return ((IList)Items).IndexOf(item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IList.Insert(int index, object item)
        {
            // As in Insert(int, T), the before-hook fires first, but here an index past Count is
            // not turned into an append and List throws instead.
            OnBeforeItemAdded((T)item);
            ((IList)Items).Insert(index, item);
            OnItemAdded((T)item);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IList.Remove(object item)
        {
            ((IList)Items).Remove(item);
        }

        #endregion


        #region ICollection<T> 成员
        /// <summary>
        /// 获取其泛型的个数
        /// </summary>
        [XmlIgnore]
        public int Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Items.Count; }
        }

        bool ICollection<T>.IsReadOnly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; }
        }

        bool IList.IsReadOnly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; }
        }


        /// <summary>
        /// 添加一个对象
        /// </summary>
        /// <param name="item"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(T item)
        {
            OnBeforeItemAdded(item);
            Items.Add(item);
            OnItemAdded(item);
        }

        /// <summary>
        /// 清空其队列
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            // Empties the inner list without calling OnBeforeItemRemoved or OnAfterItemRemoved for
            // the cleared items.
            Items.Clear();
        }

        /// <summary>
        /// 判断其是否包含指定对象
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(T item)
        {
            return Items.Contains(item);
        }

        /// <summary>
        /// 复制其元素到某个数组中
        /// </summary>
        /// <param name="array"></param>
        /// <param name="arrayIndex"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyTo(T[] array, int arrayIndex)
        {
            Items.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// 移出某个指定对象
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Remove(T item)
        {
            // The before-hook fires even when the item is absent; the after-hook below runs only
            // when List.Remove found and removed it.
            OnBeforeItemRemoved(item);
            bool removed = Items.Remove(item);
            if (removed)
            {
                OnAfterItemRemoved(item);
            }
            return removed;
        }

        #endregion


        #region ICollection 成员

        bool ICollection.IsSynchronized
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((ICollection)Items).IsSynchronized; }
        }

        object ICollection.SyncRoot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ((ICollection)Items).SyncRoot; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyTo(Array array, int index)
        {
            ((ICollection)Items).CopyTo(array, index);
        }

        #endregion


        #region List 函数
        /// <summary>
        /// 遍历List中的所有元素
        /// </summary>
        /// <param name="action"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ForEach(Action<T> action)
        {
            // Delegates to List.ForEach, which throws if the action adds or removes items during
            // the walk.
            Items.ForEach(action);
        }

        /// <summary>
        /// 检查List集合中是否存在与指定谓词匹配的元素
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Exists(Predicate<T> match)
        {
            return Items.Exists(match);
        }


        /// <summary>
        /// 搜索List中与指定谓词匹配的第一个元素
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T Find(Predicate<T> match)
        {
            return Items.Find(match);
        }

        /// <summary>
        /// 搜索List中与指定谓词匹配的最后一个元素
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T FindLast(Predicate<T> match)
        {
            return Items.FindLast(match);
        }

        /// <summary>
        /// 返回与指定谓词匹配的所有元素。
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<T> FindAll(Predicate<T> match)
        {
            // Returns a new List<T>, so changes to it neither affect this list nor run its hooks.
            return Items.FindAll(match);
        }

        /// <summary>
        /// 将整个 List<(Of <(T>)>) 中元素的顺序反转
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reverse()
        {
            Items.Reverse();
        }

        /// <summary>
        /// 对整个List排序
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Sort()
        {
            Items.Sort();
        }

        /// <summary>
        /// 使用指定的比较对象对整个List<(Of <(T>)>) 中的元素进行排序
        /// </summary>
        /// <param name="comparison"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Sort(Comparison<T> comparison)
        {
            Items.Sort(comparison);
        }

        /// <summary>
        /// 使用指定的比较对象对整个List<(Of <(T>)>) 中的元素进行排序
        /// </summary>
        /// <param name="comparer"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Sort(IComparer<T> comparer)
        {
            Items.Sort(comparer);
        }
        #endregion


        #region 钩子函数

        /// <summary>
        /// 已经添加到列表中
        /// </summary>
        /// <param name="item"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnItemAdded(T item)
        { }
        /// <summary>
        /// 准备添加项目到列表中前
        /// </summary>
        /// <param name="item"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnBeforeItemAdded(T item)
        { }
        /// <summary>
        /// 准备移出列表中的项目之前
        /// </summary>
        /// <param name="item"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnBeforeItemRemoved(T item)
        { }
        /// <summary>
        /// 已经移出列表中的项目
        /// </summary>
        /// <param name="item"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnAfterItemRemoved(T item)
        { }


        #endregion

    }

}
