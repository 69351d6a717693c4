/*
 * Builds and refreshes a material summary view whose left tree holds filter nodes and whose tree
 * list shows the summary items. Init adds five filter nodes, each tagged with a filter object
 * bound to this form and the shared _clhzHelper, then detects the summary, restores the tree
 * list's saved layout and loads the material-type combo items. RefreshData re-applies the selected
 * filter node, restores focus by material code, re-runs summary detection and rebinding, and then
 * calls 显示调差汇总数据. That method compares the selected node's text with the labels of the last four
 * filter nodes, resets the calc state of the matching items' HL records, and writes two totals
 * into the tool strip labels.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.Filter.验工;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.材料汇总.Helper;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.材料汇总
{
    public partial class MaterialSummaryYgForm : BaseDocumentExpansionView, IElementSelector, RaldaZa.QD2013.材料汇总.Helper.IMaterialSummaryView
    {
        public override void Init(IDocumentWorkspace workspace)
        {
            CallInitBase(this, workspace);
            // Clearing first means a repeated Init rebuilds the five nodes instead of appending
            // duplicates.
            this.treeViewFilter.Nodes.Clear();
            // Node text matters as well as the Tag. 显示调差汇总数据 and ResetHlItemFlags compare against
            // the same lookups used for the next four nodes, so those keys must stay in step. This
            // first node matches none of them, so selecting it shows the tool items without
            // changing the label texts.
            this.treeViewFilter.Nodes.Add(new TreeNode(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(460478))
            {
                Tag = new MaterialSummaryFilterNodes.AllItemsFilterNode(this, this._clhzHelper)
            });
            this.treeViewFilter.Nodes.Add(new TreeNode(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253500))
            {
                Tag = new MaterialSummaryFilterNodes.RgFilterNode(this, this._clhzHelper)
            });
            this.treeViewFilter.Nodes.Add(new TreeNode(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253524))
            {
                Tag = new MaterialSummaryFilterNodes.ClFilterNode(this, this._clhzHelper)
            });
            this.treeViewFilter.Nodes.Add(new TreeNode(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(474830))
            {
                Tag = new MaterialSummaryFilterNodes.ZgclFilterNode(this, this._clhzHelper)
            });
            this.treeViewFilter.Nodes.Add(new TreeNode(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253548))
            {
                Tag = new MaterialSummaryFilterNodes.JxFilterNode(this, this._clhzHelper)
            });
            this.ygBandHelper = new MaterialSummaryYgBandHelper(this);
            // The three item sources are combined as bit flags. RefreshData passes the same set,
            // so detection on init and on refresh covers the same items.
            DetectSummaryOnInit(this._clhzHelper, GetActiveCatalog(GetFormWorkspace(this)), ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
            // The layout name is the tree list's own name plus a suffix, and it is set before
            // LoadTreeLayout runs on the next line.
            SetLayoutName(this.treeListClHz, ConcatStrings(GetTreeListName(this.treeListClHz), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(474846)));
            LoadTreeLayout(this.treeListClHz);
            this.repositoryItemComboBox1.Items.AddRange(RaldaZa.WELRILIN.Model.CLLBHelper.GetMatTypeList());
            CallInitialExpansion(this);
            // All three conditions must hold before the splitter and panel2 are hidden. Otherwise
            // both keep their designer visibility.
            if (IsYanGongDocument()
                && GetCurProvince() == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(173084)
                && IsReviewMode())
            {
                this.cxSplitter1.Visible = false;
                this.panel2.Visible = false;
            }
            this.RepositoryItemInit();
        }

        public override void GoTofocus(RaldaZa.QD2013.Model.Element element)
        {
            // Scans every node and compares each node's data record with element through Equals.
            // When nothing matches, the current focus is left as it is.
            TreeListNode treeListNode = this.treeListClHz.GetNodeList().FirstOrDefault((TreeListNode p) => element.Equals(this.treeListClHz.GetDataRecordByNode(p)));
            if (treeListNode != null)
            {
                this.treeListClHz.FocusedNode = treeListNode;
            }
        }

        public override void RefreshData()
        {
            // Re-applies the current filter. With nothing selected, the first node is selected
            // instead, which relies on Init having added nodes; an empty Nodes collection would
            // make index 0 throw.
            if (this.treeViewFilter.SelectedNode != null)
            {
                SelectTreeNode(this.treeViewFilter.SelectedNode);
            }
            else
            {
                this.treeViewFilter.SelectedNode = this.treeViewFilter.Nodes[0];
            }
            this.InitializeSubsectionTree();
            // The focused code is captured into a local before rebinding, so the lookup below
            // searches for the item that was focused earlier. If no item has that Bh, focus is not
            // moved.
            RememberFocusedClBh(this, this.OperatingTreeList);
            string bh = this.focusedClBh;
            TreeListNode treeListNode = TreeListToolV3.GetNodesByData<ClHzItem>(this.treeListClHz, (ClHzItem p) => p.Bh == bh);
            if (treeListNode != null)
            {
                this.treeListClHz.FocusedNode = treeListNode;
            }
            // Edit state is only pushed when both a workspace and its document exist; it passes
            // the document's IsReadOnly flag.
            if (GetFormWorkspace(this) != null && GetWorkspaceDocument(GetFormWorkspace(this)) != null)
            {
                CallSetEditState(this, ((RaldaZa.QD2013.Model.Document)GetWorkspaceDocument(GetFormWorkspace(this))).IsReadOnly);
            }
            this.RefreshColumnsSetting();
            MarkCalced(GetActiveCatalogToMark(GetFormWorkspace(this)), true, true);
            ClHzHelper clHzHelper = this._clhzHelper;
            // The helper is null-checked here, while Init passes _clhzHelper to detection without
            // a check.
            if (clHzHelper != null)
            {
                DetectSummaryOnRefresh(clHzHelper, GetActiveCatalog(GetFormWorkspace(this)), ClHzXmLy.Fbfx | ClHzXmLy.Csxm | ClHzXmLy.Lxxm, true, true);
            }
            // Data is rebound before the totals are written, so the labels are set after the tree
            // list is refreshed.
            this.BandData();
            this.显示调差汇总数据();
        }

        public void 显示调差汇总数据()
        {
            // Tool items are hidden first. When no node is selected, the early return skips
            // ShowToolItems, so they stay hidden.
            this.HideToolItems();
            if (this.treeViewFilter.SelectedNode == null)
            {
                return;
            }
            string text = this.treeViewFilter.SelectedNode.Text;
            if (text == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253500))
            {
                this.ResetHlItemFlags(GetActiveCatalog(GetFormWorkspace(this)) as Dwgc, text);
                // The total and the calced value read period numbers from two separate getters, so
                // the two labels need not refer to the same period.
                double num = this.getZongHeZj(GetActiveCatalog(GetFormWorkspace(this)) as Dwgc, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253500), GetCurPeriodNoForTotal());
                double num2 = this.getCalcedInfoValue(GetActiveCatalog(GetFormWorkspace(this)) as Dwgc, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253500), GetCurPeriodNoForCalced());
                // The two looked-up format strings are shared by all four branches. Only the
                // category key and the two computed numbers differ between them.
                this.toolStripLabel1.Text = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(474858), num);
                this.toolStripLabel2.Text = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(474878), num2);
            }
            else if (text == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253524))
            {
                this.ResetHlItemFlags(GetActiveCatalog(GetFormWorkspace(this)) as Dwgc, text);
                double num3 = this.getZongHeZj(GetActiveCatalog(GetFormWorkspace(this)) as Dwgc, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253524), GetCurPeriodNoForTotal());
                double num4 = this.getCalcedInfoValue(GetActiveCatalog(GetFormWorkspace(this)) as Dwgc, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253524), GetCurPeriodNoForCalced());
                this.toolStripLabel1.Text = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(474858), num3);
                this.toolStripLabel2.Text = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(474878), num4);
            }
            else if (text == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(474830))
            {
                this.ResetHlItemFlags(GetActiveCatalog(GetFormWorkspace(this)) as Dwgc, text);
                double num5 = this.getZongHeZj(GetActiveCatalog(GetFormWorkspace(this)) as Dwgc, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(474830), GetCurPeriodNoForTotal());
                double num6 = this.getCalcedInfoValue(GetActiveCatalog(GetFormWorkspace(this)) as Dwgc, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(474830), GetCurPeriodNoForCalced());
                this.toolStripLabel1.Text = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(474858), num5);
                this.toolStripLabel2.Text = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(474878), num6);
            }
            else if (text == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253548))
            {
                this.ResetHlItemFlags(GetActiveCatalog(GetFormWorkspace(this)) as Dwgc, text);
                double num7 = this.getZongHeZj(GetActiveCatalog(GetFormWorkspace(this)) as Dwgc, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253548), GetCurPeriodNoForTotal());
                double num8 = this.getCalcedInfoValue(GetActiveCatalog(GetFormWorkspace(this)) as Dwgc, HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253548), GetCurPeriodNoForCalced());
                this.toolStripLabel1.Text = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(474858), num7);
                this.toolStripLabel2.Text = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(474878), num8);
            }
            this.ShowToolItems();
        }

        /// <summary>
        /// Chooses a filter from the category text, collects the summary items it yields through
        /// _clhzHelper, and sets calc state false on the HlItem of every HL record of each item.
        /// For example, the text for key 253524 selects ClFilter. Text matching none of the four
        /// keys gives an empty list, so nothing is reset.
        /// </summary>
        private void ResetHlItemFlags(Dwgc dwgc, string category)
        {
            List<ClHzItem> list = null;
            if (category == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253500))
            {
                list = this._clhzHelper.HzFlResult(new RgFilter());
            }
            else if (category == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253524))
            {
                list = this._clhzHelper.HzFlResult(new ClFilter());
            }
            else if (category == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(474830))
            {
                list = this._clhzHelper.HzFlResult(new ZgclFilter());
            }
            else if (category == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(253548))
            {
                list = this._clhzHelper.HzFlResult(new JxFilter());
            }
            else
            {
                list = new List<ClHzItem>();
            }
            // Nested loop: each item's HLRecList is walked in full. An item with an empty list
            // contributes nothing.
            foreach (ClHzItem clHzItem in list)
            {
                foreach (HLRec hlrec in clHzItem.HLRecList)
                {
                    SetHlCalcState(hlrec.HlItem, false);
                }
            }
        }
    }
}
