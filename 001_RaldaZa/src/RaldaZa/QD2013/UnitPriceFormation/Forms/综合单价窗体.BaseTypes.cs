using System.Windows.Forms;
using RaldaZa.QD2013.DAL;
using RaldaZa.UIControl;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013;
using DevExpress.XtraTreeList;

using System.Data.SQLite;
using 总价措施费扩展.共享;
using 总价措施费扩展.综合单价.接口;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars.Ribbon;
using 综合单价窗体=RaldaZa.QD2013.UnitPriceFormation.Forms.综合单价窗体;

namespace RaldaZa.QD2013.UnitPriceFormation.Forms
{
    public partial class 综合单价窗体 : BaseZjCsFyExpansionView,IZhDjFormExpansion
    {
        
    }
}
