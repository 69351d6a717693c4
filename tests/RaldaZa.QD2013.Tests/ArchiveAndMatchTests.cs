using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.组价;
using RaldaZa.QD2013.QDBusiness.企业数据.组价库.业务;
using RaldaZa.QD2013.WorkSpace.Controls;
using RaldaZa.QD2013.WorkSpace.Forms;
using RaldaZa.UIControl;
using Xunit;

namespace RaldaZa.QD2013.Tests
{
    // The pricing-archive window (组价存档窗体) and the item-matching window (MatchItemsFrm); nothing in the program opens
    // either, so each is opened directly on a project with bill items.
    public class ArchiveAndMatchTests
    {
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        // Project > single project > unit project > sub-project holding bill "Wall" (10 m2, 300) with quota (2, one line of 3),
        // and a section row whose bill must stay out of the archive.
        static Document ArchiveProject()
        {
            var doc = new Document { Name = "P" };
            var fx = (Fxgc)doc.NewItem().NewItem().Add();
            fx.Name = "F";
            var qd = fx.XmItems.NewItem();
            qd.XmType = XmElementType.Qdx;
            qd.MC = "Wall";
            qd.SL = 10;
            qd.HJ = 300;
            var de = qd.NewItem();
            de.XmType = XmElementType.Dex;
            de.BH = "A1-1";
            de.SL = 2;
            de.HLItems.NewItem().SL = 3;
            var section = fx.XmItems.NewItem();
            section.XmType = XmElementType.Fbxj;
            var inner = section.NewItem();
            inner.XmType = XmElementType.Qdx;
            inner.MC = "Hidden";
            doc.OnAfterNewDocument();
            return doc;
        }

        static object Cell(cxTreeList tl, TreeListNode node, string tag)
        {
            return node.GetValue(tl.Columns.Cast<DevExpress.XtraTreeList.Columns.TreeListColumn>().First(c => (string)c.Tag == tag));
        }

        [Fact]
        public void Archive_ListsTheSubProjectBills_UploadCopiesTheQuotaOfTheChosenOne_TheServiceRefuses()
        {
            var doc = ArchiveProject();
            using (var form = new 组价存档窗体(CommandJobTests.Open(doc)))
            {
                form.Show();
                var tl = Field<cxTreeListPlus>(form, "tlItems");
                // The section row is skipped with its bill; the bill shows with its quota below it.
                var bill = tl.Nodes.Cast<TreeListNode>().Single();
                Assert.Equal("Wall", Cell(tl, bill, "名称"));
                Assert.IsType<Dex>(((XmGroupPriceDataPack)bill.Nodes[0].Tag).Model);

                // Ticking the choice column selects the bill; the upload builds its quota copies, then the service
                // refuses and the window says so.
                var choice = tl.Columns.Cast<DevExpress.XtraTreeList.Columns.TreeListColumn>().First(c => (string)c.Tag == "选择");
                tl.FocusedNode = bill;
                bill.SetValue(choice, true);
                var upload = Field<ToolStripButton>(form, "toolStripButton1");
                CommandJobTests.RunAll(() => { upload.PerformClick(); return true; }, f => f.Close());
                var dex = ((Qdx)((XmGroupPriceDataPack)bill.Tag).Model).Dexs.Single();
                Assert.Equal(new object[] { "A1-1", 2.0 }, new object[] { dex.Code, dex.Gcl });
                Assert.Equal(new[] { 3.0 }, dex.Xhls.Select(x => x.Hl));
            }
        }

        // The tag editor is for the bills' tags: focusing the bill row enables it, focusing its quota row disables it.
        [Fact]
        public void Archive_TheTagEditorIsEnabledOnTheBillRow_NotOnItsQuotaRow()
        {
            using (var form = new 组价存档窗体(CommandJobTests.Open(ArchiveProject())))
            {
                form.Show();
                var tl = Field<cxTreeListPlus>(form, "tlItems");
                var tags = Field<DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit>(form, "repTags");
                var bill = tl.Nodes.Cast<TreeListNode>().Single();
                tl.FocusedNode = bill.Nodes[0];
                Assert.False(tags.Enabled);
                tl.FocusedNode = bill;
                Assert.True(tags.Enabled);
            }
        }

