using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class MatchItemsFrm : System.Windows.Forms.Form
    {
        private void rnTLnhKJYRK(object sender, EventArgs e)
        {
            if (this.PdxLnVgeEhh == XmListType.单项慢翻)
            {
                if (GetNodeLevel(GetFocusedNode(this.RoDLn3Yx01v)) != GetNodeLevel(GetFocusedNode(this.D1sL0GlfeJu)))
                {
                    return;
                }

                if (GetParentNodeOrNull(GetFocusedNode(this.RoDLn3Yx01v)) != null)
                {
                    object relatedNode = GetParentNodeOrNull(GetFocusedNode(this.RoDLn3Yx01v));
                    FyItem relatedFee = relatedNode == null ? null : TreeListExtension.DataAs<FyItem>((TreeListNode)relatedNode);
                    object relatedOwner = relatedFee == null ? null : GetRelationalFyItem(relatedFee);
                    if (relatedOwner == null)
                    {
                        return;
                    }
                }

                object sourceNode = GetFocusedNode(this.RoDLn3Yx01v);
                object sourceParentNode = sourceNode == null ? null : GetParentNode(sourceNode);
                FyItem sourceParent = sourceParentNode == null ? null : TreeListExtension.DataAs<FyItem>((TreeListNode)sourceParentNode);
                object sourceOwner = sourceParent == null ? null : GetRelationalFyItem(sourceParent);

                object targetNode = GetFocusedNode(this.D1sL0GlfeJu);
                object targetParentNode = targetNode == null ? null : GetParentNode(targetNode);
                FyItem targetParent = targetParentNode == null ? null : TreeListExtension.DataAs<FyItem>((TreeListNode)targetParentNode);

                if (sourceOwner != (object)targetParent)
                {
                    return;
                }
                if (GetFocusedNode(this.RoDLn3Yx01v) == null)
                {
                    return;
                }

                iimQSddgOLBO0BeR9QxA(this.RoDLn3Yx01v.FindNode(new Predicate<TreeListNode>(findMatch)));
                FyItem focusedFee = TreeListExtension.DataAs<FyItem>((TreeListNode)GetFocusedNode(this.RoDLn3Yx01v));
                if (focusedFee != null)
                {
                    object targetFocused = GetFocusedNode(this.D1sL0GlfeJu);
                    FyItem targetFee = targetFocused == null ? null : TreeListExtension.DataAs<FyItem>((TreeListNode)targetFocused);
                    if (targetFee != null)
                    {
                        object targetFocusedNow = GetFocusedNode(this.D1sL0GlfeJu);
                        FyItem targetFeeNow = targetFocusedNow == null ? null : TreeListExtension.DataAs<FyItem>((TreeListNode)targetFocusedNow);
                        SetRelationalFyItem(focusedFee, targetFeeNow);
                        SetFyRelationalId(focusedFee, GetFyIdent(TreeListExtension.DataAs<FyItem>((TreeListNode)GetFocusedNode(this.D1sL0GlfeJu))));
                    }
                }

                if (HasChildNodes(GetFocusedNode(this.RoDLn3Yx01v)))
                {
                    vjt0uldgfuOg8FWOhMkm(GetChildNodes(GetFocusedNode(this.RoDLn3Yx01v)));
                }
                RefreshTree(this.RoDLn3Yx01v);
                return;
            }

            MatchItemsFrm.cix closure = new MatchItemsFrm.cix();
            if (GetNodeLevel(GetFocusedNode(this.RoDLn3Yx01v)) != GetNodeLevel(GetFocusedNode(this.D1sL0GlfeJu)))
            {
                return;
            }

            if (GetParentNodeOrNull(GetFocusedNode(this.RoDLn3Yx01v)) != null)
            {
                object relatedNode = GetParentNodeOrNull(GetFocusedNode(this.RoDLn3Yx01v));
                item relatedItem = relatedNode == null ? null : TreeListExtension.DataAs<item>((TreeListNode)relatedNode);
                XmItem relatedXm = relatedItem == null ? null : relatedItem.BaseXmItem;
                if (relatedXm == null)
                {
                    return;
                }
            }

            object focusedSourceNode = GetFocusedNode(this.RoDLn3Yx01v);
            object focusedSourceParentNode = focusedSourceNode == null ? null : GetParentNode(focusedSourceNode);
            item focusedSourceParent = focusedSourceParentNode == null ? null : TreeListExtension.DataAs<item>((TreeListNode)focusedSourceParentNode);
            XmItem sourceParentXm = focusedSourceParent == null ? null : focusedSourceParent.BaseXmItem;

            object focusedTargetNode = GetFocusedNode(this.D1sL0GlfeJu);
            object focusedTargetParentNode = focusedTargetNode == null ? null : GetParentNode(focusedTargetNode);
            XmItem targetParentXm = focusedTargetParentNode == null ? null : TreeListExtension.DataAs<XmItem>((TreeListNode)focusedTargetParentNode);

            if ((object)sourceParentXm != (object)targetParentXm)
            {
                return;
            }

            object targetFocusedNode = GetFocusedNode(this.D1sL0GlfeJu);
            closure.focusedPlusAsDate = targetFocusedNode == null ? null : TreeListExtension.DataAs<XmItem>((TreeListNode)targetFocusedNode);

            object sourceFocusedNode = GetFocusedNode(this.RoDLn3Yx01v);
            item focusedItem = sourceFocusedNode == null ? null : TreeListExtension.DataAs<item>((TreeListNode)sourceFocusedNode);
            if (closure.focusedPlusAsDate == null)
            {
                return;
            }
            if (focusedItem == null)
            {
                return;
            }

            TreeListNode matchedNode = this.RoDLn3Yx01v.FindNode(new Predicate<TreeListNode>(closure.ocw));
            if (matchedNode != null && TreeListExtension.DataAs<item>(matchedNode) != null)
            {
                if (GetBaseXmItem(TreeListExtension.DataAs<item>(matchedNode)) != null)
                {
                    SetMatched(GetBaseXmItem(TreeListExtension.DataAs<item>(matchedNode)), true);
                }
                if (GetBaseXmItem(TreeListExtension.DataAs<item>(matchedNode)) != null)
                {
                    SetRelationalItem(GetBaseXmItem(TreeListExtension.DataAs<item>(matchedNode)), null);
                    SetXmRelationalId(GetBaseXmItem(TreeListExtension.DataAs<item>(matchedNode)), 0L);
                }
            }

            XmItem focusedXm = focusedItem == null ? null : focusedItem.MapXmItem;
            object focusedLink = focusedXm == null ? null : GetRelationalItem(focusedXm);
            if (focusedLink != null)
            {
                SetRelationalItem(GetMapXmItem(focusedItem), null);
                SetXmRelationalId(GetMapXmItem(focusedItem), 0L);
                if (GetBaseXmItem(focusedItem) != null)
                {
                    SetMatched(GetBaseXmItem(focusedItem), false);
                }

                List<item> children = focusedItem == null ? null : focusedItem.ChildItem;
                if (children != null)
                {
                    foreach (item child in focusedItem.ChildItem)
                    {
                        XmItem childXm = child == null ? null : child.MapXmItem;
                        object childLink = childXm == null ? null : GetRelationalItem(childXm);
                        if (childLink == null)
                        {
                            continue;
                        }
                        SetRelationalItem(GetMapXmItem(child), null);
                        SetXmRelationalId(GetMapXmItem(child), 0L);
                        if (GetBaseXmItem(child) == null)
                        {
                            continue;
                        }
                        SetMatched(GetBaseXmItem(child), false);
                    }
                }
            }

            MatchRow(focusedItem, closure.focusedPlusAsDate);
            this.ReloadXmTree();
        }

        private void ReloadXmTree()
        {
            ClearNodes(GetTreeNodes(this.RoDLn3Yx01v));
            BindXmList(this.Pu2LnQ5E7hx, this.RoDLn3Yx01v, this.PdxLnVgeEhh);
            ExpandAllNodes(this.RoDLn3Yx01v);
        }

        private void OnFyTableNodeSelected(object sender, TreeViewEventArgs e)
        {
            FyTable table = GetFyTableByName(this.Pu2LnQ5E7hx, (string)GetNodeName(GetEventNode(e)));
            if (table == null)
            {
                return;
            }

            DevExpress.XtraTreeList.TreeList treeList = this.RoDLn3Yx01v;
            if (treeList != null)
            {
                ClearNodes(GetNodesOfTree(treeList));
            }

            LoadFyTree(this.RoDLn3Yx01v, (FyList)GetFyItems(table), (string)GetControlText(this.c0eLuHBOglf), (string)GetControlText(this.cOqLuW4Ng68));

            treeList = this.RoDLn3Yx01v;
            if (treeList != null)
            {
                ExpandAllNodes(treeList);
            }

            LoadData((string)GetControlText(this.c0eLuHBOglf), (string)GetControlText(this.cOqLuW4Ng68));
        }

        private FyTable GetFyTableByName(GcCatalog catalog, string tableName)
        {
            if (StringEquals(tableName, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(250676)))
            {
                return (FyTable)GetFbfxTable(GetFyTables(catalog));
            }
            if (StringEquals(tableName, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(263548)))
            {
                return (FyTable)GetCsTable(GetFyTables(catalog));
            }
            if (StringEquals(tableName, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(263586)))
            {
                return (FyTable)GetQtTable(GetFyTables(catalog));
            }
            if (StringEquals(tableName, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231976)))
            {
                return (FyTable)GetQtxmTable(GetFyTables(catalog));
            }
            if (StringEquals(tableName, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(430298)))
            {
                return (FyTable)GetZjHzTable(GetFyTables(catalog));
            }
            return null;
        }

        private void acaLnlwCSJS(object sender, EventArgs e)
        {
            object focusedNode = GetFocusedNode(this.RoDLn3Yx01v);
            item item = TreeListExtension.DataAs<item>((TreeListNode)focusedNode);
            FyItem fee = TreeListExtension.DataAs<FyItem>((TreeListNode)focusedNode);

            XmItem itemXm = item == null ? null : item.MapXmItem;
            if (itemXm != null)
            {
                UnmatchRow(item, item);
                this.ReloadXmTree();
                return;
            }

            object feeOwner = fee == null ? null : GetRelationalFyItem(fee);
            if (feeOwner == null)
            {
                return;
            }

            fee.ForEachElements<FyItem>(MatchItemsFrm.ciq.obe ??= new Action<FyItem>(MatchItemsFrm.ciq.obb.obh), true, true, true);
            RefreshTree(this.RoDLn3Yx01v);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
