using System;

namespace RaldaZa.QD2013.Data.Core.Standard.Model
{
    /// <summary>
    /// 数据模型
    /// </summary>
    [Serializable]
    public class BaseModel
    {
        /// <summary>
        /// 无参数构造
        /// </summary>
        public BaseModel()
        { }
    }
}
