using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace 设备汇总
{
    /// <summary>
    /// 设备汇总: the equipment of the selected unit (its ZpsSbItems) in one grid, written from what
    /// its actions and band helper read (设备汇总.Actions).
    /// </summary>
    public class EquipmentSummaryForm : BaseDocumentExpansionView
    {
        private readonly cxTreeList tlMain = new cxTreeList { Name = "tlMain", Dock = DockStyle.Fill };

        public EquipmentSummaryForm()
        {
            foreach (string[] c in new[] { new[] { "BH", "编码" }, new[] { "MC", "名称" }, new[] { "GG", "规格" }, new[] { "DW", "单位" }, new[] { "CC", "出厂" }, new[] { "SL", "数量" } })
                tlMain.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = c[0], Caption = c[1], Visible = true });
            Controls.Add(tlMain);
            Text = "设备汇总";
        }

        public object OperatingTreeList => tlMain;

        public object SelectCatalog => Workspace?.ActiveCatalog;

        public object SelectItem => tlMain.FocusedNode?.Tag;

        public TreeListNode FocusedNode => tlMain.FocusedNode;

        public SbItemList SbItemList { get; private set; } = new SbItemList();

        public override void RefreshData()
        {
            SbItemList = new SbItemList();
            if (SelectCatalog is Fxgc fx)
            {
                foreach (ZpsClItem sb in fx.ZpsSbItems)
                    SbItemList.Add(new SbHzItem { BH = sb.BH, MC = sb.CLMC, GG = sb.CLGG, DW = sb.CLDW, CC = sb.CC, SL = sb.SL });
            }
            tlMain.ClearNodes();
            foreach (SbHzItem item in SbItemList)
                tlMain.AppendNode(new object[] { item.BH, item.MC, item.GG, item.DW, item.CC, item.SL }, null, item);
        }

        public void RefreshActiveExpansionView(bool isOnlyRepaint)
        {
            if (!isOnlyRepaint)
                RefreshData();
            tlMain.RefreshDataSource();
        }
    }
}
