/*
 * Builds and refreshes two tree views over a document's catalog hierarchy, keeps check marks
 * consistent between parent and child nodes, and runs a target-price adjustment over the checked
 * catalogs. One view holds AdjustPriceCatalog tags that record which catalogs are selected, and
 * the other holds AdjustPriceModel tags that show each catalog's amount before and after
 * adjustment. DoAdjust reads the selection tree, aggregates material items with ClHzHelper, turns
 * them into bounded TargetValueAdjustItem entries and asks AutoAdjustPriceHelper to reach each
 * catalog's target. It then writes the resulting amounts into the preview tree and, unless
 * previewing, applies the new values to the materials. Both trees must therefore be built with
 * BandCatalog and BandPriveViewTable before DoAdjust or a re-band call reads their node tags.
 * DoGljHs separately replaces a conversion factor on a single quota item and records a matching
 * conversion log entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.项目;
using System.Text.RegularExpressions;
using RaldaZa.QD2013.QDBusiness.自动调价;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using System.Windows.Forms;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.UIControl;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QDBusiness.统一调价
{
    /// <summary>
    /// 统一调价辅助类
    /// </summary>
    public partial class AdjustPriceHelper
    {

        /// <summary>
        /// 调价结果
        /// </summary>
        public OneKeyResult OneKeyResult { get; set; }

        /// <summary>
        /// 通过指标调价
        /// </summary>
        /// <param name="workspace"></param>
        public static void AdjutPriceByZjxs(IDocumentWorkspace workspace)
        {
            // The direct cast throws if the workspace holds a document of another type; only a
            // null document leads to the early return.
            Document document = (Document)workspace.Document;
            if (document == null) return;
            document.GetHlItems(XmListType.Fbfx | XmListType.Cs, true, true).ForEach(i => { });
        }

        /// <summary>
        /// 绑定目录
        /// </summary>
        /// <param name="treeView"></param>
        /// <param name="document"></param>
        /// <param name="selected"></param>
        public void BandCatalog(cxTreeList treeView, Document document, bool selected = false)
        {
            // Both guards come before BeginUpdate, so no update bracket is left open when there is
            // nothing to draw.
            if (document == null) return;
            if (treeView == null) return;

            // BeginUpdate suspends repainting while nodes are added, and the finally block
            // guarantees EndUpdate runs even if building a node throws.
            treeView.BeginUpdate();
            try
            {
                if (document != null)
                {
                    // The root node wraps the document itself, and TzSelect is set to the same
                    // value as the node's check box so that the model and the view start out in
                    // agreement.
                    TreeListNode treeNode = new TreeListNode
                    {
                        Checked = selected,
                        Tag = new AdjustPriceCatalog(document) { TzSelect = selected }
                    };
                    treeView.Nodes.Add(treeNode);
                    // Recursion through the private overload adds the document's child catalogs
                    // under this root.
                    BandCatalog(treeNode, document, treeView, selected);
                }
            }
            finally
            {
                treeView.EndUpdate();
            }
        }

        /// <summary>
        /// 编辑调价
        /// </summary>
        /// <param name="treeView"></param>
        /// <param name="document"></param>
        /// <param name="newDict">调价新单价的值</param>
        /// <param name="reBand">是否是重画目录</param>
        public void BandPriveViewTable(cxTreeList treeView, Document document, Dictionary<long, double> newDict = null, bool reBand = false)
        {
            if (document == null) return;
            if (treeView == null) return;

            treeView.BeginUpdate();
            try
            {
                if (document != null)
                {
                    var name = document.GetName();
                    // Re-banding does not create nodes; it assumes the tree already has the
                    // structure built by an earlier non-re-band call, with the document at
                    // Nodes[0].
                    if (reBand)
                    {
                        var workModel = treeView.Nodes[0].Tag as AdjustPriceModel;
                        if (newDict != null)
                        {
                            double val;
                            // The document total is looked up under key 0. If that key is missing,
                            // val stays 0 and AfterPrice becomes 0. For example, with BeforePrice
                            // 1000 and val 1050.004, TzPrice = Math.Round(50.004, 2) = 50.
                            newDict.TryGetValue(0, out val);
                            workModel.AfterPrice = val;
                            workModel.TzPrice = Math.Round(val - workModel.BeforePrice, 2);
                        }
                        else
                        {
                            // Without a dictionary, the document's current JE is used, so the row
                            // shows whatever the document now totals after recalculation.
                            workModel.AfterPrice = document.JE;
                            workModel.TzPrice = Math.Round(document.JE - workModel.BeforePrice, 2);
                        }
                        // The same dictionary and the re-band flag are passed down, so child rows
                        // are updated in place rather than added again.
                        BandPriveViewTable(treeView.Nodes[0], document, treeView, newDict, reBand);
                    }
                    else
                    {
                        // On the first build, before and after both equal the current JE and the
                        // adjustment is 0; later re-band calls measure their change from this
                        // BeforePrice.
                        TreeListNode treeNode = new TreeListNode
                        {
                            Tag = new AdjustPriceModel
                            {
                                MC = name,
                                BeforePrice = document.JE,
                                AfterPrice = document.JE,
                                TzPrice = 0,
                                Catalog = document
                            }
                        };
                        treeView.Nodes.Add(treeNode);
                        BandPriveViewTable(treeNode, document, treeView, newDict);
                    }
                }
            }
            finally
            {
                treeView.EndUpdate();
            }
        }

        /// <summary>
        /// Only Dwgc and Dxgc children get nodes. Any other catalog kind is skipped together with
        /// its whole subtree, because the recursion happens only inside the type check.
        /// </summary>
        private void BandCatalog(TreeListNode treeNode, GcCatalog catalog, cxTreeList treeView, bool selected = false)
        {
            foreach (GcCatalog obj in catalog.GetCatalogs())
            {
                if (obj is Dwgc || obj is Dxgc)
                {
                    TreeListNode childNode = new TreeListNode
                    {
                        Checked = selected,
                        Tag = new AdjustPriceCatalog(obj) { TzSelect = selected }
                    };
                    treeNode.Nodes.Add(childNode);
                    BandCatalog(childNode, obj, treeView, selected);
                }
            }

            // The node is expanded only when the catalog's own Collapse flag is false, so the tree
            // follows the expand state stored on the catalog.
            if (!catalog.Collapse) treeNode.Expand();
        }

        /// <summary>
        /// Mirrors the public BandPriveViewTable one level down: it visits the same Dxgc/Dwgc
        /// children as BandCatalog and either builds model rows or updates existing ones.
        /// </summary>
        private void BandPriveViewTable(TreeListNode treeNode, GcCatalog catalog, cxTreeList treeView, Dictionary<long, double> newDict = null, bool reBand = false)
        {
            foreach (GcCatalog child in catalog.GetCatalogs())
            {
                if (child is Dxgc || child is Dwgc)
                {
                    string name = child.GetName();
                    if (reBand)
                    {
                        // Existing rows are matched by MC name, not by Ident, so siblings that
                        // share a name all resolve to the first row with that name.
                        var childNode = treeNode.Nodes.FirstOrDefault(i => (i.Tag as AdjustPriceModel).MC == name);
                        var model = childNode.Tag as AdjustPriceModel;
                        if (newDict != null)
                        {
                            double val;
                            // Child amounts are keyed by the catalog's Ident. A missing key leaves
                            // val at 0, which sets AfterPrice to 0 and TzPrice to minus
                            // BeforePrice.
                            newDict.TryGetValue(child.Ident, out val);
                            model.AfterPrice = val;
                            // For example, BeforePrice 200 and a new value of 180 give TzPrice
                            // -20.
                            model.TzPrice = val - model.BeforePrice;
                        }
                        else
                        {
                            // Without a dictionary, the child's current JE is taken as the after
                            // value.
                            model.AfterPrice = child.JE;
                            model.TzPrice = child.JE - model.BeforePrice;
                        }
                        BandPriveViewTable(childNode, child, treeView, newDict, reBand);
                    }
                    else
                    {
                        TreeListNode childNode = new TreeListNode
                        {
                            Tag = new AdjustPriceModel
                            {
                                MC = name,
                                BeforePrice = child.JE,
                                AfterPrice = child.JE,
                                TzPrice = 0,
                                Catalog = child
                            }
                        };
                        treeNode.Nodes.Add(childNode);
                        BandPriveViewTable(childNode, child, treeView, newDict);
                    }
                }
            }

            // Applies the same expand rule as the catalog tree, so both views open to the same
            // depth.
            if (!catalog.Collapse) treeNode.Expand();
        }

        #region 备份文件
        /// <summary>
        /// Delegates to the workspace's save-as routine and reports true in every case, whatever
        /// that routine does.
        /// </summary>
        public bool BackUpFile(IDocumentWorkspace workspace)
        {
            workspace.DoSaveAs();
            return true;
        }
        #endregion

        #region 修改文件
        public void OpenBackUpFile(IAppWorkspace AppWorkspace)
        {
            // The dialog is created outside the try block so that the finally block can dispose it
            // on every path.
            OpenFileDialog FileDialog = new OpenFileDialog();
            try
            {
                FileDialog.Title = "打开备份文件";
                // The filter lists the file types the application can open, built by
                // FileTypeUtils.
                FileDialog.Filter = FileTypeUtils.GetFilter(FileTypeUtils.GetOpenDialogFileTypes(), true, true);
                if (FileDialog.ShowDialog() == DialogResult.OK)
                {
                    string[] fileNames = FileDialog.FileNames;
                    // The chosen files are opened in a new workspace, so the current workspace is
                    // left unchanged.
                    AppWorkspace.OpenFilesInNewWorkspace(fileNames);
                }
            }
            finally
            {
                if (FileDialog != null) ((IDisposable)FileDialog).Dispose();
            }
        }
        #endregion

        #region 选择框处理
        /// <summary>
        /// 选择子节点--目录
        /// </summary>
        ///<param name="treeNode"></param>
        ///<param name="nodeChecked"></param>
        ///<param name="Dwgcs"></param>
        public void CheckAllChildNodes(TreeListNode treeNode, bool nodeChecked, List<GcCatalog> Dwgcs)
        {
            // Copies the check state down to every descendant whose Tag is an AdjustPriceCatalog.
            // Nodes with any other Tag are skipped along with their subtrees, because the
            // recursion happens only inside the null check.
            foreach (TreeListNode node in treeNode.Nodes)
            {
                AdjustPriceCatalog catalog = node.Tag as AdjustPriceCatalog;
                if (catalog != null)
                {
                    catalog.TzSelect = nodeChecked;
                    // Dwgc catalogs are collected into Dwgcs only when checking. Unchecking never
                    // removes entries from the list.
                    if (catalog.catalog is Dwgc && nodeChecked)
                    {
                        Dwgcs.Add(catalog.catalog);
                    }
                    if (node.Nodes.Count > 0)
                        CheckAllChildNodes(node, nodeChecked, Dwgcs);
                }
            }
        }

        /// <summary>
        /// 选择父节点--目录
        /// </summary>
        /// <param name="treeNode"></param>
        /// <param name="Dwgcs"></param>
        public void CheckParentNode(TreeListNode treeNode, List<GcCatalog> Dwgcs)
        {
            // Walks from the node up to the root. Each parent becomes selected only if every one
            // of its children, including this node, has TzSelect set. For example, with two of
            // three siblings selected, the parent is set to false, and so is every ancestor above
            // it.
            bool isTrueNode = true;
            if (treeNode.ParentNode != null)
            {
                //判断兄弟节点
                for (int i = 0; i < treeNode.ParentNode.Nodes.Count; i++)
                {
                    // Each sibling Tag is assumed to be an AdjustPriceCatalog; any other tag type
                    // makes this line throw.
                    if (!(treeNode.ParentNode.Nodes[i].Tag as AdjustPriceCatalog).TzSelect)
                        isTrueNode = false;
                }
                AdjustPriceCatalog catalog = treeNode.ParentNode.Tag as AdjustPriceCatalog;
                // Only the model's TzSelect is changed here; the parent node's Checked property is
                // not touched.
                catalog.TzSelect = isTrueNode;
                if (catalog.catalog is Dwgc && isTrueNode)
                {
                    Dwgcs.Add(catalog.catalog);
                }
                // The recursion stops when a node has no ParentNode, which is at the root.
                CheckParentNode(treeNode.ParentNode, Dwgcs);
            }
        }
        #endregion

        #region 调整价格

        /// <summary>
        /// 按类别调整换算系数
        /// </summary>
        /// <param name="lb"></param>
        /// <param name="bl"></param>
        /// <param name="value"></param>
        /// <param name="deItem"></param>
        /// <param name="saveOldXs"></param>
        public void DoGljHs(string lb, string bl, string value, XmItem deItem, bool saveOldXs)
        {
            // The call does nothing for the sentinel value, a null item, or an item that is not a
            // quota item according to IsDex.
            if (value == "SKIP_VALUE") return;
            if (deItem == null) return;
            if (!deItem.IsDex()) return;

            // The factor entry is looked up by bl and then modified in place on the item.
            HsXsItem xsItem = deItem.GetHsXsItem(bl);
            string hsContent = "";
            // With saveOldXs, the new value multiplies the existing factor, for example 1.2 × 0.9
            // = 1.08, and hsContent stays empty. Otherwise the factor is replaced outright and
            // hsContent carries the value. In both cases decimal.Parse throws on text that is not
            // a number.
            if (saveOldXs)
                xsItem.Xs = xsItem.Xs * decimal.Parse(value);
            else
            {
                xsItem.Xs = decimal.Parse(value);
                hsContent = string.Format("XS_TEXT" + value, new object[0]);
            }

            // Each category first cancels the previous log entry that its regex matches and then
            // adds a fresh one, so repeated calls do not pile up entries of the same kind. If lb
            // matches no case, the factor is still changed but no log entry is added.
            switch (lb)
            {
                case "LB_JX":
                    {
                        Regex r = new Regex("HS_REGEX_JX");
                        CancelHs(deItem, r);
                        this.AddGljHs(HlHsLb.Jx, "HS_NAME_JX", hsContent, "HS_DESC_JX" + hsContent, deItem);
                        break;
                    }
                case "机械使用费":
                    {
                        // The lookarounds match only the text between the category name and a
                        // percent sign, so a name qualifies only when a "%" follows the category
                        // text.
                        Regex r = new Regex("(?<=机械使用费).*?(?=%)");
                        CancelHs(deItem, r);
                        this.AddGljHs(HlHsLb.Jjcl, "调整机械使用费比例", hsContent, "HS_DESC_CL" + hsContent, deItem);
                        break;
                    }
                case "利润":
                    {
                        Regex r = new Regex("(?<=利润).*?(?=%)");
                        CancelHs(deItem, r);
                        this.AddGljHs(HlHsLb.Rg, "调整人工费比例", hsContent, "HS_DESC_RG" + hsContent, deItem);
                        break;
                    }
                case "其他材料费":
                    {
                        Regex r = new Regex("(?<=其他材料费).*?(?=%)");
                        CancelHs(deItem, r);
                        this.AddGljHs(HlHsLb.ClBhzc, "调整其他材料费比例", hsContent, "HS_DESC_CL" + hsContent, deItem);
                        break;
                    }
                case "LB_ZC":
                    {
                        Regex r = new Regex("HS_REGEX_ZC");
                        CancelHs(deItem, r);
                        this.AddGljHs(HlHsLb.Zc, "HS_NAME_ZC", hsContent, "", deItem);
                        break;
                    }
                case "LB_SB":
                    {
                        Regex r = new Regex("HS_REGEX_SB");
                        CancelHs(deItem, r);
                        this.AddGljHs(HlHsLb.Sb, "HS_NAME_SB", hsContent, "HS_DESC_SB" + hsContent, deItem);
                        break;
                    }
                case "LB_WJJCL":
                    {
                        Regex r = new Regex("HS_REGEX_WJJCL");
                        CancelHs(deItem, r);
                        this.AddGljHs(HlHsLb.Wjjcl, "HS_NAME_WJJCL", hsContent, "HS_DESC_WJJCL" + hsContent, deItem);
                        break;
                    }
            }

            // Marking the item as not calculated makes the next recalculation pick up the changed
            // factor.
            deItem.SetCalced(false, false);
            return;
        }

        /// <summary>
        /// Only the first log entry whose Name matches the regex is cancelled, by its Ident. If no
        /// entry matches, nothing changes.
        /// </summary>
        private void CancelHs(XmItem deItem, Regex regex)
        {
            DePubHsLog hsLog = ((DeHs)deItem.DeHs).DePubHsLogs.Find(p => regex.IsMatch(p.Name));
            if (hsLog == null)
                return;
            deItem.CalcelHs(hsLog.Ident);
        }

        ///<param name="hsLb"></param>
        ///<param name="hsName"></param>
        ///<param name="hsContent"></param>
        ///<param name="hsRemark"></param>
        ///<param name="deItem"></param>
        private void AddGljHs(HlHsLb hsLb, string hsName, string hsContent, string hsRemark = "", XmItem deItem = null)
        {
            // Builds the operation text with HsOprHelper, adds a basic conversion entry named
            // hsName + hsContent to the item, and reports the new entry to the memento monitor so
            // the change can be undone.
            if (deItem == null)
                return;
            var helper = new HsOprHelper();
            try
            {
                helper.AddHsOpr(hsLb, null, hsContent);
                helper.AddAddDeMc(hsName + hsContent);
                var hsLog = deItem.AddHs(HsType.JbHs, hsName + hsContent, helper.ToString(), hsRemark);
                MementoMonitorVistor.Notify(() => hsLog.GenerateMemento(MementoKind.Add, new string[0]));
            }
            finally
            {
                // The helper is disposed in finally so that it is released even when AddHs throws.
                if (helper != null) ((IDisposable)helper).Dispose();
            }
        }

        /// <summary>
        /// 统计系数
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private double GetXs(string text)
        {
            // Returns 1 for empty text, for text with no parenthesised part, and whenever the
            // parsed value is 0, so the caller always gets a usable multiplier.
            if (string.IsNullOrEmpty(text))
            {
                return 1;
            }
            double xs = 1;
            Regex regex = new Regex("(\\(.*?\\))");
            // Group 1 wraps the escaped parentheses, so the captured text includes the brackets
            // themselves. For "abc(1.5)", it is "(1.5)" that is passed to ToParseDouble.
            string xsText = regex.Match(text).Groups[1].Value;
            if (!string.IsNullOrEmpty(xsText))
            {
                xs = xsText.ToParseDouble();
            }
            if (xs != 0)
            {
                return xs;
            }
            else
            {
                return 1;
            }
        }
        #endregion

        /// <summary>
        /// 调整
        /// </summary>
        /// <param name="treeListNodes"></param>
        /// <param name="isAdjustDj">单价项目</param>
        /// <param name="preview">预览</param>
        public void DoAdjust(IDocumentWorkspace workspace, TreeListNodes treeListNodes, TreeListNodes preViewDataNodes, bool isAdjustDj, bool preview, TjSetting tjSetting)
        {
            // The rounding digits for project totals are read once here and used for every preview
            // amount written below.
            int digits = ProjectCalcAccuracyHelper.GetElementAccuracy("ACCURACY_GROUP", "ACCURACY_GCZJ", "",
                            ((GcCalcWsRule)GcDefaultSetting.DefWsRule).WsGczj);
            List<AdjustPriceCatalog> selectedCatalogs = new List<AdjustPriceCatalog>();
            AdjustPriceCatalog selectedDocument = null;

            Action<TreeListNodes> loop = null;
            // This recursive walk collects the selected Dwgc catalogs. A selected Document is kept
            // separately, and if several nodes qualify, the last one visited wins.
            loop = nodes =>
            {
                foreach (TreeListNode node in nodes)
                {
                    AdjustPriceCatalog model = node.Tag as AdjustPriceCatalog;
                    if (model != null && model.TzSelect)
                    {
                        if (model.catalog is Dwgc)
                            selectedCatalogs.Add(model);
                        else if (model.catalog is Document)
                            selectedDocument = model;
                    }
                    loop(node.Nodes);
                }
            };
            loop(treeListNodes);

            ClHzHelper clhelper = new ClHzHelper();
            // IsOnlyJjcl is set before any aggregation runs, so every later HzAutoDetect call uses
            // this setting.
            clhelper.Config.IsOnlyJjcl = true;
            List<ClHzItem> JjClTable = null;
            List<TargetValueAdjustItem> adjustItems = null;

            // Reads the state that the most recent HzAutoDetect call left in clhelper and replaces
            // JjClTable and adjustItems on each call, so it has to run right after aggregating
            // each catalog.
            void BuildAdjustItems()
            {
                if (isAdjustDj)
                {
                    JjClTable = clhelper.HzFlResult(ClHzHelper.StrToFilter("XS_TEXT"));
                    adjustItems = new List<TargetValueAdjustItem>();
                    foreach (ClHzItem clHzItem in JjClTable)
                    {
                        // An aggregated material is skipped when every one of its records has a
                        // Selected HlItem. The tjSetting flags exclude further categories.
                        if (clHzItem.HLRecList.All(x => x.HlItem.Selected)) continue;
                        if (tjSetting.ChkJG && clHzItem.Gyfs == "GYFS_JG") continue;
                        if (tjSetting.ChkJD && clHzItem.Gyfs == "GYFS_JD") continue;
                        if (tjSetting.ChkZG && clHzItem.IsZg) continue;
                        if (tjSetting.ChkRG && clHzItem.LB == "利润") continue;

                        VMAdjustObject adjustObject = new VMAdjustObject();
                        adjustObject.AdjustObject = new AdjustElement(clHzItem);
                        adjustObject.ElementType = ElementMatchType.材料;
                        adjustObject.Selected = true;

                        TargetValueAdjustItem adjustItem = new TargetValueAdjustItem();
                        adjustItem.ValueType = AdjustValueType.单价;
                        adjustItem.OriValue = clHzItem.DJ;
                        adjustItem.ElementType = ElementMatchType.材料;
                        adjustItem.XZ = true;
                        adjustItem.SetOwner(adjustObject);
                        // The allowed range runs from half of the current unit price up to the
                        // current price, so the price can only fall. For example, DJ 80 gives a
                        // range of 40 to 80.
                        adjustItem.Limit = new ValueLimit(adjustItem.Digits)
                        {
                            MaxValue = clHzItem.DJ,
                            MinValue = clHzItem.DJ * 0.5
                        };
                        adjustItems.Add(adjustItem);
                    }
                }
                else
                {
                    JjClTable = clhelper.HzFlResult(ClHzHelper.StrToFilter("XS_TEXT"));
                    adjustItems = new List<TargetValueAdjustItem>();
                    foreach (ClHzItem clHzItem in JjClTable)
                    {
                        // In this mode each record under an aggregated material becomes its own
                        // adjustable item, and the same exclusion flags are checked on the record
                        // rather than on the aggregate.
                        foreach (HLRec rec in clHzItem.HLRecList)
                        {
                            HLItem hlItem = rec.HlItem;
                            if (hlItem.Selected) continue;
                            if (tjSetting.ChkJG && hlItem.Gyfs == "GYFS_JG") continue;
                            if (tjSetting.ChkJD && hlItem.Gyfs == "GYFS_JD") continue;
                            if (tjSetting.ChkZG && hlItem.IsZg) continue;
                            if (tjSetting.ChkRG && hlItem.LB == "利润") continue;
                            // With ChkZS, records whose quantity accuracy is 0 digits are left
                            // out.
                            if (tjSetting.ChkZS && ProjectCalcAccuracyHelper.GetElementAccuracy(hlItem, "ACCURACY_HLSL",
                                    ((GcCalcWsRule)GcDefaultSetting.DefWsRule).WsHlSl) == 0) continue;

                            VMAdjustObject adjustObject = new VMAdjustObject();
                            adjustObject.AdjustObject = new AdjustElement(hlItem);
                            adjustObject.ElementType = ElementMatchType.材料;
                            adjustObject.Selected = true;

                            TargetValueAdjustItem adjustItem = new TargetValueAdjustItem();
                            // ChkXS switches the adjusted value from quantity (SL) to factor
                            // (JcSl), and the limits follow the same choice.
                            adjustItem.ValueType = tjSetting.ChkXS ? AdjustValueType.系数 : AdjustValueType.数量;
                            adjustItem.OriValue = tjSetting.ChkXS ? hlItem.JcSl : hlItem.SL;
                            adjustItem.ElementType = ElementMatchType.材料;
                            adjustItem.XZ = true;
                            adjustItem.SetOwner(adjustObject);
                            // As in the unit-price branch, the value may only fall, to no less
                            // than half of its current value.
                            adjustItem.Limit = new ValueLimit(adjustItem.Digits)
                            {
                                MaxValue = tjSetting.ChkXS ? hlItem.JcSl : hlItem.SL,
                                MinValue = (tjSetting.ChkXS ? hlItem.JcSl : hlItem.SL) * 0.5
                            };
                            adjustItems.Add(adjustItem);
                        }
                    }
                }
            }

            // When the document root is selected, the whole document is adjusted once toward its
            // own target, and the selected Dwgc list is not used.
            if (selectedDocument != null)
            {
                clhelper.HzAutoDetect(selectedDocument.catalog, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
                BuildAdjustItems();
                AutoAdjustPriceHelper autoAdjustPriceHelper = new AutoAdjustPriceHelper(new CatalogJeTargetValue(selectedDocument.catalog, selectedDocument.TargetPrice));
                // OneKeyResult is assigned only in this branch. The per-catalog branch leaves it
                // unchanged.
                OneKeyResult = autoAdjustPriceHelper.BatchAdjust(adjustItems, 10000);

                Action<TreeListNodes> loopAction = null;
                // Every preview node whose catalog Ident has a result gets that amount rounded to
                // digits. For example, before 1000 and a result of 950.456 with 2 digits give
                // after 950.46 and adjustment -49.54. Nodes without a result keep their old
                // values.
                loopAction = nodes =>
                {
                    foreach (TreeListNode treeListNode in nodes)
                    {
                        AdjustPriceModel adjustPriceModel = treeListNode.Tag as AdjustPriceModel;
                        if (adjustPriceModel != null && autoAdjustPriceHelper.CatalogIdJeDict.ContainsKey(adjustPriceModel.Catalog.Ident))
                        {
                            adjustPriceModel.AfterPrice = DoubleUtils.FormatIt(Math.Round(autoAdjustPriceHelper.CatalogIdJeDict[adjustPriceModel.Catalog.Ident], digits));
                            adjustPriceModel.TzPrice = DoubleUtils.FormatIt(Math.Round(adjustPriceModel.AfterPrice - adjustPriceModel.BeforePrice, digits));
                            treeListNode.TreeList.RefreshNode(treeListNode);
                        }
                        loopAction(treeListNode.Nodes);
                    }
                };
                loopAction(preViewDataNodes);

                // Changes are written to the document only outside preview. Exceptions are logged
                // and not rethrown, so the method still returns normally.
                if (!preview)
                {
                    try
                    {
                        ApplyAdjustItems(workspace, adjustItems, autoAdjustPriceHelper, isAdjustDj);
                    }
                    catch (Exception e)
                    {
                        LogHelper.LogError(string.Format("调整价格出错！{0}", e.Message));
                    }
                }
                return;
            }

            // Each selected Dwgc is aggregated and adjusted on its own toward its own TargetPrice.
            // The results are merged into one dictionary, and a later catalog overwrites an
            // earlier one on a shared Ident.
            Dictionary<long, double> catalogIdJeDict = new Dictionary<long, double>();
            foreach (AdjustPriceCatalog selectedCatalog in selectedCatalogs)
            {
                clhelper.HzAutoDetect(selectedCatalog.catalog, ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
                BuildAdjustItems();
                AutoAdjustPriceHelper autoAdjust = new AutoAdjustPriceHelper(new CatalogJeTargetValue(selectedCatalog.catalog, selectedCatalog.TargetPrice));
                autoAdjust.BatchAdjust(adjustItems, 10000);
                if (!preview)
                {
                    try
                    {
                        ApplyAdjustItems(workspace, adjustItems, autoAdjust, isAdjustDj);
                    }
                    catch (Exception e)
                    {
                        LogHelper.LogError(string.Format("调整价格出错！{0}", e.Message));
                    }
                }
                foreach (KeyValuePair<long, double> pair in autoAdjust.CatalogIdJeDict)
                {
                    if (catalogIdJeDict.ContainsKey(pair.Key))
                        catalogIdJeDict[pair.Key] = pair.Value;
                    else
                        catalogIdJeDict.Add(pair.Key, pair.Value);
                }
            }

            Func<TreeListNodes, double> sumAction = null;
            // Fills the preview tree bottom-up and returns the summed adjustment for one level. A
            // node with its own result takes that result. Any other node gets BeforePrice plus the
            // sum of its children's TzPrice. For example, an unadjusted parent whose children
            // changed by -30 and -20 ends with TzPrice -50.
            sumAction = nodes1 =>
            {
                double sumTzPrice = 0;
                foreach (TreeListNode treeListNode in nodes1)
                {
                    AdjustPriceModel adjustPriceModel = treeListNode.Tag as AdjustPriceModel;
                    if (adjustPriceModel == null) continue;

                    bool adjusted = false;
                    if (catalogIdJeDict.ContainsKey(adjustPriceModel.Catalog.Ident))
                    {
                        adjusted = true;
                        adjustPriceModel.AfterPrice = DoubleUtils.FormatIt(Math.Round(catalogIdJeDict[adjustPriceModel.Catalog.Ident], digits));
                        adjustPriceModel.TzPrice = DoubleUtils.FormatIt(Math.Round(adjustPriceModel.AfterPrice - adjustPriceModel.BeforePrice, digits));
                        treeListNode.TreeList.RefreshNode(treeListNode);
                    }
                    // Children are always visited, so their rows are refreshed even when this
                    // node's own result makes their sum unnecessary.
                    double childTzPrice = sumAction(treeListNode.Nodes);
                    if (!adjusted)
                    {
                        adjustPriceModel.AfterPrice = DoubleUtils.FormatIt(Math.Round(adjustPriceModel.BeforePrice + childTzPrice, digits));
                        adjustPriceModel.TzPrice = DoubleUtils.FormatIt(Math.Round(childTzPrice, digits));
                        treeListNode.TreeList.RefreshNode(treeListNode);
                    }
                    sumTzPrice += adjustPriceModel.TzPrice;
                }
                return sumTzPrice;
            };
            sumAction(preViewDataNodes);
        }

        /// <summary>
        /// Writes each material's new value through the document's price helper, then lets the
        /// adjuster apply all items. Memento notification is switched on around these steps so the
        /// changes are recorded.
        /// </summary>
        private void ApplyAdjustItems(IDocumentWorkspace workspace, List<TargetValueAdjustItem> adjustItems, AutoAdjustPriceHelper autoAdjust, bool isClHzItem)
        {
            try
            {
                MementoMonitorVistor.EnableNotify();
                adjustItems.ForEach(x =>
                {
                    // Items that are not materials, and items for which the adjuster produced no
                    // new value, are skipped.
                    if (x.ElementType != ElementMatchType.材料) return;
                    double? val = x.NewValue;
                    if (!val.HasValue) return;
                    ClItem cl;
                    // isClHzItem has to match the mode used when the items were built, because the
                    // AdjustObject is converted back to an aggregated material or to a single
                    // record depending on it.
                    if (isClHzItem)
                        cl = (ClHzItem)(AdjustElement)x.AdjustObject;
                    else
                        cl = (HLItem)(AdjustElement)x.AdjustObject;
                    ((Document)workspace.Document).GetHelpers().CljgHelper.FindAndUpdateMaterial(cl, val.Value);
                });
                autoAdjust.adjuster.AdjustTo(adjustItems);
                MementoMonitorVistor.DisableNotify();
            }
            catch (Exception e)
            {
                // Errors here are shown to the user in a message box rather than thrown, so the
                // outer catch in DoAdjust does not see them.
                System.Windows.Forms.MessageBox.Show(e.Message, "统一调价异常：AdjustPriceHelper.ApplyAdjustItems");
            }
            finally
            {
                // The active view is recalculated and refreshed in every case, including after a
                // failure, so the screen shows the document's actual state.
                workspace.ActiveExpansionView.ReCalcUpdate();
                workspace.ActiveExpansionView.RefreshView(false);
            }
        }
    }
}
