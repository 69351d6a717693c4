/*
 * Imports the current period's reported progress from another project file into the open
 * workspace. PerformAction has the user pick a file and a subset of its catalog, and collects the
 * project, HL and fee items from that subset and from the workspace document. It then diffs each
 * pair of lists with one comparer that matches items by Ident and copies the reported fields of
 * the loaded file's current period onto the workspace item. Finally it recalculates the workspace
 * and refreshes the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工;
using RaldaZa.QD2013.Model.验工.项目;
using RaldaZa.QD2013.Model.验工.费用;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.WorkSpace.Forms;
using ListDiff;

namespace RaldaZa.QD2013.WorkSpace.WorkSpaceAction {
    /// <summary>
    /// 导入当期上报进度
    /// </summary>
    public class 导入当期上报进度 : DocumentWorkspaceAction {
        private readonly IAppWorkspace _appWorkspace;
        public 导入当期上报进度(IAppWorkspace appWorkspace) {
            _appWorkspace = appWorkspace;
        }

        /// <summary>
        /// Returns null on every path, including cancel and success, rather than a history memento.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace) {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter =
                "单位工程验工日记账文件(*.qdlj)|*.qdlj|112文件(*.sz112)|*.sz112";
            openFileDialog.Title = "请选择要导入当期上报进度的文件";
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() != DialogResult.OK) return null;

            string fileName = openFileDialog.FileName;
            // The period index comes from the loaded file, not the workspace, and it selects the
            // period on both sides of every copy below.
            var dynamicDoc = WorkspaceUtils.LoadDocument(workspace.MainForm, fileName) as Document;
            int docCurrentPeriosdIdx = dynamicDoc.CurrentPeriosdIdx;

            // Stops when the next index would pass the configured period count. For example, with
            // 12 periods, index 12 gives 13 > 12 and the import ends.
            if (docCurrentPeriosdIdx + 1 > AppSetting.CurPeriodCount) {
                SysUtils.ShowCxMsg("当前时段已是此工程最后时段,无需导入上报进度!", "导入当期上报进度");
                return null;
            }

            CatalogTree tree = new CatalogTree(dynamicDoc);
            if (tree.ShowDialog() != DialogResult.OK) return null;

            // Only the part of the loaded file chosen in the tree dialog becomes the source of
            // values.
            GcCatalog outPutDoc = (GcCatalog)tree.GenerateOutPutDoc();
            List<XmItem> pXmList = new List<XmItem>();
            List<HLItem> pHlList = new List<HLItem>();
            List<FyItem> pFyList = new List<FyItem>();
            List<XmItem> qXmList = new List<XmItem>();
            List<HLItem> qHlList = new List<HLItem>();
            List<FyItem> qFyList = new List<FyItem>(); 

            // Contains skips an element that is already collected, so an item reached more than
            // once is listed once.
            outPutDoc.ForEachXmItems(p => {
                                         if (!pXmList.Contains(p)) pXmList.Add(p);
                                     }, true, true);

            outPutDoc.ForEachHlItems(p => {
                                         if (!pHlList.Contains(p)) pHlList.Add(p);
                                     }, true, true);
            outPutDoc.ForEachFyItems(p => {
                                         if (!pFyList.Contains(p)) pFyList.Add(p);
                                     }, true, true);

            ((GcCatalog) workspace.Document).ForEachXmItems(q => {
                                         if (!qXmList.Contains(q)) qXmList.Add(q);
                                     }, true, true);

            ((GcCatalog)workspace.Document).ForEachHlItems(q => {
                                         if (!qHlList.Contains(q)) qHlList.Add(q);
                                     }, true, true);
            ((GcCatalog)workspace.Document).ForEachFyItems(q => {
                                         if (!qFyList.Contains(q)) qFyList.Add(q);
                                     }, true, true);

            // Matches by Ident. On a match it writes the reported values from p (the file) into q
            // (the workspace) as a side effect of comparing. Matching HLItems are accepted but
            // have nothing copied.
            Func<Element,Element,Boolean> compareFunc = (p, q) => {
                if (GetIdent(p) != GetIdent(q)) {
                    return false;
                }

                if (p is XmItem) {
                    // Both items' Periods are cast to GList and indexed at the loaded file's
                    // period.
                    XmYgPeriod qXm = ((q as XmItem).YG.Periods as GList<XmYgPeriod>)[docCurrentPeriosdIdx];
                    XmYgPeriod pXm = ((p as XmItem).YG.Periods as GList<XmYgPeriod>)[docCurrentPeriosdIdx];
                    qXm.Sb_Bl = pXm.Sb_Bl;
                    qXm.Sb_Jss = pXm.Sb_Jss;
                    qXm.Sb_Sl = pXm.Sb_Sl;
                    qXm.Sb_Dj = pXm.Sb_Dj;
                    qXm.Sb_Hj = pXm.Sb_Hj;
                } else if (p is FyItem) {
                    FyYgPeriod qFy = ((q as FyItem).YG.Periods as GList<FyYgPeriod>)[docCurrentPeriosdIdx];
                    FyYgPeriod pFy = ((p as FyItem).YG.Periods as GList<FyYgPeriod>)[docCurrentPeriosdIdx];
                    qFy.SB_SDSRBL = pFy.SB_SDSRBL;
                    qFy.SB_SDWCBL = pFy.SB_SDWCBL;
                    qFy.SB_HJ = pFy.SB_HJ;
                    qFy.JLFS = pFy.JLFS;
                }

                return true;
            };

            // The copying happens through compareFunc as Diff compares the lists. The diff results
            // themselves are not used.
            pXmList.Diff<Element, Element>(qXmList, compareFunc);
            pHlList.Diff<Element, Element>(qHlList, compareFunc);
            pFyList.Diff<Element, Element>(qFyList, compareFunc);
            // Recalculates after all three diffs so that totals reflect the copied values.
            workspace.Calcer.CalcProject(true);//工作空间的数据同步
            workspace.RefreshActiveExpansionView(false);
            // The period shown comes from AppSetting.CurPeriodNo, not from the index used to copy.
            SysUtils.ShowCxMsg("导入" + (AppSetting.CurPeriodNo + 1) + "时段上报进度", "导入当期上报进度");
           return null;
        } 

        private static long GetIdent(object a) {
            return ((Element)a).Ident;
        }
    }
}
