#region using

using System;
#endregion

namespace RaldaZa.QD2013.Data.Entity
{
    /// <summary>
    /// 对象:RationCatalog
    /// 
    /// </summary>
    [Serializable]
    public partial class RationCatalog
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public RationCatalog()
        {
            // ParentID is a string, while ID is an int, so parent links in the catalog tree are
            // matched by text rather than by the numeric ID. A null ParentID, which is what the
            // constructor leaves, carries no parent. OnCreated runs before any property is
            // assigned.
            OnCreated();
        }
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// Idx
        /// </summary>
        public int? Idx { get; set; }
        /// <summary>
        /// name
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 上级段名
        /// </summary>
        public string ParentID { get; set; }
        /// <summary>
        /// Descr
        /// </summary>
        public string Descr { get; set; }
        /// <summary>
        /// Condition
        /// </summary>
        public string Condition { get; set; }
        /// <summary>
        /// 在创建时执行自定义的方法
        /// </summary>
        partial void OnCreated();

    }
}
