using RaldaZa.Admin;
using RaldaZa.CommonBase;
using RaldaZa.Data;
using RaldaZa.General;
using RaldaZa.PrintTemplateEngine;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Base;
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
using RaldaZa.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using RaldaZa.UIControl;
using RaldaZa.QDB;
using RaldaZa.QD2013.System;
using RaldaZa.QD2013.QdViewShare.新建项目;
using DevExpress.Utils;
using 清单计价VSTO.UI;
using RaldaZa.QD2013.QdViewShare.更多功能;

namespace RaldaZa.QD2013.QdViewShare.提取模板项目
{
    /// <summary>
    /// 提取模板项目窗体
    /// </summary>
    public partial class 提取模板项目窗体 : Form, ICombineInterface, IWorkspaceAction
    {
    }
}
