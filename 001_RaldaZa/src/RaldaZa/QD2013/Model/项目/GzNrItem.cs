/*
 * A key/value item whose MC maps onto Name, and whose Shown flag decides which of MC or Value
 * GetTzText returns.
 */
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using Newtonsoft.Json;
using System;

namespace RaldaZa.QD2013.Model.项目
{
    /// <summary>
    /// 工作内容项
    /// </summary>
    [Serializable]
    public class GzNrItem : GcKeyValue
    {
        private bool _Shown;
        /// <summary>
        /// 段落开关，是否显示段落开关具有层级关系
        /// </summary>
        public bool Shown { get => _Shown; set => _Shown = value; }
        /// <summary>
        /// 重写名称属性
        /// </summary>
        public override string MC { get => Name; set => Name = value; }
        /// <summary>
        /// 获取托柱文本
        /// </summary>
        /// <returns></returns>
        public string GetTzText()
        {
            string result = this.Value;
            // Shown with a non-empty MC yields MC; otherwise Value is returned. For example, Shown
            // false with MC 挖土 and Value 2m gives "2m".
            if (Shown && !string.IsNullOrEmpty(this.MC))
            {
                result = this.MC;
            }
            return result;
        }
    }

}
