// Joins of the standard-conversion page's pieces: the scrambled calls of StandardConversionFrm.2.cs
// are its plain-named twins in StandardConversionFrm.5.cs; the other version's fields and rule sets
// (StandardConversionFrm.cs) are the ones the designer piece and .2 name under another form.
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using RaldaZa.QD2013.HsUI;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.换算;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.UIControl;

namespace 标准换算
{
    public partial class StandardConversionFrm : ISupportInitialize
    {
        private const string 缺省换算系数 = "缺省换算系数";

        // 吨位换算：每种主材一个弹出选材料的操作器
        private List<PopUIcontroler> nBtaouADiNO => _所有操作器列表;
        private cxTreeList yv4aobLjNCD => GclXsTreeList;
        private TreeListColumn K3ZaooPwE6u => itemId;
        private RepositoryItem Mh1aokZ8isI => repositoryItemCheckEdit1;
        private CrHsItem S7KaoGar35J { get => 厚度换算文件; set => 厚度换算文件 = value; }
        private CrHsItem 当前厚度换算文件 { get => 厚度换算文件; set => 厚度换算文件 = value; }
        private IEnumerable<KdHsItem> 当前宽度换算文件 { get => 宽度换算文件; set => 宽度换算文件 = value; }
        private List<IEnumerable<TonHsItem>> 当前吨位单价文件 { get => 主材吨位修改产生的单价文件; set => 主材吨位修改产生的单价文件 = value; }
        private readonly 费用取值器 QpjaoSD1dwg = new 费用取值器();

        // 换算规则集
        private static CrHsHelper 厚度换算管理集 => CrhsUtils.HsHelper;
        private static KdHsHelper 宽度换算管理集 => KdhsUtils.HsHelper;
        private static TonHsHelper 电解铜吨位换算管理集 => TonHsUtils.TonHsHelper;
        private static TonHsHelper 铜绞线吨位换算管理集 => TonHsUtils.SjHsHelper;

        private List<HLItem> 获取主材列表(XmItem item) => GetCheckedHLItems(item);
        private void 填充主材列表() => BuildHsItems();
        private void 填充系数列表() => InitBzHsXsItems();
        private List<HsItem> GetHsItem() => GetHsItems();
        private CrHsItem GetCurrentHsItem() => GetCrHsItem();
        private List<HLItem> GetHLList(XmItem item) => GetCheckedHLItems(item);
        private void fEVavvKn6Pv(XmItem item) => 设置材料吨位(item);

