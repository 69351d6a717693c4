using System.Windows.Forms;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.详细对比.Actions;
using RaldaZa.UIControl;

namespace RaldaZa.Shell
{
    /// <summary>
    /// 详细对比 (the view of the plug-in 详细对比 in the item, other-fee, material, summary and measure
    /// pages): the active catalog's items, read-only, banded through its BandHelper.
    /// </summary>
    public class MainForm : BaseExpansionView
    {
        private readonly cxTreeList tlItems = new cxTreeList { Dock = DockStyle.Fill };
        private readonly BandHelper bandHelper;

        public MainForm()
        {
            foreach (var c in new[] { "BH|编号", "MC|名称", "DW|单位", "SL|工程量", "DJ|单价", "HJ|合价" })
                tlItems.AddColumn(caption: c.Split('|')[1], fieldName: c.Split('|')[0]);
            Controls.Add(tlItems);
            bandHelper = new BandHelper(this) { ReadOnly = true };
            Text = "详细对比";
        }

        public cxTreeList OperatingTreeList => tlItems;

        public override void Init(IDocumentWorkspace workspace)
        {
            base.Init(workspace);
            RefreshData();
        }

        public override void RefreshData()
        {
            GcCatalog catalog = Workspace?.ActiveCatalog;
            var cur = tlItems.FocusedNode?.Tag as Element;
            bandHelper.Band(tlItems, catalog?.XmItems, cur == null ? 0L : cur.Ident, null, true);
        }
    }
}
