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
using RaldaZa.QD2013.Properties;
using DevExpress.XtraBars;
using FastReport;
using FastReport.Export;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;
using Newtonsoft.Json;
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
