using System.Windows.Forms;
using RaldaZa.Common;
using RaldaZa.QD2013;
using System.Management;
using RaldaZa.StructuredLayout;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using RaldaZa.UIControl;
using RaldaZa.UIControl.classname;
using RaldaZa.UIControl.replace;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QuantityManager;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.StyleFormatConditions;
using DevExpress.XtraVerticalGrid;
using DevExpress.Utils;
using RaldaZa.Password;
using RaldaZa.UIControl.Logic;
using DevExpress.XtraSplashScreen;
using RaldaZa.DataItem.Patch;
using RaldaZa.UIControl.replace2017;
using RaldaZa.UIControl.Logic_Const;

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
