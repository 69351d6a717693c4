using System;
using System.Linq;

namespace RaldaZa.Framework.Common
{
    /// <summary>
    /// 一对值
    /// </summary>
    /// <typeparam name="T">第一个元素的类型</typeparam>
    /// <typeparam name="U">第二个元素的类型</typeparam>
    [Serializable]
    public struct Pair<T, U> {
        /// <summary>
        /// Set only in the constructor, so a pair never changes after it is made; default(Pair)
        /// holds default(T) and default(U).
        /// </summary>
        private T first_;
        private U second_;

        /// <summary>
        /// 访问第一个元素
        /// </summary>
        public T First { get { return first_; } }
        /// <summary>
        /// 访问第二个元素
        /// </summary>
        public U Second { get { return second_; } }

        /// <summary>
        /// 计算哈希值
        /// </summary>
        /// <returns>哈希值</returns>
        public override int GetHashCode() {
            int lHash = (First == null) ? 0 : First.GetHashCode();
            int rHash = (Second == null) ? 0 : Second.GetHashCode();

            // XOR puts any pair whose two values hash alike on 0, and (a, b) and (b, a) on the
            // same hash, so such keys collide in a dictionary. Null counts as 0 here to match how
            // == treats null.
            return lHash ^ rHash;
        }

        /// <summary>
        /// 判断两个实例是否相等
        /// </summary>
        /// <param name="obj">另一个实例（相当于右操作数）</param>
        /// <returns>是否相等</returns>
        public override bool Equals(object obj) {
            // The type check also rejects a boxed pair with other type arguments. Equality goes
            // through == so that Equals, == and != always agree.
            return obj != null && obj is Pair<T, U> && this == (Pair<T, U>)obj;
        }

        /// <summary>
        /// 判断两个实例是否相等
        /// </summary>
        /// <param name="lhs">左操作数</param>
        /// <param name="rhs">右操作数</param>
        /// <returns>是否相等</returns>
        public static bool operator ==(Pair<T, U> lhs, Pair<T, U> rhs) {
            // Two nulls count as equal, and a null never equals a non-null. Equals is only called
            // on a non-null First or Second, so a null value never throws.
            return  ((lhs.First == null && rhs.First == null) ||
                        ( (lhs.First != null && rhs.First != null) && lhs.First.Equals(rhs.First)) )
                &&
                    ((lhs.Second == null && rhs.Second == null) ||
                     ((lhs.Second != null && rhs.Second != null) && lhs.Second.Equals(rhs.Second)))
            ;
        }

        /// <summary>
        /// 判断两个实例是否不相等
        /// </summary>
        /// <param name="lhs">左操作数</param>
        /// <param name="rhs">右操作数</param>
        /// <returns>是否不相等</returns>
        public static bool operator !=(Pair<T, U> lhs, Pair<T, U> rhs) {
            return !(lhs == rhs);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="first">第一个值</param>
        /// <param name="second">第二个值</param>
        public Pair(T first, U second) {
            first_ = first;
            second_ = second;
        }

    }
}
