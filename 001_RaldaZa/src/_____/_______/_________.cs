/*
 * Adds a view named "材料检验试验费" to the host as a QtFyViewExpansion. GenerateControl supplies its
 * control, and GetName supplies its display name.
 */
using System.Collections.
Generic;
using RaldaZa.QD2013;
using RaldaZa.Framework.Core;
using System.Windows.Forms;

namespace 其他费扩展.材料检验试验费
{
    /// <summary>
    /// 材料检验试验费的扩展
    /// </summary>
    public class 材料检验试验费插件 : QtFyViewExpansion
    {
        #region IViewExpansion 成员

        /// <summary>
        /// 生成报表的View
        /// </summary>
        /// <returns></returns>
        public override System.Windows.Forms.Control GenerateControl()
        {
            // A new form is created on each call, and the plugin keeps no reference to it.
            Control control = new 材料检验试验费窗体();
            return control;
        }


        /// <summary>
        /// 扩展的显示名称
        /// </summary>
        /// <returns></returns>
        public override string GetName()
        {
            return "材料检验试验费";
        }

        #endregion
    }
}
