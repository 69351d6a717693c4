#region

using System;

#endregion

namespace RaldaZa.QD2013.Data.Entity
{
    /// <summary>
    /// 对象:评价信息表
    /// 
    /// </summary>
    [Serializable]
    public partial class PJXXB
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public PJXXB()
        {
            // OnCreated is a partial method; if no other part of PJXXB implements it, the compiler
            // removes this call, so construction only leaves PJGC null.
            OnCreated();
        }
        /// <summary>
        /// PJGC
        /// </summary>
        public string PJGC { get; set; }
        /// <summary>
        /// 在创建时执行自定义的方法
        /// </summary>
        partial void OnCreated();

    }
}
