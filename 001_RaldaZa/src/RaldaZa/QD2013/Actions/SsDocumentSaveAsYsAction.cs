/*
 * Builds a budget copy of the workspace's SongShenDocument by cloning it and removing every item
 * flagged IsShItem. It then writes the copy to the path chosen in SaveFrm. The command first
 * requires 加密锁.CheckMainId and a confirmed dialog. After saving, it can close the current document
 * and open the new file. Every exit returns null, so nothing is recorded for undo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.锁;
using RaldaZa.QD2013.WorkSpace.Forms;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace RaldaZa.QD2013.Actions
{
    [Cmd("工程.送审转预算文件")]
    public sealed class SsDocumentSaveAsYsAction : DocumentWorkspaceAction
    {
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (!加密锁.CheckMainId())
                return null;

            SaveFrm saveFrm = new SaveFrm(workspace, "送审转预算文件");
            if (saveFrm.ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            //送审项
            List<XmItem> listXm = new List<XmItem>();
            List<FyItem> listFy = new List<FyItem>();
            List<HLItem> listHl = new List<HLItem>();

            // Items are removed from this clone, not from workspace.SongShenDocument itself.
            Document ysDocument = workspace.SongShenDocument.Clone2<Document>();

            // The copy is saved as a normal document, and any main-document flag is cleared.
            ysDocument.DocumentType = DocumentType.dtNormal;

            if (ysDocument.IsMainDocument)
                ysDocument.IsMainDocument = false; //清除主文件

            // Items are only collected here and removed after all three traversals end, so no tree
            // changes while ForEach walks it. Contains skips an item visited twice.
            ysDocument.ForEachXmItems((item) =>
            {
                if (item.IsShItem == false)
                    return;
                if (listXm.Contains(item))
                    return;
                listXm.Add(item);
            }, true, true);

            ysDocument.ForEachFyItems((item) =>
            {
                if (item.IsShItem == false)
                    return;

                if (listFy.Contains(item))
                    return;
                listFy.Add(item);
            }, true, true);

            ysDocument.ForEachHlItems((item) =>
            {
                if (item.IsShItem == false)
                    return;
                if (listHl.Contains(item))
                    return;
                listHl.Add(item);
            }, true, true);

            foreach (XmItem item in listXm)
                item.RemoveThis();
            foreach (FyItem item in listFy)
                item.RemoveThis();
            foreach (HLItem item in listHl)
                item.RemoveThis();

            // An empty path returns here after the removal but before anything is written.
            if (!StringExtension.IsNotNullOrEmpty(saveFrm.Path))
                return null;

            ysDocument.SaveTo(saveFrm.Path, new QObjSaveOption {HeadInfo = true, Compress = true});

            if (saveFrm.IsCloseCurrentDocument)
            {
                // Closing goes through CloseDocumentAction against workspace.App, after the file
                // is already saved.
                AppWorkspaceAction action = new DocumentCloseAction.CloseDocumentAction(workspace);
                if (action != null)
                {
                    action.PerformAction(workspace.App);
                }
            }

            if (saveFrm.IsOpenNewDocument)
            {
                // Starts the saved file with whatever program the shell associates with its
                // extension.
                System.Diagnostics.Process.Start(saveFrm.Path);
            }

            return null;
        }
    }
}
