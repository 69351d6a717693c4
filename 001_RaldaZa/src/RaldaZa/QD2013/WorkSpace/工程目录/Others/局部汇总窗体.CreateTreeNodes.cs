/*
 * Builds the form's two DevExpress summary trees and supplies cell values for project data. The
 * fee tree tlFyhz is filled recursively from NewDwgc.XmItems.SubXms, and each catalog is routed by
 * DeterminGcType. The material tree tlRcjhz is filled from GetClHzList. Both builders run between
 * BeginUpdate and EndUpdate, unhook the value callbacks, rebuild the nodes, expand and focus the
 * first root, and then hook their callbacks again. DoGetNodeValueForXm maps a column's field name
 * to a property of the node's record, which can be a GcCatalog, XmItem or XmList.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.ReadDataController;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.UIControl;
using DevExpress.XtraTreeList;

namespace RaldaZa.QD2013.WorkSpace.工程目录.Others
{
    public partial class 局部汇总窗体 : Form
    {
        //递归
        private void CreateTreeNodes(bool addToPlaceholder)
        {
            // When the flag is false the tree is left exactly as it was.
            if (!addToPlaceholder) return;
            tlFyhz.BeginUpdate();
            // The callbacks are cleared so the tree does not ask for values while nodes are
            // cleared and appended. They are reattached with += at the end, so each is hooked just
            // once per rebuild.
            tlFyhz.OnGetNodeValue = null; tlFyhz.OnGetIndicatorDrawedString = null;
            try
            {
                tlFyhz.ClearNodes();
                tlFyhz.RefreshDataSource();

                // func is declared as null first so the lambda can call itself recursively for
                // nested lists.
                Action<TreeListNode, IList> func = null;
                func = (node, list) =>
                {
                    foreach (var item in list)
                    {
                        if (item is XmList)
                        {
                            var subXms = item as XmList;
                            // An XmList with an empty SubXms is skipped whole, so it gets no node
                            // even if it has GcCatalogs.
                            if (subXms.SubXms.Count == 0) continue;
                            // A null parent node appends at root level, which is how the first
                            // call from the root list works.
                            var child = tlFyhz.AppendNode(new object[] { item }, node);
                            if (subXms.SubXms != null && subXms.SubXms.Count > 0) func(child, subXms.SubXms);
                            if (subXms.GcCatalogs != null && subXms.GcCatalogs.Count > 0) func(child, subXms.GcCatalogs);
                        }
                        if (item is GcCatalog)
                        {
                            // The catalog type picks one of three ways to place it. Types outside
                            // these three cases add nothing.
                            var type = DeterminGcType(item as GcCatalog);
                            switch (type)
                            {
                                case GcTypeEnum.Unknown:
                                    DoAddChildNodes(node, item as GcCatalog);
                                    break;
                                case GcTypeEnum.Dbgcl:
                                    var strName = (item as GcCatalog).Name;
                                    if (strName == "其他") break;      //卡掉，不加载其他的分类
                                    // Matching items come from CurDwgc, while the tree itself is
                                    // walked from NewDwgc.
                                    var foundItems = CurDwgc.XmItems.FindAllChildXms();
                                    var foundQdXms = foundItems.FindAll(p => p is XmItem && (p as XmItem).Code == (item as GcCatalog).Code);
                                    // Only a catalog flagged as the last level ("1") is dropped
                                    // when nothing matches it. Higher catalogs are appended even
                                    // without matches.
                                    var islastchild = item is RaldaZa.QD2013.Model.GcCatalog && (item as RaldaZa.QD2013.Model.GcCatalog).IsLastCatalog == "1";
                                    if (islastchild && foundQdXms.Count == 0) break;        //卡掉，没有该项目
                                    var child = tlFyhz.AppendNode(new object[] { item }, node);
                                    var gccs = new List<GcCatalog>();
                                    // isAdd makes sure the catalog clone is added as a child once,
                                    // before the first matching item. Each later match adds only
                                    // its item clone.
                                    var isAdd = false;
                                    foreach (var xmItem in foundQdXms)
                                    {
                                        var found = gccs.FindAll(p => p.Code == (xmItem as XmItem).Code);
                                        if (found.Count > 0) continue;
                                        var gcItem = (item as GcCatalog).Clone2<GcCatalog>();
                                        gccs.Add(gcItem);
                                        if (!isAdd) DoAddChildNodes(child, gcItem);
                                        isAdd = true;
                                        DoAddChildNodes(child, (xmItem as XmItem).Clone2<XmItem>());
                                    }
                                    break;
                                case GcTypeEnum.Jshm:
                                    // Depth is compared as text. Any depth other than 4 is passed
                                    // to DoAddChildNodes on the parent node, and no node of its
                                    // own is appended here.
                                    var strDepth = (item as GcCatalog).Depth().ToString();
                                    if (strDepth != "4")                        //只加载二级
                                    {
                                        DoAddChildNodes(node, item as GcCatalog);
                                        break;
                                    }
                                    var nodeChild = tlFyhz.AppendNode(new object[] { item }, node);
                                    var gcsNew = new List<GcCatalog>();
                                    // Every system in WorkSpace.DwData.Syss.Model is searched for
                                    // items belonging to this catalog.
                                    var foundSyss = WorkSpace.DwData.Syss.Model;
                                    foreach (var syse in foundSyss)
                                    {
                                        var objcv2 = TrackYangBsInfoController.Instance.GetYangBsByXm(syse as XmList);
                                        // A system for which GetYangBsByXm returns an object is
                                        // left out entirely.
                                        if (objcv2 != null) continue;
                                        var foundThis = syse.SubXms.FindAll(p => p is XmItem);
                                        // Here the match is on AliasCode, not on Code as in the
                                        // Dbgcl branch.
                                        var found = foundThis.FindAll(p => (p as XmItem).AliasCode == (item as GcCatalog).Code);
                                        if (found.Count == 0) continue;
                                        // Several matches only raise a message box. Every match is
                                        // still added below.
                                        if (found.Count > 1)
                                            MessageBox.Show(@"系统" + syse.Mc + @"下有多条" + (item as GcCatalog).Code + @"安装工程");

                                        for (var i = 0; i < found.Count; i++)
                                        {
                                            var j = 0;
                                            var cc = found[i] as XmItem;
                                            var endIndex = i + 1;
                                            if (j != 0) break;
                                            for (var a = j; a < endIndex; a++)
                                            {
                                                var gc = (item as GcCatalog).Clone2<GcCatalog>();
                                                gcsNew.Add(gc);
                                                DoAddChildNodes(nodeChild, gc);
                                            }
                                            // The item clone is added with DoAddTreeNodes under
                                            // the catalog node, after the catalog clones from the
                                            // inner loop.
                                            DoAddTreeNodes(nodeChild, cc.Clone2<XmItem>());
                                            j = endIndex;
                                        }
                                    }
                                    break;
                            }
                        }
                        // The checks are separate ifs, not else-ifs. A plain XmItem in a list is
                        // added directly under the current node.
                        if (item is XmItem)
                        {
                            DoAddTreeNodes(node, item as XmItem);
                        }
                    }
                };
                // The walk starts at root level with the top-level sub lists of NewDwgc.
                func(null, NewDwgc.XmItems.SubXms);
                if (tlFyhz.Nodes.Count > 0)
                {
                    var firstNode = tlFyhz.Nodes[0] as TreeListNode;
                    // Only the first root is expanded and focused. Other roots stay collapsed.
                    if (firstNode != null) { tlFyhz.SetNodeExpanded(firstNode); tlFyhz.FocusedNode = firstNode; }
                }
                tlFyhz.OnGetNodeValue += DoGetNodeValueForFy;
                // The indicator shows the catalog depth plus "部分项" at depth 1 and "级项" otherwise,
                // so depth 2 shows "2级项". XmItem rows show "子目", and all other rows show an empty
                // string.
                tlFyhz.OnGetIndicatorDrawedString += n =>
                {
                    var gc = tlFyhz.GetDataRecordByNode(n) as GcCatalog;
                    if (gc != null) return gc.Depth() + ((gc.Depth() != 1) ? @"级项" : @"部分项");
                    var xm = tlFyhz.GetDataRecordByNode(n) as XmItem;
                    return xm != null ? @"子目" : "";
                };
            }
            catch { }
            finally { tlFyhz.EndUpdate(); }
        }

        /// <summary>
        /// Fills the material tree one level deep. Each entry of GetClHzList becomes a root node,
        /// and its children come from DoAddClChildNodes.
        /// </summary>
        private void CreateCLJTreeNodes(bool addToPlaceholder)
        {
            if (!addToPlaceholder) return;
            tlRcjhz.BeginUpdate();
            // Only the value callback is unhooked here, because this tree has no indicator
            // callback.
            tlRcjhz.OnGetNodeValue = null;
            try
            {
                tlRcjhz.ClearNodes();
                tlRcjhz.RefreshDataSource();

                // This lambda never calls itself. Any deeper levels are left to DoAddClChildNodes.
                Action<TreeListNode, IList> func = (node, list) =>
                {
                    foreach (var item in list)
                    {
                        var subNode = tlRcjhz.AppendNode(new object[] { item }, node);
                        // Entries of type "Root", "JZ-JZG-DYSCC" and "HD-HX" still get a node but
                        // no children.
                        switch ((item as ClHzItem).Type)
                        {
                            case "Root":
                                break;
                            case "JZ-JZG-DYSCC":
                                break;
                            case "HD-HX":
                                break;
                            default:
                                if (item != null) DoAddClChildNodes(subNode, item as ClHzItem);
                                break;
                        }
                    }
                };
                func(null, GetClHzList());
                if (tlRcjhz.Nodes.Count > 0)
                {
                    var firstNode = tlRcjhz.Nodes[0] as TreeListNode;
                    if (firstNode != null)
                    {
                        tlRcjhz.SetNodeExpanded(firstNode);
                        tlRcjhz.FocusedNode = firstNode;
                    }
                }
                // Material rows get their values from DoGetNodeValueForGlj.
                tlRcjhz.OnGetNodeValue += DoGetNodeValueForGlj;
            }
            catch { }
            finally { tlRcjhz.EndUpdate(); }
        }

        #region 获取节点数据
        /// <summary>
        /// Fills e.Value from the record behind a node, based on the column's field name. It
        /// returns without a value when the node, its record or the column is missing, or when the
        /// field name is empty.
        /// </summary>
        protected void DoGetNodeValueForXm(object sender, GetNodeValueEventArgs e)
        {
            if (e.Node == null || e.Node.GetRecordData() == null) return;
            if (e.Column == null) return;
            var col = (TreeListColumn)e.Column;
            if (string.IsNullOrEmpty(col.FieldName)) return;
            var data = e.Node.GetRecordData();
            GcCatalog catalog = null;
            XmItem item = null;
            XmList xms = null;
            // At most one of catalog, item and xms is set, tested in that order. A record of any
            // other type leaves all three null, so no branch below assigns a value.
            if (data is GcCatalog) catalog = data as GcCatalog;
            else if (data is XmItem) item = data as XmItem;
            else if (data is XmList) xms = data as XmList;
            var nodeKeyValue = col.FieldName;

            // Each branch compares the field name with a string returned by YOOnZ6LLN90 for a
            // fixed key. A column that matches none of them keeps its value unset.
            if (nodeKeyValue == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167494))
            {
                if (item != null) e.Value = item.BM;
            }
            else if (nodeKeyValue == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(183704))
            {
                // This column and the one before it show values only on item rows. Catalog and
                // list rows stay blank.
                if (item != null) e.Value = item.Mc;
            }
            else if (nodeKeyValue == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(181454))
            {
                // The quantity column is filled for items only.
                if (item != null) e.Value = item.SL;
            }
            else if (nodeKeyValue == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(167502))
            {
                // A project list shows a fixed text in this column only while the tabPage4 tab
                // is selected.
                if (catalog != null) e.Value = catalog.IndexInList();
                else if (item != null) e.Value = item.Xh;
                else if (xms != null && tabControl2.SelectedTab == tabPage4)
                    e.Value = HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(339618);
            }
            else if (nodeKeyValue == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(235286))
            {
                // JSS is filled for items only.
                if (item != null) e.Value = item.JSS;
            }
            else if (nodeKeyValue == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(254570))
            {
                if (catalog != null) e.Value = catalog.Hj;
                else if (item != null)
                {
                    e.Value = item.Hj;
                    // With HideZero on, a zero item shows an empty string instead of its total.
                    // Catalog and list totals are never blanked.
                    if (WorkSpace.Settings.HideZero && item.IsZero) e.Value = "";
                }
                else if (xms != null) e.Value = xms.Hj;
            }
            else if (nodeKeyValue == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(248198))
            {
                if (catalog != null)
                {
                    // The property read for a catalog depends on the selected tab. Tab 0 and tab 1
                    // read different properties, and any other tab leaves the cell unset.
                    if (tabControl2.SelectedIndex == 0)
                        e.Value = catalog.GetProperty(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251998));
                    else if (tabControl2.SelectedIndex == 1)
                        e.Value = catalog.GetProperty(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251934));
                }
                else if (item != null) e.Value = item.Dj;
                else if (xms != null)
                    e.Value = CurDwgc.GetProperty(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251934));
            }
            else if (nodeKeyValue == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(337030))
            {
                // The remark column is filled only for items.
                if (item != null) e.Value = item.Bz;
            }
        }

        #endregion

    }
}
