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
                if (vKEoVudgAOIscmh3Z1gd(vpu4XBdgi6CtesbwIJhk(this.RoDLn3Yx01v)) != vKEoVudgAOIscmh3Z1gd(vpu4XBdgi6CtesbwIJhk(this.D1sL0GlfeJu)))
                {
                    return;
                }

                if (uLJYRXdghb2XM3NJGH36(vpu4XBdgi6CtesbwIJhk(this.RoDLn3Yx01v)) != null)
                {
                    object relatedNode = uLJYRXdghb2XM3NJGH36(vpu4XBdgi6CtesbwIJhk(this.RoDLn3Yx01v));
                    FyItem relatedFee = relatedNode == null ? null : TreeListExtension.DataAs<FyItem>((TreeListNode)relatedNode);
                    object relatedOwner = relatedFee == null ? null : CEIRoodgaqGweET7aaAP(relatedFee);
                    if (relatedOwner == null)
                    {
                        return;
                    }
                }

                object sourceNode = vpu4XBdgi6CtesbwIJhk(this.RoDLn3Yx01v);
                object sourceParentNode = sourceNode == null ? null : a5GFpEdgyb3L7Dqm1Zya(sourceNode);
                FyItem sourceParent = sourceParentNode == null ? null : TreeListExtension.DataAs<FyItem>((TreeListNode)sourceParentNode);
                object sourceOwner = sourceParent == null ? null : CEIRoodgaqGweET7aaAP(sourceParent);

                object targetNode = vpu4XBdgi6CtesbwIJhk(this.D1sL0GlfeJu);
                object targetParentNode = targetNode == null ? null : a5GFpEdgyb3L7Dqm1Zya(targetNode);
                FyItem targetParent = targetParentNode == null ? null : TreeListExtension.DataAs<FyItem>((TreeListNode)targetParentNode);

                if (sourceOwner != (object)targetParent)
                {
                    return;
                }
                if (vpu4XBdgi6CtesbwIJhk(this.RoDLn3Yx01v) == null)
                {
                    return;
                }

                iimQSddgOLBO0BeR9QxA(this.RoDLn3Yx01v.FindNode(new Predicate<TreeListNode>(findMatch)));
                FyItem focusedFee = TreeListExtension.DataAs<FyItem>((TreeListNode)vpu4XBdgi6CtesbwIJhk(this.RoDLn3Yx01v));
                if (focusedFee != null)
                {
                    object targetFocused = vpu4XBdgi6CtesbwIJhk(this.D1sL0GlfeJu);
                    FyItem targetFee = targetFocused == null ? null : TreeListExtension.DataAs<FyItem>((TreeListNode)targetFocused);
                    if (targetFee != null)
                    {
                        object targetFocusedNow = vpu4XBdgi6CtesbwIJhk(this.D1sL0GlfeJu);
                        FyItem targetFeeNow = targetFocusedNow == null ? null : TreeListExtension.DataAs<FyItem>((TreeListNode)targetFocusedNow);
                        ClOsoidg4Ob9FCYqmpUP(focusedFee, targetFeeNow);
                        HE29mSdgSq4pdVQLvMgN(focusedFee, i1yfUodgvSYELmyPEho8(TreeListExtension.DataAs<FyItem>((TreeListNode)vpu4XBdgi6CtesbwIJhk(this.D1sL0GlfeJu))));
                    }
                }

                if (iifQNUdgpT8auuQB6cKr(vpu4XBdgi6CtesbwIJhk(this.RoDLn3Yx01v)))
                {
                    vjt0uldgfuOg8FWOhMkm(mR0X3Xdg03yK8GDEcUwf(vpu4XBdgi6CtesbwIJhk(this.RoDLn3Yx01v)));
                }
                cBKfMXdgg0g2QsR6hJEF(this.RoDLn3Yx01v);
                return;
            }

            MatchItemsFrm.cix closure = new MatchItemsFrm.cix();
            if (vKEoVudgAOIscmh3Z1gd(vpu4XBdgi6CtesbwIJhk(this.RoDLn3Yx01v)) != vKEoVudgAOIscmh3Z1gd(vpu4XBdgi6CtesbwIJhk(this.D1sL0GlfeJu)))
            {
                return;
            }

            if (uLJYRXdghb2XM3NJGH36(vpu4XBdgi6CtesbwIJhk(this.RoDLn3Yx01v)) != null)
            {
                object relatedNode = uLJYRXdghb2XM3NJGH36(vpu4XBdgi6CtesbwIJhk(this.RoDLn3Yx01v));
                item relatedItem = relatedNode == null ? null : TreeListExtension.DataAs<item>((TreeListNode)relatedNode);
                XmItem relatedXm = relatedItem == null ? null : relatedItem.BaseXmItem;
                if (relatedXm == null)
                {
                    return;
                }
            }

            object focusedSourceNode = vpu4XBdgi6CtesbwIJhk(this.RoDLn3Yx01v);
            object focusedSourceParentNode = focusedSourceNode == null ? null : a5GFpEdgyb3L7Dqm1Zya(focusedSourceNode);
            item focusedSourceParent = focusedSourceParentNode == null ? null : TreeListExtension.DataAs<item>((TreeListNode)focusedSourceParentNode);
            XmItem sourceParentXm = focusedSourceParent == null ? null : focusedSourceParent.BaseXmItem;

            object focusedTargetNode = vpu4XBdgi6CtesbwIJhk(this.D1sL0GlfeJu);
            object focusedTargetParentNode = focusedTargetNode == null ? null : a5GFpEdgyb3L7Dqm1Zya(focusedTargetNode);
            XmItem targetParentXm = focusedTargetParentNode == null ? null : TreeListExtension.DataAs<XmItem>((TreeListNode)focusedTargetParentNode);

            if ((object)sourceParentXm != (object)targetParentXm)
            {
                return;
            }

            object targetFocusedNode = vpu4XBdgi6CtesbwIJhk(this.D1sL0GlfeJu);
            closure.focusedPlusAsDate = targetFocusedNode == null ? null : TreeListExtension.DataAs<XmItem>((TreeListNode)targetFocusedNode);

            object sourceFocusedNode = vpu4XBdgi6CtesbwIJhk(this.RoDLn3Yx01v);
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
                if (ggFiZLdfyYMSfxhIC5VM(TreeListExtension.DataAs<item>(matchedNode)) != null)
                {
                    MlmkpUdgsiYKioFY1M1E(ggFiZLdfyYMSfxhIC5VM(TreeListExtension.DataAs<item>(matchedNode)), true);
                }
                if (ggFiZLdfyYMSfxhIC5VM(TreeListExtension.DataAs<item>(matchedNode)) != null)
                {
                    Elmfm8dgIRR4wqF8ZDt6(ggFiZLdfyYMSfxhIC5VM(TreeListExtension.DataAs<item>(matchedNode)), null);
                    K0JTxYdgZ5YOMsR3rIM7(ggFiZLdfyYMSfxhIC5VM(TreeListExtension.DataAs<item>(matchedNode)), 0L);
                }
            }

            XmItem focusedXm = focusedItem == null ? null : focusedItem.MapXmItem;
            object focusedLink = focusedXm == null ? null : ny8NtbdgQb5n8FMbgk7u(focusedXm);
            if (focusedLink != null)
            {
                Elmfm8dgIRR4wqF8ZDt6(v5kMBZdfOr1Rtq4YaJ1L(focusedItem), null);
                K0JTxYdgZ5YOMsR3rIM7(v5kMBZdfOr1Rtq4YaJ1L(focusedItem), 0L);
                if (ggFiZLdfyYMSfxhIC5VM(focusedItem) != null)
                {
                    MlmkpUdgsiYKioFY1M1E(ggFiZLdfyYMSfxhIC5VM(focusedItem), false);
                }

                List<item> children = focusedItem == null ? null : focusedItem.ChildItem;
                if (children != null)
                {
                    foreach (item child in focusedItem.ChildItem)
                    {
                        XmItem childXm = child == null ? null : child.MapXmItem;
                        object childLink = childXm == null ? null : ny8NtbdgQb5n8FMbgk7u(childXm);
                        if (childLink == null)
                        {
                            continue;
                        }
                        Elmfm8dgIRR4wqF8ZDt6(v5kMBZdfOr1Rtq4YaJ1L(child), null);
                        K0JTxYdgZ5YOMsR3rIM7(v5kMBZdfOr1Rtq4YaJ1L(child), 0L);
                        if (ggFiZLdfyYMSfxhIC5VM(child) == null)
                        {
                            continue;
                        }
                        MlmkpUdgsiYKioFY1M1E(ggFiZLdfyYMSfxhIC5VM(child), false);
                    }
                }
            }

            sp9rGrdgLPIDD2gPXD2J(focusedItem, closure.focusedPlusAsDate);
            this.ELcLnFkK3qN();
        }

        private void ELcLnFkK3qN()
        {
            AiVHxqdf1yDnitmxk0GX(hBxW1fdf8MOjTFdgSRCF(this.RoDLn3Yx01v));
            BindXmList(this.Pu2LnQ5E7hx, this.RoDLn3Yx01v, this.PdxLnVgeEhh);
            cS9RMVdg71NQG57e6hxK(this.RoDLn3Yx01v);
        }

        private void fWWLncg9q8t(object sender, TreeViewEventArgs e)
        {
            FyTable table = i3jLn1co3UF(this.Pu2LnQ5E7hx, (string)rPLOt1dgXP5HtnXbCxo7(SMRZpCdfHK98uoIJJwhf(e)));
            if (table == null)
            {
                return;
            }

            DevExpress.XtraTreeList.TreeList treeList = this.RoDLn3Yx01v;
            if (treeList != null)
            {
                AiVHxqdf1yDnitmxk0GX(nSHcXbdgDY5e2opod1LM(treeList));
            }

            LoadFyTree(this.RoDLn3Yx01v, (FyList)sBa3aDdfz5JRgO1q5hXL(table), (string)Ed92RkdgULVqhQ0ENuQ4(this.c0eLuHBOglf), (string)Ed92RkdgULVqhQ0ENuQ4(this.cOqLuW4Ng68));

            treeList = this.RoDLn3Yx01v;
            if (treeList != null)
            {
                cS9RMVdg71NQG57e6hxK(treeList);
            }

            LoadData((string)Ed92RkdgULVqhQ0ENuQ4(this.c0eLuHBOglf), (string)Ed92RkdgULVqhQ0ENuQ4(this.cOqLuW4Ng68));
        }

        private FyTable i3jLn1co3UF(GcCatalog catalog, string tableName)
        {
            if (DC6Pkudf6bWLAkQWxvNF(tableName, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(250676)))
            {
                return (FyTable)fJq19QdgrB4L0DZ1ApNj(dkpMlEdfmFoiJlivsOD9(catalog));
            }
            if (DC6Pkudf6bWLAkQWxvNF(tableName, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(263548)))
            {
                return (FyTable)SmpLbudgwda0suCJmeK9(dkpMlEdfmFoiJlivsOD9(catalog));
            }
            if (DC6Pkudf6bWLAkQWxvNF(tableName, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(263586)))
            {
                return (FyTable)tljAMIdgVZhixSvEKcSf(dkpMlEdfmFoiJlivsOD9(catalog));
            }
            if (DC6Pkudf6bWLAkQWxvNF(tableName, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(231976)))
            {
                return (FyTable)e1W0mddgRfurUgUDpoN0(dkpMlEdfmFoiJlivsOD9(catalog));
            }
            if (DC6Pkudf6bWLAkQWxvNF(tableName, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(430298)))
            {
                return (FyTable)yTa6RKdgo3qQ8cKwHnji(dkpMlEdfmFoiJlivsOD9(catalog));
            }
            return null;
        }

        private void acaLnlwCSJS(object sender, EventArgs e)
        {
            object focusedNode = vpu4XBdgi6CtesbwIJhk(this.RoDLn3Yx01v);
            item item = TreeListExtension.DataAs<item>((TreeListNode)focusedNode);
            FyItem fee = TreeListExtension.DataAs<FyItem>((TreeListNode)focusedNode);

            XmItem itemXm = item == null ? null : item.MapXmItem;
            if (itemXm != null)
            {
                WHXkGtdgPbrienXCbu5L(item, item);
                this.ELcLnFkK3qN();
                return;
            }

            object feeOwner = fee == null ? null : CEIRoodgaqGweET7aaAP(fee);
            if (feeOwner == null)
            {
                return;
            }

            fee.ForEachElements<FyItem>(MatchItemsFrm.ciq.obe ??= new Action<FyItem>(MatchItemsFrm.ciq.obb.obh), true, true, true);
            cBKfMXdgg0g2QsR6hJEF(this.RoDLn3Yx01v);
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
