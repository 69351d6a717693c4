/*
 * Exposes the tree list on the basic-info tab under a second name; both names read and write one
 * field.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace;
using RaldaZa.UIControl;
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
        private RaldaZa.UIControl.cxTreeList cx_工程属性TreeList
        {
            get { return this.xc_工程属性TreeList; }
            // Assigning changes only the field; the control InitializeComponent put on tab_基本信息
            // stays there.
            set { this.xc_工程属性TreeList = value; }
        }
    }
}
