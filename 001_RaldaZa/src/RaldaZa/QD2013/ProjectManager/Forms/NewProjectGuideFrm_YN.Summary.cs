using System.Windows.Forms;

using RaldaZa.Framework.Core;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.TemplateCenter;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDBusiness.文件调整.Derived_WjtzXm;
using RaldaZa.QD2013.Report.FastReport1;

namespace RaldaZa.QD2013.ProjectManager.Forms
{
    /// <summary>
    /// 新工程指南向导窗口类，允许创建新工程。
    /// </summary>
    public partial class NewProjectGuideFrm_YN : Form
    {
    }
}
