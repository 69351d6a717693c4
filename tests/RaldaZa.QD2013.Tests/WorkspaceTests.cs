using System.Linq;
using RaldaZa.QD2013.Model;
using Xunit;

// Mono's Windows Forms breaks when forms are made on several threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RaldaZa.QD2013.Tests
{
    public class WorkspaceTests
    {
        static DocumentWorkspace Open(Document doc)
        {
            var ws = new DocumentWorkspace();
            ws.InitDocument(doc);
            return ws;
        }

        [Fact]
        public void BillItemChange_UndoneAndRedone()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            using (var ws = Open(doc))
            {
                ws.Dirty = false;
                Assert.True(ws.Runer.PerformElementChange(qd, x => { x.SL = 25; x.MC = "Wall"; return true; }, false));
                Assert.True(ws.Dirty);
                doc.Calced = true;

                ws.UnDo();
                Assert.Equal(10, qd.SL);
                Assert.Null(qd.MC);
                Assert.False(doc.Calced);
                ws.History.Redo();
                Assert.Equal(25, qd.SL);
                Assert.Equal("Wall", qd.MC);
                ws.UnDo();
                Assert.Equal(10, qd.SL);
            }
        }

        [Fact]
        public void CatalogMoveUpCommand_FoundByItsNameMovesTheUnitProjectAndIsUndone()
        {
            var doc = DocumentModelTests.NewProject(out _, out _, out _);
            var dx = doc.Catalogs[0];
            var first = dx.Catalogs[0];
            var second = dx.NewItem();
            using (var ws = Open(doc))
            {
                ws.RefreshNodes();
                ws.GoTofocus(second);
                Assert.True(ws.InvokeAction("目录.上移"));
                Assert.Equal(new[] { second, first }, dx.Catalogs.ToArray());
                Assert.Same(second, ws.CatalogView.TreeView.Nodes[0].Nodes[0].Nodes[0].Tag);

                // The first entry stays put and records nothing.
                Assert.True(ws.InvokeAction("目录.上移"));
                Assert.Single(ws.History.UndoStack);
                ws.UnDo();
                Assert.Equal(new[] { first, second }, dx.Catalogs.ToArray());
            }
        }

        [Fact]
        public void UndoCommand_FoundByItsAttributeUndoesAndRecordsNothing()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            using (var ws = Open(doc))
            {
                var undo = ActionUtils.CreateActionByAssembly<IWorkspaceAction>(typeof(DocumentWorkspace).Assembly, "工程.撤销", 1, new object[] { ws });
                Assert.Equal("UnDoAction", undo.GetType().Name);
                ws.Runer.PerformElementChange(qd, x => { x.SL = 1; return true; }, false);
                Assert.True(ws.PerformAction(undo));
                Assert.Equal(10, qd.SL);
                Assert.Empty(ws.History.UndoStack);
                Assert.Single(ws.History.RedoStack);
            }
        }

        [Fact]
        public void UnknownOrForeignCommand_IsNotFound()
        {
            using (var ws = Open(DocumentModelTests.NewProject(out _, out _, out _)))
            {
                Assert.False(ws.InvokeAction("工程.没有这个命令"));
                Assert.False(ws.InvokeAction(""));
                // A command of another kind is not made as a workspace action.
                Assert.Null(ActionUtils.CreateActionByAssembly<IAppAction>(typeof(DocumentWorkspace).Assembly, "工程.撤销", 0, new object[0]));
                Assert.Empty(ws.History.UndoStack);
            }
        }

        [Fact]
        public void EmptyHistory_UndoAndRedoDoNothing()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            using (var ws = Open(doc))
            {
                ws.UnDo();
                Assert.False(ws.History.Undo());
                Assert.False(ws.History.Redo());
                Assert.Equal(10, qd.SL);
            }
        }

        [Fact]
        public void RefusedChange_RecordsNothing_NewChangeDropsTheRedo()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out _, out _);
            using (var ws = Open(doc))
            {
                Assert.False(ws.Runer.PerformElementChange(qd, x => false, false));
                Assert.Empty(ws.History.UndoStack);
                ws.Runer.PerformElementChange(qd, x => { x.SL = 1; return true; }, false);
                ws.UnDo();
                ws.Runer.PerformElementChange(qd, x => { x.SL = 2; return true; }, false);
                Assert.False(ws.History.Redo());
                Assert.Equal(2, qd.SL);
            }
        }

        [Fact]
        public void ListChanges_UndoneInReverse_RestoreTheOrder()
        {
            var doc = DocumentModelTests.NewProject(out var qd, out var de, out _);
            var list = qd.XmItems;
            var b = qd.NewItem();
            var c = qd.NewItem();
            using (var ws = Open(doc))
            {
                ws.Runer.PerformElementDelete(new Element[] { de, b });
                Assert.Equal(new[] { c }, list.ToArray());
                ws.UnDo();
                Assert.Equal(new[] { de, b, c }, list.ToArray());

                var d = list.NewItem();
                ws.Runer.PerformElementAdd(d);
                ws.Runer.PerformElementMoveTo(c, 5);
                Assert.Single(ws.History.UndoStack);
                ws.UnDo();
                Assert.Equal(new[] { de, b, c }, list.ToArray());
                Assert.Null(d.Owner);
            }
        }
    }
}
