using System.Collections.Generic;

namespace RaldaZa.Framework.Data.Core
{
    /// <summary>
    /// 数据缓存基类
    /// </summary>
    /// <typeparam name="TCache">缓存类型</typeparam>
    /// <typeparam name="TDbReader">数据读取器类型</typeparam>
    public abstract partial class DataCache<TCache, TDbReader>
    {
        /// <summary>
        /// Replaced wholesale by ReadCaches in subclasses, so references held before a read point
        /// at the old list.
        /// </summary>
        public List<TCache> Caches;

        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="dataReader">数据</param>
        /// <param name="libName">知识类型词库名称</param>
        public abstract void ReadCaches(TDbReader dataReader, string libName);

        public DataCache()
        {
            Caches = new List<TCache>();
        }

        /// <summary>
        /// 构造方法，初始化缓存
        /// </summary>
        /// <param name="reader"></param>
        public DataCache(TDbReader reader)
        {
            Caches = new List<TCache>();
            // Calls the abstract ReadCaches before any subclass constructor body runs, so
            // overrides must not rely on subclass fields set there. libName is always empty from
            // here.
            ReadCaches(reader, "");
        }

        #region  清除缓存

        /// <summary>
        /// 清除缓存
        /// </summary>
        public virtual void Clear()
        {
            // Empties the list in place, so existing references see the clear.
            Caches.Clear();
        }
        #endregion
    }
}
