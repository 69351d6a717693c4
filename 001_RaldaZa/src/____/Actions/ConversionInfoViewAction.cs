/*
 * Abstract base for actions on the conversion-info form view. It exposes the view's list tree
 * control so derived actions can work on it, and the property returns null while no view is
 * attached.
 */
using RaldaZa.UIControl;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;

namespace 换算信息.Actions
{
    /// <summary>
    /// 换算信息扩展窗体视图基类操作类
    /// </summary>
    public abstract class ConversionInfoViewAction : DocumentViewExpansionAction<ConversionInfoFrm>
    {
        /// <summary>
        /// 初始化一个ConversionInfoViewAction新实例
        /// </summary>
        /// <param name="view"></param>
        public ConversionInfoViewAction(ConversionInfoFrm view)
            : base(view)
        { }
        /// <summary>
        /// 清单树控件
        /// </summary>
        public cxTreeList OperatingTreeList
        {
            get
            {
                return View == null ? null : View.OperatingTreeList;
            }
        }
    }
}