        // 设计器接的事件
        private void repositoryItemPopupContainerEdit1_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e) => PopupContainerEdit_QueryResultValue(sender, e);
        private void repositoryItemCheckEdit1_CheckedChanged(object sender, System.EventArgs e) => HandleMainTreeListEvent(sender, e);
        private void StandardConversionFrm_Click(object sender, System.EventArgs e) => HandleMainTreeListEvent(sender, e);

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        // 乱名调用：StandardConversionFrm.5.cs 中的同名助手
        internal static void IKy9X95vNmODRpOj5RV4(object a, object b) => SetHsItemHSLB(a, b);
        internal static object vyW4Gv5vmdC2g5Dkldr4(object a) => GetKdHsName(a);
        internal static void WocPro5vzpZx3YZXNefR(object a, object b) => SetHsItemHSNR(a, b);
        internal static void MI1k4d5SrFE5FVSZdp5C(object a, object b) => SetHsItemHSNR2(a, b);
        internal static object M2FEqo5SECVbb7FWLucy(object a, object b, object c) => ConcatThree(a, b, c);
        internal static object T3vEF25SGwMfYjelVaxD(object a) => GetCrHsMc(a);
        internal static double Veo9U65S2GI8sEXUFJK5(object a) => GetCrHsDefVar(a);
        internal static bool gs6Akx5SqquNWwSmwQ1d(object a) => IsNotNullOrEmptyString(a);
        internal static object avkhKn5SbvhUtO9hdO7Q(object a) => GetCrHsDw2(a);
        internal static object W3kKAM5S6hmwfrk8NODC(object a, object b, object c, object d) => ConcatFour(a, b, c, d);
        internal static object aOYvRJ5SclsMW3mXusdd(object a) => GetHsItemHSLB(a);
        internal static object drtEbF5SJ4vHTwvg7ZZ6(object a) => GetCrHsDw1(a);
        internal static object PyD8Ei5SKSHfsGvaatoV(object a) => ConcatArray(a);
        internal static double War6WP5SMJOPefbPvAA0(object a) => GetCrHsDefVar2(a);
        internal static void Kn5PGs5ST8L5P1OiDAni(object a, bool b) => SetHsItemIsDeDj2(a, b);
        internal static int yPIJi85SXBhbe7P174EK(object a) => GetTonHsGroupListCount(a);
        internal static object IECrbM5vn4MQJ2nIpBxT(object a) => GetFilterSelectDeItem(a);
        internal static object MCwAGp5v9XbxhCshZcp2(object a) => GetSelectionXmFilter(a);
        internal static object Pyh5Dq5vUX2ITwaEyEBr(object a) => GetWorkspaceSelection(a);
        internal static object eDMCYV5vtltOQdAuow9c(object a) => GetViewWorkspace(a);
        internal static void WF9aVn5SCXyyZsWZibkX(object a, object b) => SetHsItemTongHsMaterialName(a, b);
        internal static object JoXrfb5vgGtYYUwyH77F(object a) => GetClMC(a);
        internal static object avPQs95SWygXRlRaXdB9(object a) => GetClBH(a);
        internal static object tbhdYE5Sur7fZml4KPWA(object a) => GetClGG(a);
        internal static void FyeVkP5Sd6EZD6TgVccf(object a, int b) => SetPopCount(a, b);
        internal static int nXAedY5vFh76XaEgaKZA(object a) => GetHLItemCount(a);
        internal static void k4WkFY5St930O8mVuZVA(object a, object b) => SetHsItemTonHLItem(a, b);
        internal static void kT7MEF5SUe3FmqIHo8IV(object a, int b) => SetColumnWidth(a, b);
        internal static object WMXlVb5S9xtoZfUqK3u4(object a) => GetHsItemHSNR(a);
        internal static object EIWolh5SnMgB5mhuwaNq(object a) => GetEventNode(a);
        internal static bool JA5htq5SkVgspPeaHs3e(object a, object b) => StringsDiffer(a, b);
        internal static object o9fkL15SBMqVf4G1maTE(object a) => GetColumnFieldName(a);
        internal static object c6FLAa5Si3Qi6lRPJU6Q(object a) => GetEventColumn(a);
        internal static object FC7AcM5SeyVbSWfgB8Qc(object a) => GetNodeTag(a);
        internal static void QjnK7c5Sxp89uZFav4Af(object a, object b) => SetColumnEdit(a, b);
        internal static object jG3bpC5S5hR1ghxyJpWP(object a) => GetTreeFocusedNode(a);
        internal static object h8GjU65SAEKtyx8Rt6oa(object a) => GetPopTongHsMaterialDataItem(a);
        internal static object aXkRHg5ShDNiKXwclJYC(object a) => GetTongHsMaterialBH(a);
        internal static object sbR1fE5SyZ2X8UrXIbZs(object a) => GetTongHsMaterialMC(a);
        internal static object VqmKDM5SssGpGadgiW5o(object a) => GetTongHsMaterialGG(a);
        internal static void we28Tu5SIOSoeT1easOh(object a, object b) => SetQueryResultValue(a, b);
        internal static bool q1cPBi5SZtfrM8v4ssLt(object a) => GetPopIsYb2Xb(a);
        internal static void FRcvrp5SQQrr2nbviYyh(object a) => CloseTreeEditor(a);
    }

    /// <summary>费用取值器：取费用值时所对的工料机</summary>
    public class 费用取值器
    {
        public HLItem HL { get; set; }
    }
}
