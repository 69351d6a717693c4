using RaldaZa.QD2013.BaseForm;
using RaldaZa.UIControl;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using System.Windows.Forms;
using TreeListNode = DevExpress.XtraTreeList.Nodes.TreeListNode;

namespace 签证及索赔计价表
{
    public partial class 签证及索赔计价表窗体 : BaseQtFyExpansionView, IBaseQzjspFormExpansion
    {
    }
}
