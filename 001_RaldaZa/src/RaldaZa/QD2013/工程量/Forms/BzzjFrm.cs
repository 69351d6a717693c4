using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model;
using NPOI.HSSF.Util;

namespace RaldaZa.QD2013.工程量.Forms
{
    public partial class BzzjFrm : Form
    {
        public BzzjFrm(IDocumentWorkspace workspace)
        {
            workspace_ = workspace;
            InitializeComponent();
            Init();
        }

        readonly IDocumentWorkspace workspace_;
        string tipMessage;

        IContainer components;
        Label labelTip;
        CheckBox chkZj;
        public cxTreeList tlMain;
        TreeListBand treeListBand1;
        TreeListColumn treeListColumn1;
        TreeListBand treeListBand2;
        TreeListColumn treeListColumn2;
        TreeListBand treeListBand3;
        TreeListBand treeListBand4;
        TreeListColumn treeListColumn3;
        TreeListBand treeListBand5;
        TreeListColumn treeListColumn4;
        TreeListBand treeListBand6;
        TreeListBand treeListBand7;
        TreeListBand treeListBand8;
        TreeListBand treeListBand9;
        TreeListBand treeListBand10;
        TreeListBand treeListBand11;
        TreeListBand treeListBand12;
        TreeListBand treeListBand13;
        TreeListBand treeListBand14;
        TreeListBand treeListBand15;
        TreeListBand treeListBand16;
        TreeListBand treeListBand17;
        TreeListBand treeListBand18;
        GroupBox groupBoxType;
        CheckBox checkBox1;
        CheckBox checkBox2;
        CheckBox checkBox3;
        CheckBox checkBox4;
        CheckBox checkBox5;
        Button button1;
        Button button2;
        Button button3;
        Button button4;
        RepositoryItemTextEdit repositoryItemTextEdit1;
        RepositoryItemMemoEdit repositoryItemMemoEdit1;
        RepositoryItemCheckEdit repositoryItemCheckEdit1;
        RepositoryItemCheckEdit repositoryItemCheckEdit2;
        RepositoryItemTextEdit repositoryItemTextEdit2;
        RepositoryItemTextEdit repositoryItemTextEdit3;

        void Init()
        {
            var doc = workspace_.Document;
            // The tree is built once from the whole current document when the dialog opens.
            var projectNode = (TreeListNode)CreateCatalogFromIterator(tlMain, null, new BzzjItem(doc));
            RaldaZa.QD2013.Model.GcCatalog firstDwgc = null;
            doc.ForEachCatalogs<Dxgc>(
            catalog =>
                {
                    if(firstDwgc == null)
                    firstDwgc = catalog;
                },
            false, true);
            tlMain.ExpandAll();
            // The tree reads and writes cells through these handlers rather than through bound
            // data.
            tlMain.OnGetNodeValue = OnGetNodeValueEventHandler;
            tlMain.OnSetNodeValue = OnSetNodeValueEventHandler;
        }

        void OnSetNodeValueEventHandler(object sender, SetNodeValueEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null)
                return;
            if (e.Column == null)
                return;
            var column = (TreeListColumn)e.Column;
            var bzzjItem = e.Node.Tag as BzzjItem;
            if (string.IsNullOrEmpty(column.FieldName))
                return;
            string fieldName = column.FieldName;
            if (ENode.IsCarryDe == fieldName)
            {
                if (bzzjItem == null)
                    return;
                // The cast expects the check column always to send a bool.
                SetItemCarryDe(bzzjItem, (bool)e.Value);
                return;
            }
            if (ENode.isZj == fieldName)
            {
                if (bzzjItem == null)
                    return;
                SetItemZj(bzzjItem, (bool)e.Value);
            }
        }

