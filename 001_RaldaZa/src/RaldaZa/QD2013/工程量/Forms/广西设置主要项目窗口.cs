using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Columns;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.UIControl;
namespace RaldaZa.QD2013.工程量.Forms
{
    /// <summary>
    /// Represents the 广西设置主要项目窗口.
    /// </summary>
    public partial class 广西设置主要项目窗口 : Form
    {
        #region Fields

        /// <summary>
        /// The associated 文档工作区.
        /// </summary>
        private readonly IDocumentWorkspace FromDocumentWorkspace;

        /// <summary>
        /// The item lists of each fxgc.
        /// </summary>
        private List<XmList> F;

        /// <summary>
        /// The measure item lists of each fxgc.
        /// </summary>
        private List<XmList> S;

        /// <summary>
        /// The copies of the item lists of each fxgc.
        /// </summary>
        private List<XmList> CF;

        /// <summary>
        /// The copies of the measure item lists of each fxgc.
        /// </summary>
        private List<XmList> CS;

        private List<XmItem> _XmList;

        private List<XmItem> _CsList;

        private List<XmItem> _XmListCopy;

        private List<XmItem> _CsListCopy;

        #endregion Fields

        #region Properties

        public List<XmItem> XmList
        {
            get { return _XmList; }
            set { _XmList = value; }
        }

        public List<XmItem> CsList
        {
            get { return _CsList; }
            set { _CsList = value; }
        }

        public List<XmItem> XmListCopy
        {
            get { return _XmListCopy; }
            set { _XmListCopy = value; }
        }

        public List<XmItem> CsListCopy
        {
            get { return _CsListCopy; }
            set { _CsListCopy = value; }
        }

        #endregion Properties

        #region Methods

        #region Initialize

        private void InitializeList()
        {
            F = new List<XmList>();
            S = new List<XmList>();
            CF = new List<XmList>();
            CS = new List<XmList>();
            XmList = new List<XmItem>();
            CsList = new List<XmItem>();
            XmListCopy = new List<XmItem>();
            CsListCopy = new List<XmItem>();
            // Both traversals walk the same catalogs in the same order, so entry i of F and S
            // lines up with entry i of CF and CS. The picking buttons change only the CF and CS
            // copies, and F and S keep the project's own items.
            FromDocumentWorkspace.ActiveCatalog.ReversalParent<Dwgc>(true).
                ForEachCatalogs<Fxgc>(a => { F.Add(a.XmItems as XmList); S.Add(a.CsItems as XmList); }, true, true);
            FromDocumentWorkspace.ActiveCatalog.ReversalParent<Dwgc>(true).
                ForEachCatalogs<Fxgc>(a => { CF.Add(a.XmItems.Copy(null) as XmList); CS.Add(a.CsItems.Copy(null) as XmList); }, true, true);

            // Flattened in traversal order, so XmList[i] and the copy at the same position in the
            // CF traversal are the same bill item. btnClear_Click relies on this index match.
            foreach (var item in F)
                foreach (var it in item)
                {
                    XmList.Add(it);
                }
            foreach (var item in S)
                foreach (var it in item)
                {
                    CsList.Add(it);
                }
        }

        #endregion Initialize

        /// <summary>
        /// Initializes the specified instance of the 广西设置主要项目窗口.
        /// </summary>
        /// <param name="workspace">The associated 文档工作区.</param>
        public 广西设置主要项目窗口(IDocumentWorkspace workspace)
        {
            InitializeComponent();
            FromDocumentWorkspace = workspace;

// Hooked before LoadNodes so the first rows already draw their cell values through this handler.
tlMain.OnGetNodeValue += tlMain_OnGetNodeValue;
            InitializeList();
            LoadNodes();
        }

        #region Event Methods

        /// <summary>
        /// Handles the OnGetNodeValue event of the tlMain control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="GetNodeValueEventArgs"/> instance
        /// containing the event data.</param>
        private void tlMain_OnGetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            var controllerctr = e.Column as TreeListColumn;
            if (controllerctr == null) return;
            if (e.Node == null || e.Node.Tag == null) return;
            if (string.IsNullOrEmpty(controllerctr.FieldName)) return;

            var item = e.NodeTagAs<XmItem>();
            var fieldname = controllerctr.FieldName as string;
            if (item == null) return;

            // Each column's FieldName picks the item property shown. A column whose name matches
            // none of these stays blank.
            if (fieldname == "BH")
            {
                e.Val = item.BH;
                return;
            }
            if (fieldname == "DW")
            {
                e.Val = item.DW;
                return;
            }
            if (fieldname == "MC")
            {
                e.Val = item.MC;
                return;
            }

                       if (fieldname == "HJ")
            {
                e.Val = item.HJ;
                return;
            }
            if (fieldname == "Zyxm")
            {
                // An unmarked item shows an empty cell rather than a negative word.
                e.Val = item.Zyxm ? "是" : null;
            }
        }

        /// <summary>
        /// Handles the Click event of the CancelButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Handles the Click event of the OKButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

		/// <summary>
        /// Unmarks all items shown in the tree.
        /// </summary>
        private void ClearSelection()
        {
 // Only the nodes now in the tree are unmarked. These are the copies for the selected tab, so the
 // other tab's picks stay as they are.
 tlMain.ForEachNode(n =>
            {
                var item = n.DataAs<XmItem>();
                if (item != null && item.Zyxm)
                {
                    item.Zyxm = false;
                    item.FzXx = null;
                }
            }, true);
        }

