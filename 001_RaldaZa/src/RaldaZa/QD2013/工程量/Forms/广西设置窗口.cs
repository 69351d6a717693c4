/*
 * Builds a dialog with two tree lists: the main tree lists workspace project items, each with its
 * child items that carry category "2" entries, and the second tree lists extra items from a static
 * data source that the user can edit. The form title passed to the constructor picks the mode:
 * "辅助功能" and "YSXX_TITLE" each change which items are kept, which extra list loads and which
 * columns show. Both trees pull cell values through OnGetNodeValue handlers keyed on column
 * FieldName. Edits to the second tree write back to the item and trigger a result refresh.
 */
namespace RaldaZa.QD2013.工程量.Forms
{
    using RaldaZa.Framework.Core;
    using RaldaZa.QD2013;
    using RaldaZa.QD2013.DataProcess;
    using RaldaZa.QD2013.Model;
    using RaldaZa.UIControl;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using VELMENEX.RaldaZa.Framework.Core.Common;

    public partial class 广西设置窗口 : Form
    {
        private IContainer components;
        private TabControl tabControl1;
        private RadioButton rb_cxjl;
        private RadioButton rb_kgf;
        private Button btnClear;
        private Button btnOk;
        private Button btnCancel;
        /// <summary>
        /// Workspace given to the constructor, kept for the life of the form.
        /// </summary>
        private IDocumentWorkspace _workspace;
        private SplitContainer splitContainer1;
        public RaldaZa.UIControl.cxTreeList tlMain;
        private TreeListColumn col_Check;
        private TreeListColumn col_XmMc;
        private TreeListColumn col_XmGz;
        private TreeListColumn col_Code;
        private TreeListColumn col_Category;
        private RepositoryItemCheckEdit checkEdit1;
        public RaldaZa.UIControl.cxTreeList tlPlus;
        private TreeListColumn col_XmMc2;
        private TreeListColumn col_HLMc2;
        private TreeListColumn col_HLDw2;
        private TreeListColumn col_HLDj2;
        private RichTextBox richConvert;
        private TreeListColumn col_Extra;
        private TabPage tabPage1;
        private TabPage tabPage4;
        /// <summary>
        /// Created from the document's GCBZ value at the end of the constructor, so it is null
        /// until construction finishes.
        /// </summary>
        public RationNavigationManager Operate { get; set; }

        /// <summary>
        /// Replaces the button texts and two column captions after construction; the last two
        /// arguments are applied to the columns in swapped order.
        /// </summary>
        public void Init(string btnClearText, string btnOkText, string treeListColumn8Text, string treeListColumn9Text)
        {
            this.btnOK.Text = btnOkText;
            this.btnDefault.Text = btnClearText;
            this.colMain4.Caption = treeListColumn9Text;
            this.colPlus4.Caption = treeListColumn8Text;
        }

        /// <summary>
        /// Exposes the same control as the public tlMain field.
        /// </summary>
        public cxTreeList TlMain => this.tlMain;

        public cxTreeList TlPlus => this.tlPlus;

        public 广西设置窗口(IDocumentWorkspace workspace, string formText)
        {
            this.InitializeComponent();
            // Text must be set before the filtering below, because every mode check compares
            // against this.Text.
            this.Text = formText;
            this._workspace = workspace;
            this.tlMain.OnGetNodeValue += new EventHandler<GetNodeValueEventArgs>(this.tlMain_OnGetNodeValue);
            List<XmItem> xmList = new List<XmItem>();
            // Gathers items of list type Fbfx by walking from the active catalog up to its Dwgc
            // ancestor; the order of xmList is the order of this callback.
            workspace.ActiveCatalog.ReversalParent<Dwgc>(true).ForEachXmItems(delegate (XmItem xmitem) {
                xmList.Add(xmitem);
            }, XmListType.Fbfx, true, true);
            TreeListNode node = null;
            foreach (XmItem xm in xmList)
            {
                // Items without children get no root node, but a root is still added when none of
                // its children pass the filter, leaving an empty parent.
                if (xm.Children.Count == 0)
                {
                    continue;
                }
                node = (TreeListNode) this.tlMain.AddNode(null, xm);
                foreach (XmItem item2 in xm.Children)
                {
                    // In "辅助功能" mode a child is kept only if some category "2" entry has children
                    // of its own, and its HL is reset to DefaultHL; in any other mode one category
                    // "2" entry is enough and its calc value is recomputed.
                    if (this.Text == "辅助功能")
                    {
                        if (item2.HLItems.Find(delegate (HLItem item) {
                            return (item.Category == "2") && (item.Children.Count > 0);
                        }) == null)
                        {
                            continue;
                        }
                        item2.HL = item2.DefaultHL;
                    }
                    else
                    {
                        if (item2.HLItems.Find(delegate (HLItem item) {
                            return item.Category == "2";
                        }) == null)
                        {
                            continue;
                        }
                        item2.ReloadCalcValue(item2.GetCalcValue());
                    }
                    this.tlMain.AddNode(node, item2);
                }
            }
            this.tlMain.ExpandAll();
            this.tlPlus.OnGetNodeValue += new EventHandler<GetNodeValueEventArgs>(this.tlPlus_OnGetNodeValue);
            this.TlPlus.OnSetNodeValue += new EventHandler<SetNodeValueEventArgs>(this.tlPlus_OnSetNodeValue);
            List<XmItem> list = new List<XmItem>();
            // Any title other than the two checked here leaves the second tree empty.
            if (this.Text == "辅助功能")
            {
                list = Data.GetBsxxList();
            }
            else if (this.Text == "YSXX_TITLE")
            {
                list = Data.GetYsxxList();
            }
            foreach (XmItem item4 in list)
            {
                this.tlPlus.AddNode(null, item4);
            }
            this.Operate = new RationNavigationManager(workspace.Document.GCBZ);
            // In "YSXX_TITLE" mode the edit column of the second tree is read-only, so
            // tlPlus_OnSetNodeValue cannot be reached from that column.
            if (this.Text == "YSXX_TITLE")
            {
                this.colPlus4.OptionsColumn.ReadOnly = true;
                this.colMain5.Visible = false;
            }
            else
            {
                this.colMain6.Visible = false;
            }
        }