        void OnGetNodeValueEventHandler(object sender, GetNodeValueEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null)
                return;
            if (e.Column == null)
                return;
            var column = (TreeListColumn)e.Column;
            if (string.IsNullOrEmpty(column.FieldName))
                return;
            var bzzjItem = e.Node.Tag as BzzjItem;
            string fieldName = column.FieldName;
            if (fieldName == ENode.IsCarryDe)
            {
                // The check and seq cells get values only on Dwgc nodes. Other nodes leave e.Value
                // unset, so their cells stay blank.
                if (!(bzzjItem?.GcCatalog is Dwgc))
                    return;
                e.Value = bzzjItem?.Xz;
                return;
            }
            if (fieldName == ENode.isZj)
            {
                if (!(bzzjItem?.GcCatalog is Dwgc))
                    return;
                e.Value = bzzjItem?.IsZj;
                return;
            }
            if (fieldName == "Name")
            {
                if (bzzjItem == null)
                    return;
                e.Value = bzzjItem?.GcCatalog.Name;
                return;
            }
            if (fieldName == "seq")
            {
                if (!(bzzjItem?.GcCatalog is Dwgc))
                    return;
                e.Value = bzzjItem?.GcCatalog.Seq;
            }
        }

        private void btnToggleZj_Click(object sender, EventArgs e)
        {
            BzzjItem item = tlMain.FocusedNode.Tag as BzzjItem;
            if (item == null)
                return;
            // Toggling works only while chkZj is ticked.
            if (!chkOption.Checked)
                return;
            SetItemZj(item, !item.IsZj);
            // The open editor is closed first so the refresh shows the new value instead of the
            // edited one.
            tlMain.CloseEditor();
            tlMain.RefreshDataSource();
        }

        private void btnCarryDe_Click(object sender, EventArgs e)
        {
            BzzjItem item = tlMain.FocusedNode.Tag as BzzjItem;
            if (item == null)
                return;
            // This button only sets carrying norms and never clears them; an item that already
            // carries norms is left alone.
            if (item.IsCarryDe)
                return;
            SetItemCarryDe(item, true);
            tlMain.CloseEditor();
            tlMain.RefreshDataSource();
        }

        void SetZj(bool state)
        {
            var focusedNode = tlMain.FocusedNode;
            var bzzjItem = focusedNode?.Tag as BzzjItem;
            // Nothing happens when no node is focused or the focused node has no catalog.
            if (bzzjItem?.GcCatalog == null)
                return;
            // A flag change reaches every node that shares the focused node's catalog, so the same
            // catalog shown in several places stays in step.
            tlMain.ForEachNode(
            node =>
            {
                var item = node.Tag as BzzjItem;
                if (item == null || item.GcCatalog != bzzjItem.GcCatalog)
                    return;
                SetItemZj(item, state);
            },
            true);
            tlMain.RefreshDataSource();
        }

        private void btnSetZj_Click(object sender, EventArgs e)
        {
            SetZj(true);
        }

        private void btnCancelZj_Click(object sender, EventArgs e)
        {
            SetZj(false);
        }

        private void SetCgZj_Click(object sender, EventArgs e)
        {
            if (chkOption.Checked)
            {
                tlMain.ForEachNode(
                node =>
                {
                    var bzzjItem = node.Tag as BzzjItem;
                    if (bzzjItem == null)
                        return;
                    bzzjItem.IsCsZj = false;
                    bzzjItem.IsSgZj = false;
                    bzzjItem.IsSbZj = false;
                    bzzjItem.IsGjZj = false;
                    bzzjItem.IsCgZj = true;
                },
                true);
            }
            else
            {
                tlMain.ForEachNode(
                node =>
                {
                    var bzzjItem = node.Tag as BzzjItem;
                    if (bzzjItem == null)
                        return;
                    bzzjItem.IsCsZj = false;
                    bzzjItem.IsSgZj = false;
                    bzzjItem.IsSbZj = false;
                    bzzjItem.IsGjZj = false;
                    bzzjItem.IsCgZj = false;
                },
                true);
            }

            tlMain.RefreshDataSource();
        }

        public Dictionary<string, bool> DicIsCarryDe { get; set; }