        /// <summary>
        /// Handles the Click event of the ClearButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearSelection();
            // Writes the copies' flags back onto the originals by position. After LoadNodes, only
            // the list for the selected tab is filled, so only that tab's originals change.
            for (int i = 0; i < XmListCopy.Count; i++)
            {
                XmList[i].Zyxm = XmListCopy[i].Zyxm;
                XmList[i].FzXx = XmListCopy[i].FzXx;
            }
            for (int i = 0; i < CsListCopy.Count; i++)
            {
                CsList[i].Zyxm = CsListCopy[i].Zyxm;
                CsList[i].FzXx = CsListCopy[i].FzXx;
            }
            tlMain.Refresh();
            FromDocumentWorkspace.RefreshNodes();
        }

        /// <summary>
        /// Handles the Click event of the TopCountButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnTopCount_Click(object sender, EventArgs e)
        {
            // Cleared first so each pick replaces the previous one instead of adding to it.
            ClearSelection();
            if (tabControl1.SelectedIndex == 0)
            {
                // Items with equal HJ keep their catalog order, because OrderByDescending is a
                // stable sort. With N = 5, the five largest amounts are marked. If N is larger
                // than the list, every item is marked.
                var Xm = XmListCopy.OrderByDescending(p => p.HJ).ToList();
                for (int i = 0; i < Xm.Count; i++)
                {
                    var item = Xm[i];
                    // The combo text is read again for each item. The list offers 5 to 100, but
                    // typed text is also accepted.
                    if (i < cbxTopCount.Text.ToInt())
                    {
                        item.Zyxm = true;
                        item.FzXx = "是";
                    }
                }
            }
            else
            {
                var Cs = CsListCopy.OrderByDescending(p => p.HJ).ToList();
                for (int i = 0; i < Cs.Count; i++)
                {
                    var item = Cs[i];
                    if (i < cbxTopCount.Text.ToInt())
                    {
                        item.Zyxm = true;
                        item.FzXx = "是";
                    }
                }
            }
            LoadNodes();
        }

        /// <summary>
        /// Handles the Click event of the ProportionButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnProportion_Click(object sender, EventArgs e)
        {
            ClearSelection();
            if (tabControl1.SelectedIndex == 0)
            {
                foreach (var item in CF)
                {
                    var sum = 0.0;
                    // The denominator is the total of the original items over all fxgc, while the
                    // items tested are the copies. For example, with a total of 200000 and "3%",
                    // the threshold share is 0.03. An item of 7000 (share 0.035) is marked, and an
                    // item of exactly 6000 is not, because the test is strict.
                    F.ForEach(p => sum += p.SumJe());
                    foreach (var it in item)
                    {
                        // "%" is stripped, so both "3%" and "3" mean three percent.
                        if (it.HJ / sum > cbxProejctProportion.Text.Replace("%", "").ToParseDouble() / 100.0)
                        {
                            it.Zyxm = true;
                            it.FzXx = "是";
                        }
                    }
                }
            }
            else
            {
                foreach (var item in CS)
                {
                    var sum = 0.0;
                    // Same rule as the works tab, using the measure totals from S.
                    S.ForEach(p => sum += p.SumJe());
                    foreach (var it in item)
                    {
                        if (it.HJ / sum > cbxProejctProportion.Text.Replace("%", "").ToParseDouble() / 100.0)
                        {
                            it.Zyxm = true;
                            it.FzXx = "是";
                        }
                    }
                }
            }
            LoadNodes();
        }
		/// <summary>
        /// Handles the Click event of the LimitQuantityFilter control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnLimit_Click(object sender, EventArgs e)
        {
            ClearSelection();
            if (tabControl1.SelectedIndex == 0)
            {
                foreach (var item in CF)
                {
                    foreach (var it in item)
                    {
                        // Unlike the share test, this one is inclusive. With the default 10000, an
                        // item of exactly 10000 is marked.
                        if (it.HJ >= textEdit1.Text.ToInt())
                        {
                            it.Zyxm = true;
                            it.FzXx = "是";
                        }
                    }
                }
            }
            else
            {
                foreach (var item in CS)
                {
                    foreach (var it in item)
                    {
                        if (it.HJ >= textEdit1.Text.ToInt())
                        {
                            it.Zyxm = true;
                            it.FzXx = "是";
                        }
                    }
                }
            }
            LoadNodes();
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the tabControl1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
           LoadNodes();
        }

        private void LoadNodes()
        {
            // Rebuilds both the tree and the copy lists for the selected tab. The copy list for
            // the other tab is left empty.
            tlMain.Nodes.Clear();
            XmListCopy.Clear();
            CsListCopy.Clear();
            if (tabControl1.SelectedIndex == 0)
            {
                foreach (var item in CF)
                    foreach (var it in item)
                    {
                        // Items are added as root nodes, so the list is flat whatever the catalog
                        // nesting.
                        tlMain.AppendObject(null, it);
                        // Kept in the same order as XmList so that btnClear_Click can match them
                        // by index.
                        XmListCopy.Add(it);
                    }
            }
            else
            {
                foreach (var item in CS)
                    foreach (var it in item)
                    {
                        tlMain.AppendObject(null, it);
                        CsListCopy.Add(it);
                    }
            }
            tlMain.ExpandAll();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Event Methods

        #endregion Methods
    }
}
