using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Actions
{
    // 混淆调用的平名对应：各自转到 NewFbfxBandHelper.CalcCalls/.ViewCalls 中同型的帮助方法
    public partial class NewFbfxBandHelper
    {
        // 复制来的子目下每条工料机：按工程材料表汇总（SumHlItem 是本类唯一的 HLItem 动作）
        private void AWaaGHI1jMw(HLItem hlItem) => SumHlItem(hlItem);

        static bool gC9WxVeUZAUjWgNQV84b(object text) => IsNullOrEmptyString(text);
        static object yqg8TOeiVZOUxgIi1ykQ(object hlItem) => GetClBh(hlItem);
        static object KjCvKHeU99y3hnpDNq7M(object document) => GetDocumentHelpers(document);
        static object oVf6ExeUnIOj69fOWqVg(object helpers) => GetCljgHelper(helpers);
        static object g9ooBheUiuv79bDGdgM5(object cljgHelper, object clItem, bool first, bool second) => FindAndNewMaterial(cljgHelper, clItem, first, second);
        static void K2SQ8geUWs0qacQ8iRk5(object clItem, object bh) => SetClBh(clItem, bh);
        static object KnQEk5eUB4o9VjgXKbb2(object clItem) => GetClBh(clItem);
        static void OuRerUeiR10g7Lx4vnss(object element) => SetCalcState(element, false);
        static object vFSSA0eifOo0IVYslaCg(object treeList) => GetFocusedNode(treeList);
        // 定额行所属的清单行
        static object KtTTkbeigYJELr0DV0QL(object node) => ((TreeListNode)node).ParentNode;
    }
}
