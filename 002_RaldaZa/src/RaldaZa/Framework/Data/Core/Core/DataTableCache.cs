using System.Data;
using RaldaZa.Framework.Data.Core;
using RaldaZa.Framework.Extension;

namespace RaldaZa.Framework.Data.Core.Core
{
    /// <summary>
    /// 数据缓存基类
    /// </summary>
    /// <typeparam name="TCache">缓存类型</typeparam>
    public abstract class DataTableCache<TCache> : DataCache<TCache, DataTable> where TCache : new()
    {
        /// <summary>
        /// 构造方法，初始化缓存
        /// </summary>
        public DataTableCache() : base()
        {

        }

        /// <summary>
        /// 构造方法，初始化缓存
        /// </summary>
        /// <param name="reader"></param>
        public DataTableCache(DataTable reader) : base(reader)
        {

        }
    
        #region  读取数据

        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="dataTable">数据</param>
        /// <param name="libName">知识类型词库名称</param>
        public override void ReadCaches(DataTable dataTable, string libName)
        {
            // Columns are mapped by the extension's own rules, with no name conversion hook as the
            // reader cache has. libName is unused.
            Caches =RaldaZa.Framework.Extension.DataTableExtension.ToList<TCache>(dataTable);  
        }

        #endregion
    }
}
