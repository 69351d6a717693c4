/*
 * Two recursive walks over an element tree shown in the tlFbfx tree list. LoopNodes sets each
 * element's BXSM flag: catalogs and XmItems get false, and FyItems get true. It descends into
 * catalog item lists, the two Dwgc fee tables and child lists. AddNodes appends elements as nodes
 * under a parent and sets each node's visibility from BXSM, so it reads the flags LoopNodes
 * leaves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Common;
using System.Drawing.Imaging;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils.Win;
using DevExpress.XtraPrinting;

namespace RaldaZa.QD2013.WorkSpace.工程目录.Others
{
    public partial class 局部汇总窗体 : Form
    {
        void LoopNodes(IList Elements)
        {
            // The foreach casts every item to Element, so a list holding any other type throws
            // InvalidCastException.
            foreach (Element element in Elements)
            {
                GcCatalog gcCatalog = element as GcCatalog;
                if (gcCatalog != null)
                {
                    element.BXSM = false;
                    this.LoopNodes(gcCatalog.XmItems);
                    this.LoopNodes(gcCatalog.CsItems);
                    // A Dwgc is also a GcCatalog, so it first takes the catalog path; then both
                    // fee tables are flagged true and their fee items are walked.
                    Dwgc dwgc = element as Dwgc;
                    if (dwgc != null)
                    {
                        dwgc.FyTables.FyCs().BXSM = true;
                        this.LoopNodes(dwgc.FyTables.FyCs().FyItems);
                        dwgc.FyTables.Qtf().BXSM = true;
                        this.LoopNodes(dwgc.FyTables.Qtf().FyItems);
                    }
                }
                else if (element is XmItem)
                {
                    element.BXSM = false;
                    // XmItems skip the child-list recursion below, so their children keep whatever
                    // BXSM they already had.
                    continue;
                }
                else if (element is FyItem)
                {
                    element.BXSM = true;
                }
                else
                {
                    // Elements of any other type are left unchanged and not descended into.
                    continue;
                }
                // Only catalogs and FyItems reach here; an empty or null child list ends the
                // recursion.
                IElementList childElementList = element.GetChildElementList();
                if (childElementList != null && 0 < childElementList.Count)
                {
                    this.LoopNodes(childElementList);
                }
            }
        }
        void AddNodes(TreeListNode parentNode, IList bandedElements)
        {
            foreach (Element element in bandedElements)
            {
                TreeListNode treeListNode = null;
                // The new node becomes the parent for this element's own children added below.
                treeListNode = (TreeListNode)this.tlFbfx.AppendObject(parentNode, element);
                if (element is GcCatalog)
                {
                    // For a catalog, its XmItems are appended before its child list.
                    this.AddNodes(treeListNode, (element as GcCatalog).XmItems);
                }
                if (element is GcCatalog || element is XmItem)
                {
                    IElementList elementList = element.GetChildElementList();
                    if (elementList != null && 0 < elementList.Count)
                    {
                        this.AddNodes(treeListNode, elementList);
                    }
                }
                if (element is GcCatalog)
                {
                    treeListNode.Visible = true;
                }
                else
                {
                    // Any non-catalog node, including an XmItem flagged false by LoopNodes, shows
                    // only when BXSM is true.
                    treeListNode.Visible = element.BXSM;
                }
            }
        }
    }
}
