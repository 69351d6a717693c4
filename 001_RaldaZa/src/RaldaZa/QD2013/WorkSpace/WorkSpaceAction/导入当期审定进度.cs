/*
 * Lets the user pick a saved project document, narrow it down in a catalog tree dialog, and copy
 * the per-period values of its items into the document open in the workspace. Items of the chosen
 * part and of the workspace document are first gathered into lists per kind: XmItem, HLItem and
 * FyItem. Each pair of lists is then matched by Ident through ListDiff, whose comparison callback
 * also copies the period fields from the imported item onto the workspace item. After all three
 * passes the project is recalculated and the view refreshed.
 */
using RaldaZa.Framework.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.验工.项目;
using RaldaZa.QD2013.Model.验工.调差;
using RaldaZa.QD2013.Model.验工.费用;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.WorkSpace.Forms;
using ListDiff;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;



namespace RaldaZa.QD2013.WorkSpace.WorkSpaceAction
{
    public class 导入当期审定进度 : DocumentWorkspaceAction
    {
        private readonly IAppWorkspace appWorkspace;
        public 导入当期审定进度(IAppWorkspace appWorkspace)
            : base()
        {
            this.appWorkspace = appWorkspace;
        }

        /// <summary>
        /// Cancelling the file dialog or the catalog dialog, or failing the period check, ends the
        /// action with null and leaves the workspace document unchanged.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            //选择文档
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "当期审定工程文档|*.qdgj";
            openFileDialog.Title = "选择要导入的当期审定工程文件";
            openFileDialog.RestoreDirectory = true;
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            string docFilePath = openFileDialog.FileName;

            Document doc = (Document)WorkspaceUtils.LoadDocument(workspace.MainForm, docFilePath);
            var docCurrentPeriosdIdx = doc.CurrentPeriosdIdx;

            //校验文档
            if (docCurrentPeriosdIdx + 1 > AppSetting.CurPeriodCount)
            {
                SysUtils.ShowCxMsg("所选文档的期数超出当前期数。", "提示");
                return null;
            }

            CatalogTree catalogTree = new CatalogTree(doc);
            if (catalogTree.ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            // Only items reachable from the output of the tree selection take part in matching, so
            // workspace items outside the selection keep their values.
            GcCatalog newDoc = catalogTree.GenerateOutPutDoc();
            var pXmList = new List<XmItem>();
            var pHlList = new List<HLItem>();
            var pFyList = new List<FyItem>();
            var qXmList = new List<XmItem>();
            var qHlList = new List<HLItem>();
            var qFyList = new List<FyItem>();

            // Contains compares each item against the whole list, so an item visited more than
            // once is added only once. Each item is then matched a single time per pass.
            newDoc.ForEachXmItems(p => {
                if (!pXmList.Contains(p))pXmList.Add(p);
            }, true, true);
            newDoc.ForEachHlItems(p => {
                if (!pHlList.Contains(p))pHlList.Add(p);
            }, true, true);
            newDoc.ForEachFyItems(p => {
                if (!pFyList.Contains(p))pFyList.Add(p);
            }, true, true);

            GcCatalog oldDoc = workspace.Document;
            // The workspace side is gathered the same way. These are the live objects of the open
            // document, so assignments made in the Diff callbacks change it directly.
            oldDoc.ForEachXmItems(q => {
                if (!qXmList.Contains(q))qXmList.Add(q);
            }, true, true);
            oldDoc.ForEachHlItems(q => {
                if (!qHlList.Contains(q))qHlList.Add(q);
            }, true, true);
            oldDoc.ForEachFyItems(q => {
                if (!qFyList.Contains(q))qFyList.Add(q);
            }, true, true);

            //新文档的项目与旧文档的项目匹配则进行替换
            var result = ListDiffExtensions.Diff(pXmList, qXmList, (p, q) =>
            {
                if (p.Ident == q.Ident)
                {
                    XmYgPeriod xmYgPeriodQ = q.YG.Periods[docCurrentPeriosdIdx];
                    XmYgPeriod xmYgPeriodP = p.YG.Periods[docCurrentPeriosdIdx];
                    xmYgPeriodQ.Sd_Bl = xmYgPeriodP.Sd_Bl;
                    xmYgPeriodQ.Sd_Jss = xmYgPeriodP.Sd_Jss;
                    xmYgPeriodQ.Sd_Sl = xmYgPeriodP.Sd_Sl;
                    xmYgPeriodQ.Sd_Dj = xmYgPeriodP.Sd_Dj;
                    xmYgPeriodQ.Sd_Hj = xmYgPeriodP.Sd_Hj;

                    return true;
                }
                return false;
            });
            // Same pattern for HLItem, copying the listed TcYgPeriod fields for the matched
            // period.
            var result1 = ListDiffExtensions.Diff(pHlList, qHlList, (p, q) =>
            {
                if (p.Ident == q.Ident)
                {
                    TcYgPeriod qTcYgPeriod = q.YG.Periods[docCurrentPeriosdIdx];
                    TcYgPeriod pTcYgPeriod = p.YG.Periods[docCurrentPeriosdIdx];
                    qTcYgPeriod.SQDJ = pTcYgPeriod.SQDJ;
                    qTcYgPeriod.DJ = pTcYgPeriod.DJ;
                    qTcYgPeriod.SHDJ = pTcYgPeriod.SHDJ;
                    qTcYgPeriod.DJZDF = pTcYgPeriod.DJZDF;
                    qTcYgPeriod.DWJC = pTcYgPeriod.DWJC;
                    qTcYgPeriod.SDJCHJ = pTcYgPeriod.SDJCHJ;
                    qTcYgPeriod.XXJGZS_Ft = pTcYgPeriod.XXJGZS_Ft;
                    qTcYgPeriod.YG_BL = pTcYgPeriod.YG_BL;
                    qTcYgPeriod.YG_BL_DqSl = pTcYgPeriod.YG_BL_DqSl;
                    qTcYgPeriod.YG_BL_Sl = pTcYgPeriod.YG_BL_Sl;

                    return true;
                }
                return false;
            });
            // Same pattern for FyItem, copying three FyYgPeriod values and JLFS.
            var result2 = ListDiffExtensions.Diff(pFyList, qFyList, (p, q) =>
            {
                if (p.Ident == q.Ident)
                {
                    FyYgPeriod qFyYgPeriod = q.YG.Periods[docCurrentPeriosdIdx];
                    FyYgPeriod pFyYgPeriod = p.YG.Periods[docCurrentPeriosdIdx];
                    qFyYgPeriod.SD_SDSRBL = pFyYgPeriod.SD_SDSRBL;
                    qFyYgPeriod.SD_SDWCBL = pFyYgPeriod.SD_SDWCBL;
                    qFyYgPeriod.SD_HJ = pFyYgPeriod.SD_HJ;
                    qFyYgPeriod.JLFS = pFyYgPeriod.JLFS;
                    return true;
                }
                return false;
            });

            // Recalculation runs after all three passes, so values that depend on the copied
            // fields are rebuilt from the imported data before the view is redrawn.
            workspace.Calcer.CalcProject(true);
            workspace.RefreshActiveExpansionView(false);
            SysUtils.ShowCxMsg("已导入第" + (AppSetting.CurPeriodNo + 1) + "期审定进度。", "提示");
            // Returns null rather than a history memento, as on every other exit from this method.
            return null;
        }

    }
}