        // Ticking the bill's choice column while its quota row is focused leaves the focus on the quota row.
        [Fact]
        public void Archive_TickingTheBillWhileItsQuotaRowIsFocused_KeepsTheFocusThere()
        {
            using (var form = new 组价存档窗体(CommandJobTests.Open(ArchiveProject())))
            {
                form.Show();
                var tl = Field<cxTreeListPlus>(form, "tlItems");
                var bill = tl.Nodes.Cast<TreeListNode>().Single();
                tl.FocusedNode = bill.Nodes[0];
                bill.SetValue(tl.Columns.Cast<DevExpress.XtraTreeList.Columns.TreeListColumn>().First(c => (string)c.Tag == "选择"), true);
                Assert.True(((XmGroupPriceDataPack)bill.Tag).Checked);
                Assert.Same(bill.Nodes[0], tl.FocusedNode);
            }
        }

        static XmItem Bill(XmList list, string name)
        {
            var x = list.NewItem();
            x.XmType = XmElementType.Qdx;
            x.MC = name;
            return x;
        }

        static XmItem Quota(XmItem bill, string name)
        {
            var x = bill.NewItem();
            x.XmType = XmElementType.Dex;
            x.MC = name;
            return x;
        }

        static void Click(Control owner, string text)
        {
            foreach (Control c in owner.Controls)
            {
                if (c is Button b && b.Text == text)
                {
                    b.PerformClick();
                    return;
                }
                Click(c, text);
            }
        }

        // The catalog tree shows a unit project's sub-project under it, as it does the unit project.
        [Fact]
        public void Match_CatalogTreeShowsTheSubProjectUnderItsUnitProject()
        {
            using (var form = new MatchItemsFrm(ArchiveProject()))
            {
                form.Show();
                var unit = Field<TreeView>(form, "z1WLni1SlA8").Nodes[0].Nodes[0].Nodes[0];
                Assert.Equal(new[] { "F" }, unit.Nodes.Cast<TreeNode>().Select(n => n.Text));
            }
        }

        static TreeListNode Row(cxTreeList tree, Func<TreeListNode, bool> match)
        {
            return tree.FindNodes(n => match(n)).First();
        }

        [Fact]
        public void Match_PairsTheUnitProjectBillsWithTheSingleProjectOnes_ThenTheirQuotas_AndUndoes()
        {
            // The single project holds the bills the unit project's bills are matched to.
            var doc = new Document { Name = "P" };
            var dx = doc.NewItem();
            var dw = dx.NewItem();
            var b1 = Bill(dx.XmItems, "Wall");
            var b1q = Quota(b1, "Wall quota");
            Bill(dx.XmItems, "Floor");
            var m1 = Bill(dw.XmItems, "Wall 2");
            var m1q = Quota(m1, "Wall 2 quota");
            Bill(dw.XmItems, "Roof");
            doc.OnAfterNewDocument();

            using (var form = new MatchItemsFrm(doc))
            {
                form.Show();
                var catalogs = Field<TreeView>(form, "z1WLni1SlA8");
                catalogs.SelectedNode = catalogs.Nodes[0].Nodes[0].Nodes[0];
                var source = Field<cxTreeList>(form, "TxnLuVScT61");
                var target = Field<cxTreeList>(form, "D1sL0GlfeJu");
                // Two unit bills unmatched, then the two single-project bills that nothing matches yet.
                Assert.Equal(4, source.Nodes.Count);
                Assert.Equal(new object[] { "Wall 2", "Roof", "Wall", "Floor" }, source.Nodes.Cast<TreeListNode>().Select(n => n.GetValue(source.Columns[1])));
                // The single project's bills come first on the other side (its unit projects' lists follow).
                Assert.Equal(new object[] { "Wall", "Floor", "Wall 2", "Roof" }, target.Nodes.Cast<TreeListNode>().Select(n => n.GetValue(target.Columns[1])));

                source.FocusedNode = source.Nodes[0];
                target.FocusedNode = target.Nodes[0];
                Click(form, "匹配");
                Assert.Same(b1, m1.RelationalItem);
                Assert.Equal(b1.Ident, m1.RelationalId);
                Assert.True(b1.IsMatched);
                // The matched pair is one row now, and the single-project bill no longer stands alone.
                Assert.Equal(3, source.Nodes.Count);
                Assert.Equal("Wall", source.Nodes[0].GetValue(source.Columns[4]));

                // Under the matched pair the quotas match.
                source.FocusedNode = Row(source, n => n.ParentNode != null && n.GetValue(source.Columns[1]).Equals("Wall 2 quota"));
                target.FocusedNode = target.Nodes[0].Nodes[0];
                Click(form, "匹配");
                Assert.Same(b1q, m1q.RelationalItem);

                source.FocusedNode = source.Nodes[0];
                Click(form, "取消匹配");
                Assert.Null(m1.RelationalItem);
                Assert.Equal(0, m1.RelationalId);
                Assert.False(b1.IsMatched);
                Assert.Equal(4, source.Nodes.Count);
            }
        }
    }
}
