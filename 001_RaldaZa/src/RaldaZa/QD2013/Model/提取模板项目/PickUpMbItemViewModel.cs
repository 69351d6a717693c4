/*
 * Two serializable property-bag types derived from Element, with no logic of their own. Each
 * offers a parameterless constructor and one that forwards an owner object to the Element base
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace RaldaZa.QD2013.Model.提取模板项目
{
 [Serializable]
 public partial class PickUpMbItemViewModel:Element
    {

        /// <summary>
        /// Leaves every property at its default: strings and XmItem references are null, numbers 0
        /// and flags false. csItemList is also null, so callers must null-check it before
        /// iterating.
        /// </summary>
        public PickUpMbItemViewModel() { }
        public PickUpMbItemViewModel(object owner) : base(owner) { }
        public string BH { get; set; }
        public string DW { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string MC { get; set; }
        public double Gcl { get; set; }
        public string GclJss { get; set; }
        public string Xmtz { get; set; }
        public string MbBH { get; set; }
        public string MbLb { get; set; }
        /// <summary>
        /// 项目内部更改后模板中带的类别
        /// </summary>
        public string MbDefaultLb { get; set; }
        public bool IsMbLbSelected { get; set; }
        public double Xs { get; set; }
        public double DefXs { get; set; }
        public string MbDw { get; set; }
        public double MbGcl { get; set; }
        public string Gllb { get; set; }
        /// <summary>
        /// Jtwz, deItem and csItem are separate references that are not linked by this class, so
        /// setting one leaves the others unchanged.
        /// </summary>
        public XmItem Jtwz { get; set; }
        public string Lx { get; set; }
        public XmItem deItem { get; set; }
        public XmItem csItem { get; set; }

        // 工程量计算式项目下的所有定额子目计算子目  存储变量 定额编码 及数量
        public List<XmItem> csItemList { get; set; }
    }
/// <summary>
/// Repeats the IsMbLbSelected and Xs members of PickUpMbItemViewModel as a separate type, so values
/// are not shared between instances of the two.
/// </summary>
[Serializable]
public class PickUpMbItem : Element
    {
        /// <summary>
        /// As with the view model, properties start as null, 0 or false; Xs gets no factor at
        /// construction.
        /// </summary>
        public PickUpMbItem() { }
        public PickUpMbItem(object owner) : base(owner) { }
        public string DebmFw { get; set; }
        public string CsdeBm { get; set; }
        public string CsqdBh { get; set; }
        public string Lb { get; set; }
        public bool IsMbLbSelected { get; set; }
        public double Xs { get; set; }
    }
}
