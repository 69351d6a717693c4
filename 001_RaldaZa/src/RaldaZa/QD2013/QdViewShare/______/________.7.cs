using RaldaZa.QD2013.Applica;
using RaldaZa.QD2013.Applica.ViewModels.模板联想;
using RaldaZa.QD2013.Applica.ViewModels.项目联想;
using RaldaZa.QD2013.Config;
using RaldaZa.QD2013.DB;
using RaldaZa.QD2013.Logic;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.提取模板项目;
using RaldaZa.QD2013.Model.标段分包;
using RaldaZa.QD2013.Model.模板联想;
using RaldaZa.QD2013.Model.模板项目关联;
using RaldaZa.QD2013.Model.模板项目树形;
using RaldaZa.QD2013.Model.计价程序.模板项目关联;
using RaldaZa.QD2013.Model.项目联想;
using RaldaZa.QD2013.Model.项目联想.子目列表;
using RaldaZa.QD2013.Model.项目联想.计算器;
using RaldaZa.QD2013.QdViewShare.CombineForm;
using RaldaZa.QD2013.Repository.提取模板项目;
using RaldaZa.QD2013.Util;
using RaldaZa.QdView.Commons;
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
