/*
 * Event handlers for a form that maintains material price data for a chosen area and database
 * file: they reset, import, delete and rename material classes and materials. Most handlers
 * rebuild E6jgMKUfhu from the path given by GetXxjDataFile and F9BgLpNhmQ, change the data through
 * it, then redraw the class tree with BindTree or RefreshTree and reload the material list with
 * LoadMaterials. The dialog handlers pass the text of N0ug0q7uBf, the text of BYrgYmrFEa and the
 * file extension of the selected InfoPrice to a child dialog. They refresh only when that dialog
 * returns OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Data;
using RaldaZa.QD2013.QDCommon;
using 信息价维护.OtherFrm;

namespace 信息价维护
{
    /// <summary>
    /// 省市的最新信息价管理
    /// </summary>
    public partial class MatPriceServiceFrm : Form
    {
        #region 加载数据库文件

        /// <summary>
        /// 获取指定省市目录下面的最新数据文件
        /// </summary>
        /// <returns></returns>
        private string GetXxjDataFile()
        {
            // Returns an empty string when nothing is selected in BYrgYmrFEa, when the selected
            // InfoPrice has no FilePath, or when its extension is not the expected one; otherwise
            // it builds a full path.
            string filePath = string.Empty;
            if (this.BYrgYmrFEa.SelectedItem == null)
                return filePath;
            InfoPrice price = this.BYrgYmrFEa.SelectedItem as InfoPrice;
            if (string.IsNullOrEmpty(price.FilePath))
                return filePath;
            // Split always yields at least one element, so area is never null; for a FilePath of
            // "x.y.z" it is "z", and for a path with no dot it is the whole path.
            string area = price.FilePath.Split(new char[] { '.' }).LastOrDefault<string>();
            // The comparison is on the lower-cased extension, so a different casing of the same
            // extension still passes.
            if (!string.Equals(area.ToLower(), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2872)))
                return filePath;
            // The path is built from the base directory joined with the text of N0ug0q7uBf, the
            // trimmed text of BYrgYmrFEa, and the extension, placed by the format string.
            filePath = string.Format(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2884), Path.Combine(XxjFileGenerator.GetXxjXqwPath(), this.N0ug0q7uBf.Text), this.BYrgYmrFEa.Text.Trim(), area);
            return filePath;
        }
        #endregion

        #region 控件事件

        /// <summary>
        /// 重载当前省市信息价数据库到基础形式
        /// </summary>
        private void ResetXxjData(object sender, EventArgs e)
        {
            // The data object is rebuilt before the selection check, so it may be built on an
            // empty path when nothing is selected.
            this.E6jgMKUfhu = new XxjMaterialDataDb(this.GetXxjDataFile(), this.F9BgLpNhmQ);
            if (this.BYrgYmrFEa.SelectedItem == null)
                return;
            // The reset runs only if the user confirms; declining leaves the file untouched.
            if (!this.ShowConfirm(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2780), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2530), MessageBoxIcon.Question))
                return;
            // After the reset, the file is reloaded for the current area, then the tree is rebound
            // and the list is reloaded with no class code at level 0.
            this.E6jgMKUfhu.ResetToBasicFormat();
            this.LoadXxjFile(this.N0ug0q7uBf.Text, null);
            this.BindTree();
            this.LoadMaterials(null, 0, null);
        }

        /// <summary>
        /// 信息价导入
        /// </summary>
        private void XxjImport(object sender, EventArgs e)
        {
            MaterialImprotFrm frm = new MaterialImprotFrm();
            try
            {
                frm.xxjFileDir = this.N0ug0q7uBf.Text;
                frm.setImprotDbName(this.BYrgYmrFEa.Text);
                InfoPrice price = this.BYrgYmrFEa.SelectedItem as InfoPrice;
                // FileName gets only the extension part of FilePath, the same value GetXxjDataFile
                // checks.
                if (this.BYrgYmrFEa.SelectedItem != null && !string.IsNullOrEmpty(price.FilePath))
                {
                    frm.FileName = price.FilePath.Split(new char[] { '.' }).LastOrDefault<string>();
                }
                // The tree and list are reloaded only when the import dialog returns OK; a
                // cancelled import leaves the view as it was.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.BindTree();
                    this.LoadMaterials(null, 0, null);
                }
            }
            finally
            {
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here, in a finally block that also runs if the dialog throws.
                if (frm != null)
                {
                    ((IDisposable)frm).Dispose();
                }
            }
        }

        /// <summary>
        /// 删除选中的材料
        /// </summary>
        private void DeleteMaterial(object sender, EventArgs e)
        {
            string ids = string.Empty;
            // ids is collected only when both a list entry and a tree node are selected; otherwise
            // it stays empty and nothing is deleted.
            this.E6jgMKUfhu = new XxjMaterialDataDb(this.GetXxjDataFile(), this.F9BgLpNhmQ);
            if (this.BYrgYmrFEa.SelectedItem != null && this.dU8KTLho9E.SelectedNode != null)
            {
                // Each selected row in xj1giIWNJc carries its XXJMaterialData in Tag; null rows in
                // the selection are skipped.
                foreach (cxTreeListNode node in this.xj1giIWNJc.Selection)
                {
                    if (node == null)
                        continue;
                    XXJMaterialData data = node.Tag as XXJMaterialData;
                    // Each ID is formatted and followed by a separator; the result is split on
                    // commas at the delete call, so these two strings decide how the ids divide.
                    ids = string.Concat(ids, string.Format(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2802), data.ID), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2816));
                }
            }
            // The confirmation is shown before the empty check, so the user is asked even when no
            // ids were gathered.
            if (!this.ShowConfirm(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2822), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2530), MessageBoxIcon.Question))
                return;
            if (string.IsNullOrEmpty(ids))
                return;
            this.E6jgMKUfhu.DeleteMaterials(ids.Split(new char[] { ',' }));
            this.BindTree();
            // After deletion the list is reloaded for the selected class's code and tree level, or
            // unfiltered when the selected node has no tag.
            MaterialClass curMcls = this.dU8KTLho9E.SelectedNode.Tag as MaterialClass;
            if (this.dU8KTLho9E.SelectedNode.Tag == null)
            {
                this.LoadMaterials(null, 0, null);
                return;
            }
            this.LoadMaterials(curMcls.Code, this.dU8KTLho9E.SelectedNode.Level, null);
        }

        /// <summary>
        /// 删除
        /// </summary>
        private void DeleteData(object sender, EventArgs e)
        {
            // Parent, next and previous siblings are read before the node is removed, because a
            // removed TreeNode no longer reports them.
            TreeNode selnode = this.dU8KTLho9E.SelectedNode;
            if (selnode == null)
                return;
            TreeNode parentNode = selnode.Parent;
            TreeNode nextNode = selnode.NextNode;
            TreeNode prevNode = selnode.PrevNode;
            string delnames = string.Empty;
            this.E6jgMKUfhu = new XxjMaterialDataDb(this.GetXxjDataFile(), this.F9BgLpNhmQ);
            MaterialClass curMcls = this.dU8KTLho9E.SelectedNode.Tag as MaterialClass;
            if (curMcls == null)
                return;
            // A node whose text equals a fixed string is never deleted.
            if (string.Equals(selnode.Text, sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2236)))
                return;
            // A node with children is removed from the tree, and its code plus the codes of the
            // nodes in selnode.Nodes, its direct children, are deleted together as classes.
            if (selnode.Nodes.Count > 0)
            {
                // 删除指定目录及其下所有子目录
                selnode.Remove();
                // selnode.Nodes is still readable after selnode.Remove(), because removing a node
                // keeps its own children attached to it.
                foreach (TreeNode node in selnode.Nodes)
                {
                    MaterialClass mc = node.Tag as MaterialClass;
                    delnames = string.Concat(delnames, string.Format(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2802), mc.Code), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2816));
                }
                delnames = string.Concat(delnames, string.Format(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2802), curMcls.Code), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2816));
                this.E6jgMKUfhu.DeleteMaterialClasses(delnames.Split(new char[] { ',' }));
            }
            else if (selnode.Parent != null && selnode.Level != 0 && this.E6jgMKUfhu != null)
            {
                // 1、删除界面上树节点
                selnode.Remove();
                // 2、删除数据表中记录
                this.E6jgMKUfhu.DeleteMaterialClass(Convert.ToString(curMcls.ID));
            }
            // The selection moves to the next sibling, else the previous one, else the parent, so
            // a node stays selected when a sibling or the parent exists.
            if (nextNode != null)
            {
                this.dU8KTLho9E.SelectedNode = nextNode;
            }
            else if (prevNode != null)
            {
                this.dU8KTLho9E.SelectedNode = prevNode;
            }
            else
            {
                this.dU8KTLho9E.SelectedNode = parentNode;
            }
        }

        /// <summary>
        /// 修改一级或二级目录
        /// </summary>
        private void EditNodeName(object sender, EventArgs e)
        {
            // Renaming needs a selected node whose Tag is a MaterialClass; the dialog gets its
            // text and code.
            TreeNode selectNode = this.dU8KTLho9E.SelectedNode;
            if (selectNode == null)
                return;
            MaterialClass curMat = selectNode.Tag as MaterialClass;
            if (curMat == null)
                return;
            UpdateMulu frm = new UpdateMulu(selectNode.Text, curMat.Code);
            try
            {
                frm.ChooseAreaName = this.N0ug0q7uBf.Text;
                frm.DbName = this.BYrgYmrFEa.Text;
                InfoPrice price = this.BYrgYmrFEa.SelectedItem as InfoPrice;
                if (this.BYrgYmrFEa.SelectedItem != null && !string.IsNullOrEmpty(price.FilePath))
                {
                    frm.FileName = price.FilePath.Split(new char[] { '.' }).LastOrDefault<string>();
                }
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The result of ShowConfirm is not checked, so RefreshTree runs whichever
                    // button the user picks.
                    this.ShowConfirm(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2848), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2530), MessageBoxIcon.Question);
                    this.RefreshTree();
                }
            }
            finally
            {
                if (frm != null)
                {
                    ((IDisposable)frm).Dispose();
                }
            }
        }

        /// <summary>
        /// 新建二级目录
        /// </summary>
        private void AddNewNode(object sender, EventArgs e)
        {
            TreeNode selectNode = this.dU8KTLho9E.SelectedNode;
            if (selectNode == null)
                return;
            MaterialClass curMat = selectNode.Tag as MaterialClass;
            if (curMat == null)
                return;
            // The new node dialog gets the selected class's Id and ParentId as strings plus a
            // fixed string.
            AddMulu frm = new AddMulu(Convert.ToString(curMat.Id), Convert.ToString(curMat.ParentId), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2860));
            try
            {
                frm.ChooseAreaName = this.N0ug0q7uBf.Text;
                frm.DbName = this.BYrgYmrFEa.Text;
                InfoPrice price = this.BYrgYmrFEa.SelectedItem as InfoPrice;
                if (this.BYrgYmrFEa.SelectedItem != null && !string.IsNullOrEmpty(price.FilePath))
                {
                    frm.FileName = price.FilePath.Split(new char[] { '.' }).LastOrDefault<string>();
                }
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.ShowConfirm(sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2848), sjXAZp5EZmyEY9VjtVe.AY40Ox5H1WEZHkJULQ7.Marsbs3Rmfa(2530), MessageBoxIcon.Question);
                    this.RefreshTree();
                }
            }
            finally
            {
                // Disposed in finally for the same reason as the import dialog.
                if (frm != null)
                {
                    ((IDisposable)frm).Dispose();
                }
            }
        }
        #endregion
    }
}
