using System.Windows.Forms;
using DevExpress.XtraTreeList;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工;
using RaldaZa.QD2013.Model.工具类;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model.验工.目录;
using RaldaZa.QD2013.Model.验工.调差;
using RaldaZa.QD2013.Model.验工.项目;
using RaldaZa.UIControl;
using RaldaZa.QD2013.材料汇总.Helper;


namespace RaldaZa.QD2013.材料汇总
{
    public partial class MaterialSummaryYgForm : BaseDocumentExpansionView, IElementSelector, IMaterialSummaryView
    {
    }
}
