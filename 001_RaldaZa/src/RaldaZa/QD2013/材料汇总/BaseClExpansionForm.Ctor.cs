/*
 * Creates the form's two band helpers when the form is constructed, passing each one this form. It
 * also holds the backing field for the tree list being operated on, which the property in the
 * other part of the class exposes.
 */
using System;
using System.Windows.Forms;

using RaldaZa.UIControl;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.材料汇总
{
    public partial class BaseClExpansionForm : RaldaZa.QD2013.BaseDocumentExpansionView
    {
        #region 成员变量
        /// <summary>
        /// 主要材料价格列带操作帮助类实例
        /// </summary>
        [NonSerialized]
        public QD2013.材料汇总.主要材料价格表.Actions.ZyclPriceBandHelper BandHelper;

        /// <summary>
        /// 材料列带操作帮助类实例
        /// </summary>
        [NonSerialized]
        public QD2013.材料汇总.主要材料价格表.Actions.ZgjMaterialBnadHelper ZgBandHelper;

        cxTreeList _OperatingTreeList = null;
        #endregion

        #region 构造函数
        public BaseClExpansionForm()
        {
            // Both helpers are assigned in the constructor, so after construction neither field is
            // null unless it is reassigned later.
            BandHelper = new QD2013.材料汇总.主要材料价格表.Actions.ZyclPriceBandHelper(this);
            ZgBandHelper = new QD2013.材料汇总.主要材料价格表.Actions.ZgjMaterialBnadHelper(this);
        }
        #endregion
    }
}