#if SECOND_COPY
        private Dictionary<string, List<XmItem>> FiterXmTypeItem(List<string> filterList, XmListType type)
        {
            var dic = new Dictionary<string, List<XmItem>>();
            tlMain.ForEachNode(
                node =>
                {
                    if (!(node.Tag is BzzjItem bzzjItem))
                        return;
                    RaldaZa.QD2013.Model.GcCatalog gcCat = bzzjItem.GcCatalog;
                    if (!(gcCat is Dwgc dwgc))
                        return;
                    // Results are grouped by FbfxDe of the unit project. Unit projects giving the
                    // same key append into one shared list, and a unit project with no matching
                    // items still leaves an empty list under its key.
                    string key = this.FbfxDe(dwgc);
                    if (!dic.ContainsKey(key))
                        dic[key] = new List<XmItem>();
                    List<XmItem> xmItems = dic[key];
                    // Only items whose ration object resolves to a Zjrc of the requested list type
                    // are taken. Items that resolve to anything else are skipped.
                    foreach (BzfxItem current in dwgc.TzziItems.Where<BzfxItem>(bzfxItem =>
                    {
                        if (PkItem.GetRationObj(bzfxItem.Rationcj, true) is Zjrc rationObj)
                            return rationObj.ListType == type;
                        return false;
                    }))
                    {
                        if (this.IsListType(current, XmListType.Fbfx))
                        {
                            string rationCj = current.Rationcj;
                            ZjrcTitle titleItem = this.GetZjrcTitle(current);
                            // Per ticked fee type this keeps the single item with the highest
                            // ClassicEdit. For example, two items of type "A" with 3 and 5 keep
                            // the one with 5. Types that are not ticked are dropped, so an empty
                            // filter yields no XmItems.
                            foreach (var item in Enumerable.Where(current.XmItems, 
                                (Item x) => filterList.Contains(x.TypeX))
                                .GroupBy(cacheItem => cacheItem.TypeX)
                                .Select<IGrouping<string, Item>, Item>
                                (g =>
                                 g.OrderByDescending<Item, double>
                                 (x => x.ClassicEdit).FirstOrDefault<Item>()))
                            {
                                XmItem xmItem = new XmItem();
                                // Every XmItem puts its own ration code into RationGxs, the same
                                // code that item.Rationcj below takes.
                                xmItem.RationGxs.Add(rationCj);
                                xmItem.Dwgc = bzzjItem.GcCatalog as Dwgc;
                                // These writes change the source item itself, so after confirm the
                                // priced item keeps this ration code, factor and divisor.
                                item.Rationcj = rationCj;
                                item.XishuZl = current.XishuZl;
                                item.Divisor = current.Divisor;
                                xmItem.BzItems.Add(item);

                                xmItem.TitleText = titleItem.GetHeader().Text;
                                xmItem.TitleGs = titleItem.GetHeader().Gs;

                                xmItem.CalcBase = titleItem.GetHeader().CalcBase;
                                xmItem.Rate = titleItem.GetHeader().GetRate();
                                xmItem.PageValue = titleItem.GetHeader().GetPageValue(gcCat.Page);

                                xmItem.fbfxFlag = true;
                                xmItems.Add(xmItem);
                            }
                        }
                        else
                        {
                            string rationCj = current.Rationcj;
                            ZjrcTitle titleItem = this.GetZjrcTitle(current);
                            // Same grouping as the Fbfx branch, but the highest Rate wins within
                            // each ticked fee type.
                            foreach (var item in Enumerable.Where(current.RateItems, 
                                rateItem => 
                                filterList.Contains(rateItem.TypeX))
                                .GroupBy(cacheItem => cacheItem.TypeX)
                                .Select<IGrouping<string, RateItem>, RateItem>(g => g.OrderByDescending<RateItem, double>
                                (x => x.Rate).FirstOrDefault<RateItem>()))
                            {
                                XmItem xmItem = new XmItem();
                                xmItem.RationGxs.Add(rationCj);
                                xmItem.Dwgc = bzzjItem.GcCatalog as Dwgc;
                                item.Rationcj = rationCj;
                                item.XishuZl = current.XishuZl;
                                item.Divisor = current.Divisor;
                                xmItem.RateItems.Add(item);

                                xmItem.TitleText = titleItem.GetHeader().Text;
                                xmItem.TitleGs = titleItem.GetHeader().Gs;

                                xmItem.CalcBase = titleItem.GetHeader().CalcBase;
                                xmItem.Rate = titleItem.GetHeader().GetRate();
                                xmItem.PageValue = titleItem.GetHeader().GetPageValue(gcCat.Page);
                                xmItem.fbfxFlag = true;
                                xmItems.Add(xmItem);
                            }
                        }
                    }
                }, true);
            return dic;
        }
#endif

        List<string> GetCheckedTypes()
        {
            var results = new List<string>();
            foreach (object item in grpColumns.Controls)
            {
                if (item is CheckBox)
                {
                    var cb = item as CheckBox;
                    // Only ticked checkboxes with a Tag count. The Tag text is the fee type
                    // matched against TypeX and a RateItem's TypeX.
                    if(cb.Checked && cb.Tag != null)
                        results.Add(cb.Tag.ToString());
                }
            }
            return results;
        }

        void QueDIng_Click(object sender, EventArgs e)
        {
            tipMessage = "";
            List<string> types = GetCheckedTypes();
            workspace_.Document.FbfxXmItemsDic =
                new Dictionary<string, List<XmItem>>();
            workspace_.Document.CsXmItemsDic = new Dictionary<string, List<XmItem>>();
            // The carry-norm map starts fresh on every confirm.
            DicIsCarryDe = new Dictionary<string, bool>();
            workspace_.Document.FbfxXmItemsDic =
                FiterXmTypeItem(types, XmListType.Fbfx);
            // The Fbfx pass runs first. If it left a message, the dialog warns and stays open, and
            // CsXmItemsDic stays as the empty dictionary set above.
            if (tipMessage != "")
            {
                MessageBox.Show("以前几页中选择的就说明完成了，格式基本不变，只需要选择对应的代码编辑器即可，\r\n" +
                                  tipMessage + " ", "提示");
                tipMessage = "";
                return;
            }
            workspace_.Document.CsXmItemsDic =
                FiterXmTypeItem(types, XmListType.Cs);
            // Setting DialogResult closes a modal dialog with OK only after both passes have
            // filled the document.
            DialogResult = DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
