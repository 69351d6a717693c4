/*
 * Serves as the abstract base for actions on a fee configuration view. It exposes the view's two
 * tree lists and its FlTable and Zhdj tables, and each of these returns null when no view is
 * attached. It also provides helpers that focus nodes, build unique default names, number new fee
 * items, and resolve where a new item goes. Selection always comes from the node focused in
 * ZhdjTreeList, whose Tag holds the FyItem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.取费设置.Actions
{
    /// <summary>
    /// FeeConfigViewAction
    /// </summary>
    public abstract class FeeConfigViewAction : DocumentViewExpansionAction<BaseFeeConfigForm>
    {
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="view"></param>
        public FeeConfigViewAction(BaseFeeConfigForm view)
            : base(view)
        {
        }

        /// <summary>
        /// view TreeList
        /// </summary>
        public cxTreeList ZhfyTreeList
        {
            // Returns null instead of throwing when there is no view, so the Check and Focuse
            // helpers can test for a missing list.
            get
            {
                if (this.View == null) return null;
                return this.View.OperatingTreeListForFlTable;
            }
        }

        /// <summary>
        /// view TreeList
        /// </summary>
        public cxTreeList ZhdjTreeList
        {
            get
            {
                if (this.View == null) return null;
                return this.View.OperatingTreeListForZhdj;
            }
        }

        /// <summary>
        /// 检查
        /// </summary>
        public void CheckZhfyTreeList()
        {
            // Guards callers that cannot continue without the category tree list; a missing view
            // also ends here, because the property is then null.
            if (this.ZhfyTreeList == null)
            {
                throw new ArgumentNullException("指向无效对象！");
            }
        }

        /// <summary>
        /// 检查
        /// </summary>
        public void CheckZhdjTreeList()
        {
            if (this.ZhdjTreeList == null)
            {
                throw new ArgumentNullException("指向无效对象！");
            }
        }

        /// <summary>
        /// 焦点
        /// </summary>
        /// <param name="node"></param>
        public void FocuseZhfyNode(TreeListNode node)
        {
            // With no tree list the call does nothing, so callers need not check for a view first.
            if (this.ZhfyTreeList != null)
            {
                this.ZhfyTreeList.LocateNode(node);
            }
        }

        /// <summary>
        /// 焦点
        /// </summary>
        public void FocuseZhfyList()
        {
            if (!ZhfyTreeList.HasFocus)
            {
                ZhfyTreeList.Focus();
            }
        }

        /// <summary>
        /// 焦点
        /// </summary>
        /// <param name="node"></param>
        public void FocuseZhdjNode(TreeListNode node)
        {
            if (this.ZhdjTreeList != null)
            {
                this.ZhdjTreeList.LocateNode(node);
            }
        }

        /// <summary>
        /// 焦点
        /// </summary>
        public void FocuseZhdjList()
        {
            if (!ZhdjTreeList.HasFocus)
            {
                ZhdjTreeList.Focus();
            }
        }


        /// <summary>
        /// FlTable
        /// </summary>
        public FlTable FlTable
        {
            get
            {
                if (this.View == null) return null;
                return this.View.FlTable;
            }
        }

        /// <summary>
        /// FyTable
        /// </summary>
        public FyTable Zhdj
        {
            get
            {
                if (this.View == null) return null;
                return this.View.Zhdj;
            }
        }

        /// <summary>
        /// 创建专业分类名称
        /// </summary>
        /// <returns></returns>
        public string GetNewZhfyGcMc()
        {
            // Picks the lowest free numeric suffix among the Gclb values. If suffixes 1 and 2 are
            // taken it returns suffix 3; if only 2 is taken it returns 1.
            int index = 1;
            string ret = string.Format("专业分类名称{0}", index);

            while (FlTable.FlItems.Any(x => x.Gclb == ret))
            {
                index++;
                ret = string.Format("专业分类名称{0}", index);
            }

            return ret;
        }

        /// <summary>
        /// 当前所获得的费用对象
        /// </summary>
        public FyItem SelectFyItem
        {
            get
            {
                // The focused node's Tag is cast to FyItem, so every node in the Zhdj tree is
                // expected to carry one.
                if (this.SelectFyItemNode == null)
                {
                    return null;
                }
                return (FyItem)this.SelectFyItemNode.Tag;
            }
        }

        /// <summary>
        /// 当前获得的焦点行
        /// </summary>
        public TreeListNode SelectFyItemNode
        {
            get
            {
                if(this.ZhdjTreeList != null)
                    return this.ZhdjTreeList.FocusedNode;
                return null;
            }
        }

        /// <summary>
        /// 设置序号
        /// </summary>
        /// <param name="fyItem"></param>
        /// <param name="fyList"></param>
        public void SetFyItemBl(FyItem fyItem,FyList fyList)
        {
            // Walks the whole tree under fyList and gives the new item the largest numeric suffix
            // after the "第章" prefix, plus one. For example, "第章3" and "第章7" give "第章8", and an
            // empty tree gives "第章1". Values without the prefix, or whose suffix fails to parse,
            // count as 0.
            int maxBL = 0;

            // The delegate is declared as null first so the lambda can refer to itself when it
            // recurses into child FyItems.
            Action<FyItem> fun = null;
            fun = p =>
            {
                if (string.IsNullOrEmpty(p.BL)) return;

                int value = 0;

                // Remove(2) keeps the first two characters. The Length > 2 test makes sure there
                // is a suffix to parse.
                if (p.BL.Length > 2 && p.BL.Remove(2) == "第章")
                {
                    int.TryParse(p.BL.Substring(2, p.BL.Length - 2), out value);
                }

                maxBL = maxBL > value ? maxBL : value;

                if (p.FyItems.Count > 0)
                {
                    //遍历下级节点
                    p.FyItems.ForEach(fun);
                }
            };

            fyList.ForEach(fun);

            fyItem.BL = string.Format("第章{0}", maxBL + 1);
        }

        /// <summary>
        /// 设置编号
        /// </summary>
        /// <param name="fyItem"></param>
        /// <param name="fyList"></param>
        public void SetFyItemBh(FyItem fyItem, FyList fyList)
        {
            // Builds the code as the parent's code plus a dot, followed by the smallest positive
            // number not used by a visible sibling. For example, with parent "2" and visible
            // siblings "2.1" and "2.3", it returns "2.2". Codes held only by invisible items can
            // be reused.
            int bh = 1;

            FyItem parent = fyList.GetOwner() as FyItem;
            string parentbh;

            if(parent == null){
                parentbh = string.Empty;
            }
            else
            {
                // Appending the char '.' to the string gives a prefix such as "2.", so top-level
                // codes have no prefix.
                parentbh = parent.BH + '.';
            }


            while (fyList.FindAll(p => (p.IsInvisible == false)).Any(x => x.BH == parentbh + bh))
            {
                //如果有存在编号

                bh = bh + 1;
            }

            fyItem.BH = string.Format("{0}{1}", parentbh, bh);
        }

        /// <summary>
        /// 获取当前选中项
        /// </summary>
        /// <param name="node"></param>
        /// <param name="list"></param>
        /// <param name="selectItem"></param>
        /// <returns></returns>
        public bool GetSelectFyItem(out TreeListNode node, out FyList list, out FyItem selectItem)
        {
            // All out values are reset first, so they are defined on every return path.
            list = null;
            node = null;
            selectItem = null;

            if (this.View.Zhdj == null)
            {
                return false;
            }

            // With nothing focused, the method returns true with the top-level list and a null
            // node and item, so the caller works at the root.
            list = (FyList)this.View.Zhdj.FyItems;

            if (this.SelectFyItem == null) return true;

            // With a focused item, list becomes the list that owns it, so a new item is placed
            // beside the selection as its sibling.
            list = this.SelectFyItem.OwnerAs<FyList>();

            node = this.SelectFyItemNode;

            selectItem = this.SelectFyItem;

            return true;
        }

        /// <summary>
        /// 获取当前选中项的下级列表
        /// </summary>
        /// <param name="node"></param>
        /// <param name="list"></param>
        /// <param name="selectItem"></param>
        /// <returns></returns>
        public bool GetParentFyItem(out TreeListNode node, out FyList list, out FyItem selectItem)
        {
            list = null;
            node = null;
            selectItem = null;

            // With no selection there is no item to add children under, so this returns false,
            // unlike GetSelectFyItem.
            if (this.SelectFyItem == null)
                return false;

            // Here list is the focused item's own children, so a new item becomes a child of the
            // selection.
            list = (FyList)this.SelectFyItem.FyItems;

            node = this.SelectFyItemNode;

            selectItem = this.SelectFyItem;

            return true;
        }
    }
}
