using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;

namespace 标准换算
{
    /// <summary>
    /// 标准换算界面
    /// </summary>
    public partial class StandardConversionFrm : RaldaZa.QD2013.BaseGclExpansionView
    {
    }
}
