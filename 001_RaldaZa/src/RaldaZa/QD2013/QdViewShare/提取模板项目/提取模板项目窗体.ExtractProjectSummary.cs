using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.提取模板项目;
using RaldaZa.QD2013.QdViewShare.CombineForm;
using RaldaZa.UIControl;
using DevExpress.XtraEditors.Repository;
using System.Windows.Forms;

namespace RaldaZa.QD2013.QdViewShare.提取模板项目
{
    /// <summary>
    /// 提取工程
    /// </summary>
    public partial class 提取模板项目窗体 : Form, ICombineInterface, IWorkspaceAction, IBaseAction
    {
    }
}
