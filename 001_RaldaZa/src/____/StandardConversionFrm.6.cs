using RaldaZa.Business;
using RaldaZa.QD2013;
using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraSpreadsheet.Model;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.Utility.Element;
using RaldaZa.工程造价管理平台;
using RaldaZa.标准数据选择器;
using RaldaZa.QD2013.Forms;
using RaldaZa.QD2013.Properties;
using DevExpress.XtraBars;
using RaldaZa.工程管理.工程变更.变更条件;
using RaldaZa.工程管理.变更索赔.材料确认;
using FastReport;
using FastReport.Export;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Lib;
using System.Windows.Forms;
using 标准换算.Properties;
using RaldaZa.Drawing;
using System.Data.SQLite;
using Newtonsoft.Json;
using WebSvrUtility;
using List = System.Collections.Generic.List<System.Tuple<string, object>>;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;

namespace 标准换算
{
    /// <summary>
    /// 标准部件换算
    /// </summary>
    public partial class StandardConversionFrm : BaseGclExpansionView
    {
    }
}
