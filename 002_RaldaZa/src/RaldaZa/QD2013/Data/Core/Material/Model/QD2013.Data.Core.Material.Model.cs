/*
 * Empty serializable base type that CLB and CLZC derive from.
 */
using System;

namespace RaldaZa.QD2013.Data.Core.Material.Model
{
    /// <summary>
    /// 基础Model
    /// </summary>
    [Serializable]
    public class BaseModel
    {
        public BaseModel()
        {
        }
    }
}
