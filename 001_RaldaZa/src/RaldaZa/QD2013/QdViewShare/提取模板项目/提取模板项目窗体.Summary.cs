using RaldaZa.QD2013;
using RaldaZa.QD2013.QdViewShare.CombineForm;
using Newtonsoft.Json;
using System.Windows.Forms;
using NPOI.HSSF.Util;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Newtonsoft.Json.Converters;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using RaldaZa.UIControl;
using DevExpress.Utils;

namespace RaldaZa.QD2013.QdViewShare.提取模板项目
{
    /// <summary>
    /// 提取模板项目窗体
    /// </summary>
    public partial class 提取模板项目窗体 : Form, ICombineInterface, IWorkspaceAction
    {
    }
}
