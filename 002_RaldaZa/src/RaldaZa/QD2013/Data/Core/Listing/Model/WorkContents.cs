using System;

namespace RaldaZa.QD2013.Data.Core.Listing.Model
{
    /// <summary>
    /// 工作内容实体类
    /// </summary>
    [Serializable()]
    public class WorkContents
    {
        /// <summary>
        /// 内码
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string DW { get; set; }
        /// <summary>
        /// 构造
        /// </summary>
        public WorkContents()
        { }
    }
}
