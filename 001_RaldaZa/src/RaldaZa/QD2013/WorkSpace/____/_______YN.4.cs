using RaldaZa.Analysis;
using RaldaZa.Begin;
using RaldaZa.CustomControl;
using RaldaZa.EditDoc;
using RaldaZa.EventControl;
using RaldaZa.PublicFunction;
using RaldaZa.QDAccess;
using RaldaZa.QDAccess.功能执行;
using RaldaZa.QDAccess.功能执行.系统功能;
using RaldaZa.QDAccess.功能执行.系统管理;
using RaldaZa.QDAccess.提取数据;
using RaldaZa.QDAccess.数据修改;
using RaldaZa.QDAccess.显示设置;
using RaldaZa.QDAccess.表格数据;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.PropertyHelper;
using RaldaZa.QD2013.PropertyHelper.新增数据;
using RaldaZa.QD2013.PropertyHelper.编辑保存;
using RaldaZa.QD2013.PropertyHelper.重新编号;
using RaldaZa.QD2013.PropertyHelper.重新统计;
using RaldaZa.QD2013.PropertyHelper.Lib;
using RaldaZa.QD2013.WorkSpace;
using RaldaZa.UIControl;
using RaldaZa.WellCustom;
using RaldaZa.XMLMapSet;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using System.Windows.Forms;


namespace RaldaZa.QD2013.WorkSpace.输入设置
{
    /// <summary>
    /// 设置工程属性
    /// </summary>
    public partial class 工程属性窗体_YN : Form
    {
        /// <summary>
        /// Exposes the designer field xc_工程属性TreeList under the name cx_工程属性TreeList, so both names
        /// refer to the same tree list.
        /// </summary>
        private RaldaZa.UIControl.cxTreeList cx_工程属性TreeList
        {
            get { return this.xc_工程属性TreeList; }
            // Assigning only changes the field reference; the control that InitializeComponent
            // added to tab_基本信息 stays in that tab's Controls.
            set { this.xc_工程属性TreeList = value; }
        }
    }
}
