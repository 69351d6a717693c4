using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using Xunit;
using 工作特征和工作内容;
using static RaldaZa.QD2013.Tests.CommandJobTests;

namespace RaldaZa.QD2013.Tests
{
    // The work features and contents view, the unit-price window and the fee pages, run by their command names.
    public class FeaturesAndFeeTests
    {
        // Stands for the bill screen (not in the build yet), which hosts the item pages and is the
        // workspace's selection: its selected item is the bill item.
        sealed class BillHost : BaseDocumentExpansionView, IElementSelection, IXmSelectionFilter
        {
            public XmItem Item;
            public IXmSelectionFilter XmFilter => this;
            public IElementSelector Selector => null;
            public XmItem SelectItem => Item;
            public XmItem SelectDeItem => null;
            public XmItem SelectQdItem => Item;
            public GcCatalog SelectGcCatalog => null;
            public List<XmItem> SelectItems => new List<XmItem> { Item };
            public List<XmItem> SelectDeItems => new List<XmItem>();
            public List<XmItem> SelectDistinctItems => SelectItems;
            public IEnumerable<XmItem> SelectTopItemsPlus => SelectItems;
            public List<XmItem> DeItems => new List<XmItem>();
            public List<XmItem> QdItems => SelectItems;
        }

        // The item page as the program makes it (its plug-in's GenerateControl), on the bill screen.
        static T Page<T>(DocumentWorkspace ws, IViewExpansion plugin, XmItem item) where T : BaseExpansionView
        {
            var host = new BillHost { Item = item };
            ws.AddExpansionView("bill", host);
            var view = (T)plugin.GenerateControl();
            view.TopLevel = false;
            host.Controls.Add(view);
            view.Init((IDocumentWorkspace)ws);
            view.Visible = true;
            view.RefreshData();
            return view;
        }

        static string[] Names(IEnumerable<GcKeyValue> items) => items.Select(i => i.Name).ToArray();

        [Fact]
        public void WorkFeatures_AddMoveCopyAndPasteAFeatureLine_EachUndone()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            var tzs = qd.XmTz.XmTzItems;
            tzs.Add().Name = "A";
            tzs.Add().Name = "B";
            using (var ws = Open(doc))
            {
                var view = Page<WorkFeaturesAndWorkContentsFrm>(ws, new 特征及内容(), qd);
                var tree = view.OperatingTzTreeList;
                Assert.Equal(2, tree.Nodes.Count);

                Assert.True(view.InvokeAction("工作特征2.增加"));
                Assert.Equal(3, tzs.Count);
                Assert.Equal(3, tree.Nodes.Count);
                ws.UnDo();
                Assert.Equal(new[] { "A", "B" }, Names(tzs));

                view.RefreshData();
                tree.FocusedNode = tree.Nodes[1];
                Assert.True(view.InvokeAction("工作特征2.上移"));
                Assert.Equal(new[] { "B", "A" }, Names(tzs));
                ws.UnDo();
                Assert.Equal(new[] { "A", "B" }, Names(tzs));

                view.RefreshData();
                tree.FocusedNode = tree.Nodes[0];
                tree.Selection.Clear();
                tree.Selection.Add(tree.Nodes[0]);
                Assert.True(view.InvokeAction("工作特征2.复制"));
                Assert.True(view.InvokeAction("工作特征2.粘贴"));
                Assert.Equal(new[] { "A", "A", "B" }, Names(tzs));
                Assert.NotSame(tzs[0], tzs[1]);
                ws.UnDo();
                Assert.Equal(new[] { "A", "B" }, Names(tzs));
            }
        }
    }
}
