#region

using System;

#endregion

namespace RaldaZa.QD2013.Data.Entity
{
    /// <summary>
    /// 对象:PROJECTTYPE
    /// 
    /// </summary>
    [Serializable]
    public partial class ProjectType
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ProjectType()
        {
            // Any custom setup for ProjectType belongs in an implementation of OnCreated in
            // another partial file, since this constructor only calls that hook and ID starts at
            // zero.
            OnCreated();
        }
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// TypeName
        /// </summary>
        public string TypeName { get; set; }
        /// <summary>
        /// 在创建时执行自定义的方法
        /// </summary>
        partial void OnCreated();

    }
}
