/*
 * Fills a WinForms TreeView from a GcCatalog hierarchy, and when a catalog node is selected it
 * reloads the tlItems tree list by passing that catalog's Fxgc entries to 加载工程组价项目. Tree list rows
 * carry XmGroupPriceDataPack models. The GetNodeValue and SetNodeValue handlers map each column's
 * string Tag to a field of the row's item, and only the 单价 column of a Qdx row can be written. The
 * upload button walks xmDic, rebuilds the Dex children of every pack whose IsDex() is true from
 * their original XmItem, and sends the collected Qdx list in an UploadQdzjModel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using System.Text.RegularExpressions;
using RaldaZa.QD2013.Model.组价;
using RaldaZa.Framework.Core;
using DevExpress.XtraEditors;
using RaldaZa.QD2013.QDBusiness.企业数据.组价库.业务;
using RaldaZa.QD2013.WorkSpace.Forms;
namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 组价存档窗体
    {
        #region 方法

        /// <summary>
        /// Clears any existing children first, so calling it again does not duplicate nodes, then
        /// recurses depth-first. Each child TreeNode gets its GcCatalog as Tag, which
        /// treeView1_AfterSelect reads back. The node passed in is not given a Tag here.
        /// </summary>
        public void ReBuildCatalog(TreeNode node, GcCatalog catalog)
        {
            if (node.Nodes.Count > 0)
            {
                node.Nodes.Clear();
            }
            foreach (GcCatalog item in catalog.GcCatalogs)
            {
                TreeNode childnode = new TreeNode(item.Name);
                childnode.Tag = item;
                node.Nodes.Add(childnode);
                ReBuildCatalog(childnode, item);
            }
        }

        void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Nodes without a GcCatalog Tag are ignored.
            var catalog = e.Node.Tag as GcCatalog;
            if (catalog == null)
                return;
            this.SetXmItemByCatalog(catalog);

        }

        public void SetXmItemByCatalog(GcCatalog catalog)
        {
            // EndUpdate sits in finally so the list is redrawn even if loading throws.
            this.tlItems.BeginUpdate();
            try
            {
                this.tlItems.BackUp();
                this.tlItems.Restore();
                catalog.ForEachCatalogs<Fxgc>(加载工程组价项目, true, true);
            }
            finally {
                this.tlItems.EndUpdate();
            }
        }
        /// <summary>
        /// Items for which IsFbxj() is true are skipped together with their whole subtree. Every
        /// other item is wrapped with the form's xmListType, added to the caller's list and
        /// appended under node. The recursion then fills model.GetChildren() with the wrapped
        /// sub-items.
        /// </summary>
        private void BuildModels(TreeListNode node,
            IEnumerable<XmItem> xmitems,
            List<XmGroupPriceDataPack> models)
        {
            foreach (var xmitem in xmitems)
            {
                if (xmitem.IsFbxj())
                {
                    continue;
                }

                var model = new XmGroupPriceDataPack(xmitem,
                    xmListType);
                models.Add(model);
                // Top-level models (node == null) get a fresh empty child list before the
                // recursion adds to GetChildren().
                if (node == null)
                {
                    model.SetChildren(
                        new List<XmGroupPriceDataPack>());
                }
                var childNode = this.tlItems.AppendObject(node, model);
                BuildModels(childNode, xmitem.XmItems,
                    model.GetChildren());
            }
        }

        /// <summary>
        /// Re-attaches an already built pack tree to the list without creating new packs; a null
        /// list does nothing.
        /// </summary>
        private void AppendModels(TreeListNode node,
         List<XmGroupPriceDataPack> xmitems)
        {
            if (xmitems != null)
                foreach (var xmitem in xmitems)
                {

                    var childNode =
                        this.tlItems.AppendObject(node, xmitem);
                    AppendModels(childNode, xmitem.GetChildren());
                }
        }
        /// <summary>
        /// Leaves e.Value untouched when the node, its Tag, the column or the pack's ZjItem is
        /// missing. An unrecognised column tag yields an empty string.
        /// </summary>
        private void cxTreeList1_GetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            if (e.TreeListNode == null || e.TreeListNode.Tag == null)
            {
                return;
            }
            if (e.Column == null)
            {
                return;
            }

            XmGroupPriceDataPack model = e.NodeTagAs<XmGroupPriceDataPack>();
            var item = model == null ? null : model.GetZjItem();
            if (item == null)
            {
                return;
            }
            var column = e.Column.Tag as string;
            object value = "";
            switch (column)
            {
               
                case "说明":
                    value = item.Memo;
                    break;
                case "名称":
                    value = item.Name;
                    break;
                case "单位":
                    value = item.Unit;
                    break;
                case "数量":
                    {
                        // The number of decimals comes from PriceHelper.GetDigit, using "清单" for
                        // Qdx items and "定额" for others, under the current WsGcl rule. For
                        // example, a Gcl of 12.3456 with 2 digits shows "12.35".
                        double quantity = Math.Round(item.Gcl,
                            PriceHelper.GetDigit(item is Qdx ? "清单" : "定额", "工程量", "", GcCalcWsRule.Current.WsGcl));
                        value = quantity.ToString();
                        break;
                    }
                case "单价":
                    {
                        var qdx = item as Qdx;
                        // Rows that are not Qdx show an empty string for price and total.
                        value = qdx != null ? (object)qdx.CustomPrice : "";
                        break;
                    }
                case "合价":
                    {
                        var qdx = item as Qdx;
                        value = qdx != null ? (object)qdx.Hj : "";
                        break;
                    }
                case "选择":
                    value = model.IsDex();
                    break;
            }
            e.Value = value;

        }
        private void cxTreeList1_SetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            if (e.TreeListNode == null || e.Column == null)
            {
                return;
            }

            XmGroupPriceDataPack model;
            // Edits reach the item through model.Item, while display reads model.GetZjItem().
            if ((model = e.NodeTagAs<XmGroupPriceDataPack>()) == null)
            {
                return;
            }
            var xmItem = model.Item as Qdx;
            if (xmItem == null)
            {
                return;
            }
            if (e.Column.Tag as string == "单价")
            {

                {
                    // Every character except digits and '.' is stripped, so "1,234.50元" becomes
                    // "1234.50" and "-5" becomes "5". A null value sets CustomPrice to null.
                    xmItem.CustomPrice = e.Value == null ? null : Regex.Replace(e.Value.ToString(), @"[^\d.]",
                        "");
                }
            }
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            List<Qdx> models = new List<Qdx>();

            // Each xmDic value holds key/value pairs whose values are sequences of packs, so three
            // loops reach the individual packs.
            foreach (var prop in this.xmDic.Values)
            {
                foreach (var jcitemss in prop)
                {
                    foreach (var jcitem in jcitemss.Value)
                    {
                        if (jcitem.IsDex())
                        {
                            var qdxmItem = jcitem.Item as Qdx;
                            List<Dex> dexmodels = new List<Dex>();
                            foreach (var dexitem in jcitem.GetChildren())
                            {
                                var dexmodel = dexitem.Item as Dex;
                                var orgItem = dexitem.OrgItem as XmItem;

                                // The original name is saved because ApplySxMemo may change it.
                                // dexmodel takes the name as it stands after ApplySxMemo, and
                                // orgItem gets its saved name back below.
                                var orgName = orgItem.Name;

                                using (var monitor = new AutoReCallMementoMonitor())
                                {
                                    orgItem.ApplySxMemo();
                                    dexmodel.Code = orgItem.Code;
                                    dexmodel.Spec = orgItem.Spec;
                                    dexmodel.Unit = orgItem.Unit;
                                    dexmodel.Gcl = orgItem.Gcl;
                                    dexmodel.Memo = orgItem.Memo;
                                    dexmodel.SxMemo = orgItem.SxMemo;
                                    dexmodel.Xhls = dexitem.ToXhls(orgItem.Xhls);
                                    dexmodel.CustomPrice = orgItem.CustomPrice;
                                    dexmodel.CustomRygf = orgItem.CustomRygf;
                                    dexmodel.Name = orgItem.Name;
                                    dexmodel.Gclx = orgItem.Gclx;
                                    dexmodel.Price = orgItem.Price;
                                }

                                // Quantities (Hl) are copied by index from orgItem.Xhls, so every
                                // index of dexmodel.Xhls must also exist there.
                                for (int i = 0; i < dexmodel.Xhls.Length; i++)
                                {
                                    var 用量m = dexmodel.Xhls[i];
                                    var 用量i = orgItem.Xhls[i];
                                    用量m.Hl = 用量i.Hl;
                                }
                                orgItem.Name = orgName;

                                dexmodels.Add(dexmodel);
                            }
                            // Replaces the Qdx's Dexs with the rebuilt list before the Qdx is
                            // queued for upload.
                            qdxmItem.Dexs = dexmodels;
                            models.Add(qdxmItem);
                        }
                    }
                }
            }
            // Only the upload itself is inside the try. Any exception there shows one generic
            // message box, while exceptions from building the models above are not caught here.
            try
            {
                var uploadModel = new UploadQdzjModel();
                uploadModel.Gcid = RaldaZaQdUserInfo.ConnectGcid();
                uploadModel.Qdxs = models;
                uploadModel.Upload(false);
            }
            catch
            {
                MessageBox.Show("界面出错，无法获取，请退出界面，重新尝试", "错误");
            }


        }

        /// <summary>
        /// Releases the designer's components when disposing, then lets the base form clean up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
