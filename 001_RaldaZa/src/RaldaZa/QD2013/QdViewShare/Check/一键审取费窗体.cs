using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.BLL;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace RaldaZa.QD2013.QdViewShare.Check
{
    /// <summary>
    /// 一键审取费
    /// </summary>
    public partial class 一键审取费窗体 : Form
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public 一键审取费窗体()
        {
            InitializeComponent();
        }
        private static 一键审取费窗体 _Instance;
        /// <summary>
        /// 当前Tab页正在激活的工作空间对象
        /// </summary>
        private IDocumentWorkspace _Workspace;

        private FyTable _fy;
        private IEnumerable<XElement> TbFy;

        private System.ComponentModel.IContainer components;
#if SECOND_COPY
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        public RaldaZa.UIControl.cxTreeList tlSqfCsxm;
        private RepositoryItemComboBox repositoryItemComboBox1;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private RepositoryItemTextEdit repositoryItemTextEdit2;
        private RepositoryItemTextEdit repositoryItemTextEdit3;
        private RepositoryItemTextEdit repositoryItemTextEdit4;
        private RepositoryItemTextEdit repositoryItemTextEdit5;
        private RepositoryItemTextEdit repositoryItemTextEdit6;
        private RepositoryItemTextEdit repositoryItemTextEdit7;
        private RepositoryItemTextEdit repositoryItemTextEdit8;
        private RepositoryItemTextEdit repositoryItemTextEdit9;
        private RepositoryItemTextEdit repositoryItemTextEdit10;
        private RepositoryItemTextEdit repositoryItemTextEdit11;
        private RepositoryItemTextEdit repositoryItemTextEdit12;
        private RepositoryItemTextEdit repositoryItemTextEdit13;
        private RepositoryItemTextEdit repositoryItemTextEdit14;
        private RepositoryItemTextEdit repositoryItemTextEdit15;
        private RepositoryItemTextEdit repositoryItemTextEdit16;
        private RepositoryItemTextEdit repositoryItemTextEdit17;
        private RepositoryItemTextEdit repositoryItemTextEdit18;
        private RepositoryItemTextEdit repositoryItemTextEdit19;
        private RepositoryItemTextEdit repositoryItemTextEdit20;
        private RepositoryItemTextEdit repositoryItemTextEdit21;
        private RepositoryItemTextEdit repositoryItemTextEdit22;
        private RepositoryItemTextEdit repositoryItemTextEdit23;
        private RepositoryItemTextEdit repositoryItemTextEdit24;
        private RepositoryItemTextEdit repositoryItemTextEdit25;
        private RepositoryItemTextEdit repositoryItemTextEdit26;
        private RepositoryItemTextEdit repositoryItemTextEdit27;
        private RepositoryItemTextEdit repositoryItemTextEdit28;
        private RepositoryItemTextEdit repositoryItemTextEdit29;
#endif
        private TreeListBand treeListBand1;
        private TreeListColumn treeListColumn1;
        private TreeListBand treeListBand2;
        private TreeListBand treeListBand3;
        private TreeListColumn treeListColumn2;
        private TreeListBand treeListBand4;
        private TreeListColumn treeListColumn3;
        private TreeListBand treeListBand5;
        private TreeListColumn treeListColumn4;
        private TreeListBand treeListBand6;
        private TreeListBand treeListBand7;
        private TreeListColumn treeListColumn5;
        private TreeListBand treeListBand8;
        private TreeListColumn treeListColumn6;
        private TreeListBand treeListBand9;
        private TreeListColumn treeListColumn7;
        private TreeListBand treeListBand10;
        private TreeListColumn treeListColumn8;

        public IDocumentWorkspace Workspace
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _Workspace; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { _Workspace = value; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static 一键审取费窗体 GetInstance(IDocumentWorkspace workspace)
        {
            // The single instance is created and initialised only once; later calls return it
            // unchanged and ignore the workspace argument, so it keeps the workspace from the
            // first call.
            if (_Instance == null)
            {
                _Instance = new 一键审取费窗体();
                _Instance.Workspace = workspace;
                _Instance.Init();
            }
            return _Instance;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Init()
        {
            // Requires a selected tab; SelectedTab is null when the control has no pages, and this
            // line would then throw.
            string selectedTabText = tabControl1.SelectedTab.Text;
            foreach (TabPage t in tabControl1.TabPages)
            {
                // Every page is emptied and the shared tree list is placed only on the page whose
                // caption matches the selected tab, so a control belongs to one parent at a time.
                t.Controls.Clear();
                if (selectedTabText == t.Text)
                {
                    t.Controls.Add(tlSqfCsxm);
                }
            }
            // Only the top-level bands are visited; the band whose caption matches the tab gets
            // its column widths set and all other bands have their column tags removed.
            Action<TreeListBandCollection> loopBands = null;
            loopBands = b =>
            {
                foreach (TreeListBand item in b)
                {
                    if (selectedTabText == item.Caption)
                    {
                        TabPageHelper.SetColumnWidth(item, tlSqfCsxm);
                    }
                    else
                    {
                        TabPageHelper.RemoveTagFromColumn(item);
                    }
                }
            };
            loopBands(tlSqfCsxm.Bands);
            // The selected tab's caption decides which fee table is loaded; any caption not
            // matched falls back to the default fee table.
            if (selectedTabText == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(380378))
            {
                _fy = GetActivedDocument().FeeTables.FirstFyTable;
            }
            else if (selectedTabText == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(299012))
            {
                _fy = GetActivedDocument().FeeTables.SecondFyTable;
            }
            else
            {
                _fy = GetActivedDocument().FeeTables.DefaultFyTable;
            }
            // With no fee table the template and tree are left as they were and nothing is loaded.
            if (_fy == null)
            {
                return;
            }

            TbFy = RaldaZa.QD2013.TemplateCenter.DocTempleteHelper.GetTemplateById(_fy, _fy.Id.ToString());
            CreateTreeListStruct();
        }
        /// <summary>
        /// 加载树表里的数据
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CreateTreeListStruct()
        {
            Action<IEnumerable<FyItem>, TreeListNode> loadRowData = null;
            // The delegate is declared first and assigned afterwards so the lambda can pass itself
            // to AppendFyNodes for recursive loading of child items.
            loadRowData = (items, parentNode) => AppendFyNodes(items, parentNode, loadRowData);
            // The data source, nodes and sorting are cleared before loading so rows from an
            // earlier table or sort order do not remain.
            tlSqfCsxm.NodesDataSource = null;
            tlSqfCsxm.ClearNodes();
            tlSqfCsxm.ClearSorting();
            try
            {
                tlSqfCsxm.BeginUpdate();

                // Each handler is removed before it is added so repeated loads leave exactly one
                // subscription per event rather than stacking duplicates.
                this.tlSqfCsxm.OnGetNodeValue -= new EventHandler<GetNodeValueEventArgs>(_I_GetNodeValue);
                this.tlSqfCsxm.OnGetNodeValue += new EventHandler<GetNodeValueEventArgs>(_I_GetNodeValue);
                this.tlSqfCsxm.OnSetNodeValue -= new EventHandler<SetNodeValueEventArgs>(OnSetNodeValue);
                this.tlSqfCsxm.OnSetNodeValue += new EventHandler<SetNodeValueEventArgs>(OnSetNodeValue);
                // These early returns still run the finally block, so EndUpdate always balances
                // BeginUpdate even when there is nothing to load.
                if (Workspace == null)
                {
                    return;
                }
                if (GetActivedDocument() == null)
                {
                    return;
                }
                tlSqfCsxm.Tag = GetActivedDocument().GetDocument();
                loadRowData(_fy.FyItems, null);
            }
            finally
            {
                // Every node at every depth is collapsed, leaving the tree fully folded after
                // loading.
                Action<TreeListNodes> expandnodes = null;
                expandnodes = ns =>
                {
                    foreach (TreeListNode n in ns)
                    {
                        n.Expanded = false;
                        expandnodes(n.Nodes);
                    }
                };
                expandnodes(this.tlSqfCsxm.Nodes);
                this.tlSqfCsxm.EndUpdate();
            }
            if (tlSqfCsxm.Nodes.Count == 0)
            {
                return;
            }
            // Runs only when at least one node exists, since Nodes[0] would throw on an empty
            // tree.
            tlSqfCsxm.Nodes[0].Expanded = false;
        }

        /// <summary>
        /// 获取节点值
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void _I_GetNodeValue(object a, GetNodeValueEventArgs b)
        {
            if (b.Node == null)
            {
                return;
            }
            if (b.Column == null)
            {
                return;
            }
            if (String.IsNullOrEmpty(b.Column.FieldName))
            {
                return;
            }
            // Nodes without a FyItem tag get no value supplied.
            var row = b.NodeTagAs<FyItem>();
            if (row == null)
            {
                return;
            }

            // The rate-table lookup runs once per cell request, before the column is known, so
            // every column pays for it even when only two branches use the result.
            var fl = GetActivedDocument().FlTable.GetFlItem(row.BL, GetActivedDocument().GetXmLb());
            string fieldName = b.Column.FieldName;
            XElement node;

            if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(380390))
            {
                node = JdReturnEx(TbFy, row.FeeItem_ID);
                if (node != null)
                {
                    b.NodeValue = (string)node.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190598));
                }
                else
                {
                    b.NodeValue = "";
                }
            }
            else if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(380404))
            {
                node = JdReturnEx(TbFy, row.FeeItem_ID);
                if (node != null)
                {
                    b.NodeValue = (string)node.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190624));
                }
                else
                {
                    b.NodeValue = "";
                }
            }
            else if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(380420))
            {
                // A rate from the rate table takes precedence over the template attribute; the
                // template is consulted only when GetFl returns null, and an empty string is shown
                // when neither has an entry.
                if (fl != null)
                {
                    b.NodeValue = fl.Fl;
                }
                else
                {
                    node = JdReturnEx(TbFy, row.FeeItem_ID);
                    if (node != null)
                    {
                        b.NodeValue = (string)node.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190684));
                    }
                    else
                    {
                        b.NodeValue = "";
                    }
                }
            }
            else if (fieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233144))
            {
                // Without a rate-table entry the value comes from the fee item's own field; with
                // one, the rate table's FeeValue replaces it.
                if (fl == null)
                {
                    b.NodeValue = row.GetFieldValue(fieldName);
                }
                else
                {
                    b.NodeValue = fl.Value;
                }
            }
            else
            {
                b.NodeValue = row.GetFieldValue(fieldName);
            }

            // Any double whose magnitude is below 1e-8 is shown as an empty cell instead of 0.
            // Only boxed doubles are affected; zero ints, decimals or strings pass through
            // unchanged.
            if (b.NodeValue is double && Math.Abs((double)b.NodeValue) < 1e-8)
            {
                b.NodeValue = null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Xml.Linq.XElement JdReturnEx(IEnumerable<System.Xml.Linq.XElement> elements, string id)
        {
            if (elements != null)
            {
                // Depth-first search in document order: each element is checked, then its whole
                // subtree, before the next sibling, so the first match in that order wins when ids
                // repeat.
                foreach (var f in elements)
                {
                    // The id attribute is read with .Value, so every element visited must carry
                    // it; an element without it throws a NullReferenceException instead of being
                    // skipped.
                    if (f.Attribute(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(190208)).Value == id)
                    {
                        return f;
                    }
                    else
                    {
                        System.Xml.Linq.XElement result = JdReturnEx(f.Elements(), id);
                        if (result != null)
                        {
                            return result;
                        }
                    }
                }

            }
            return null;
        }
    }
}
