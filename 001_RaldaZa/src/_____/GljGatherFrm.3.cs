using System.Windows.Forms;
using RaldaZa.QD2013;
using System.Management;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.XtraVerticalGrid;
using DevExpress.Utils;
using DevExpress.XtraSplashScreen;

namespace 工料机汇总
{
    public partial class GljGatherFrm : BaseGclExpansionView
    {
#if SECOND_COPY
        //初始化
        public GljGatherFrm()
        {
            // InitializeComponent creates the designer-defined controls, so it must run before any
            // code in this form touches them; the base view's constructor has already run by this
            // point, before these controls exist.
            InitializeComponent();
        }
#endif
    }
}
