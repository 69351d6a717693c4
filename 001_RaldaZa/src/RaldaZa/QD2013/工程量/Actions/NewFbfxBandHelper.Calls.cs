using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.Actions
{
    // 混淆调用的平名对应：各自转到 NewFbfxBandHelper.CalcCalls/.ViewCalls 中同型的帮助方法
    public partial class NewFbfxBandHelper
    {
        static void ClearCalcState(object element) => SetCalcState(element, false);
        // 定额行所属的清单行
        static object GetParentNode(object node) => ((TreeListNode)node).ParentNode;
    }
}
