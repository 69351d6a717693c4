/*
 * Cuts the catalog selected in the tree by copying the element to the clipboard, removing its tree
 * node, and then deleting the element through the document's runner. A missing selection, an empty
 * Tag or a non-GcCatalog Tag throws rather than doing nothing.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CatalogCutActions
{
    /// <summary>
    /// 目录剪切命令 - 将选中的目录或清单复制到剪贴板并删除
    /// </summary>
    [Cmd("目录.剪切")]
    class CutCatalogAction : CatalogActionBase
    {
        public CutCatalogAction(CatalogContext contex)
            : base(contex)
        {           
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace doc)
        {
            var node = ((TreeView)GcCatalogView.BXHWmahS7vY).SelectedNode;
            GcCatalog elem = null;

            if (node != null && node.Tag != null) elem = node.Tag as GcCatalog;
            else throw new Exception("TreeView上找不到选中的目录，无法删除");

            if (elem != null)
            {
                // The project document itself is refused before anything is copied, so the
                // clipboard stays unchanged.
                if (elem is Document) throw new Exception("工程文档不能剪切");

                ((QObject)elem).WriteToClipboard();

                node.Remove();

                doc.Runer.PerformElementDelete(elem as Element);
            }
            else throw new Exception("当前选中的结点对应的目录与清单内容信息为空，无法删除");


            return null;
        }


    }
}
