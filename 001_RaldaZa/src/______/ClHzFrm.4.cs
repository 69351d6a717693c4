using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using RaldaZa.Utility;
using DevExpress.XtraGrid;
using RaldaZa.QD2013;
//窗体的命名空间为所属功能包+"扩展"
namespace 材料汇总扩展
{
    /// <summary>
    /// 窗体部分
    /// </summary>
    public partial class ClHzFrm : BaseClhzExpansionView, IBaseClhzFormExpansion
    {

    }
}
