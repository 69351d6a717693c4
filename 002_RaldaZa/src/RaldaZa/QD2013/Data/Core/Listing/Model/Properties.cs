using System;

namespace RaldaZa.QD2013.Data.Core.Listing.Model
{
    /// <summary>
    /// 属性类
    /// </summary>
    [Serializable()]
    public class Properties
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 编码
        /// </summary>
        public int BH { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Held as a single string rather than a collection, so callers decide its internal format;
        /// it may be null and is serialized with the record.
        /// </summary>
        public string DetailLst { get; set; }
        /// <summary>
        /// 构造
        /// </summary>
        public Properties()
        { }
    }
}
