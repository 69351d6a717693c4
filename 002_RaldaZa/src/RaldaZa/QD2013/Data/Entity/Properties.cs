#region

using System;

#endregion

namespace RaldaZa.QD2013.Data.Entity
{
    /// <summary>
    /// 对象:Properties
    /// 
    /// </summary>
    [Serializable]
    public partial class Properties
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public Properties()
        {
            // The hook runs before any property is set by an object initializer, so an OnCreated
            // body sees ID as zero and BH, Name and DetailLst as null, whatever values the caller
            // passes.
            OnCreated();
        }
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// BH
        /// </summary>
        public int? BH { get; set; }
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 目录
        /// </summary>
        public String DetailLst { get; set; }
        /// <summary>
        /// 在创建时执行自定义的方法
        /// </summary>
        partial void OnCreated();

    }
}