        /// <summary>
        /// Supplies main-tree cell values on demand; nodes without an XmItem tag, and unknown field
        /// names, leave e.Value untouched.
        /// </summary>
        private void tlMain_OnGetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            TreeListColumn column = (TreeListColumn) e.Column;
            if ((e.Node == null) || (e.Node.Tag == null) || (column == null) || string.IsNullOrEmpty(column.FieldName))
            {
                return;
            }
            XmItem item = e.NodeTagAs<XmItem>();
            if (item == null)
            {
                return;
            }
            string fieldName = column.FieldName;
            if (fieldName == "Col_XmMc")
            {
                e.Value = item.Name;
            }
            else if (fieldName == "Col_Code")
            {
                e.Value = item.Code;
            }
            else if (fieldName == "HL_DW")
            {
                e.Value = item.UnitName;
            }
            else if (fieldName == "HL_JE")
            {
                // The filter repeats the constructor's mode rule, so the amount counts the same
                // entries that qualified the row.
                List<HLItem> list = new List<HLItem>();
                if (this.Text == "辅助功能")
                {
                    list = item.HLItems.FindAll(delegate (HLItem m) {
                        return (m.Category == "2") && (m.Children.Count > 0);
                    });
                }
                else
                {
                    list = item.HLItems.FindAll(delegate (HLItem m) {
                        return m.Category == "2";
                    });
                }
                // No matching entries shows a blank cell rather than zero, which also covers the
                // parent rows.
                if ((list == null) || (list.Count <= 0))
                {
                    e.Value = null;
                    return;
                }
                // Each category "2" entry adds a tenth of its calc value, and the total is scaled
                // by the item's CalcValue. For example, entries of 5 and 3 give 0.5 + 0.3 = 0.8,
                // and with CalcValue 10 the cell shows 8.
                double sum = list.Sum<HLItem>(delegate (HLItem m) {
                    return (m.Category == "2") ? (m.GetCalcValue().ToDouble() * 0.1) : 0.0;
                });
                e.Value = sum * item.CalcValue;
            }
            else if (fieldName == "Col_Category")
            {
                e.Value = item.HL;
            }
            else if (fieldName == "Col_Check")
            {
                e.Value = item.Select;
            }
        }

        /// <summary>
        /// Same lookup pattern as the main tree, but HL_MC shows the item's HL text and there is no
        /// amount column.
        /// </summary>
        private void tlPlus_OnGetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            TreeListColumn column = (TreeListColumn) e.Column;
            if ((e.Node == null) || (e.Node.Tag == null) || (column == null) || string.IsNullOrEmpty(column.FieldName))
            {
                return;
            }
            XmItem item = e.NodeTagAs<XmItem>();
            if (item == null)
            {
                return;
            }
            string fieldName = column.FieldName;
            if (fieldName == "Col_XmMc")
            {
                e.Value = item.Name;
            }
            else if (fieldName == "Col_Code")
            {
                e.Value = item.Code;
            }
            else if (fieldName == "HL_DW")
            {
                e.Value = item.UnitName;
            }
            else if (fieldName == "HL_MC")
            {
                e.Value = item.HL;
            }
        }

        /// <summary>
        /// Only HL_MC edits are written back; other columns in the second tree are ignored here.
        /// </summary>
        private void tlPlus_OnSetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            TreeListColumn column = (TreeListColumn) e.Column;
            if ((e.Node == null) || (e.Node.Tag == null) || (column == null) || string.IsNullOrEmpty(column.FieldName))
            {
                return;
            }
            XmItem item = e.NodeTagAs<XmItem>();
            if (item == null)
            {
                return;
            }
            string fieldName = column.FieldName;
            if (fieldName == "HL_MC")
            {
                item.HL = e.Value.ToString();
                // Runs after the new HL value is stored, so the refresh sees the edited text.
                this.UpdatePlusResult();
            }
        }

        /// <summary>
        /// Unchecks every main-tree node before closing, so a caller reading checked nodes after
        /// Cancel finds none selected.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.tlMain.ForEachNode(delegate (TreeListNode node) {
                node.Checked = false;
            }, true);
            base.DialogResult = DialogResult.Cancel;
        }
    }
}
