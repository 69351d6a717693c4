using System.Data;
using RaldaZa.Framework.Extension;

namespace RaldaZa.Framework.Data.Core
{
    /// <summary>
    /// 数据缓存基类
    /// </summary>
    /// <typeparam name="TCache">缓存类型</typeparam>
    public abstract class DataReaderCache<TCache> : DataCache<TCache, IDataReader> where TCache : new()
    {
        /// <summary>
        /// 构造方法，初始化缓存
        /// </summary>
        public DataReaderCache():base()
        {
         
        }

        /// <summary>
        /// 构造方法，初始化缓存
        /// </summary>
        /// <param name="reader"></param>
        public DataReaderCache(IDataReader reader):base(reader)
        {

        }

        #region  读取数据

        /// <summary>
        /// 读取数据
        /// </summary>
        /// <param name="dataReader">数据</param>
        /// <param name="libName">知识类型词库名称</param>
        public override void ReadCaches(IDataReader dataReader, string libName)
        {
            // Field2PropName maps each column name to a property name before matching; the default
            // keeps names unchanged. Subclasses override it when columns and properties are named
            // differently.
            Caches = dataReader.ToList<TCache>(Field2PropName);
        }

        #endregion

        #region 数据库字段名与类属性名转换

        /// <summary>
        /// 数据库字段名转类属性名
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        protected virtual string Field2PropName(string name)
        {
            // Identity mapping, so columns must match property names as the ToList extension
            // compares them.
            return name;
        }
        #endregion
    }
}
