/*
 * Lists bill items (XmItem) that fail the checks ticked on this dialog, and paints each failing
 * cell red. Clicking Refresh calls LoadItems. LoadItems gets items from GetCurentItem for the
 * scope picked by the radio buttons, asks FilterXm whether each one should be shown, and appends
 * the shown ones as flat tree nodes whose tags hold the items. FilterXm and LoadItems share xmDic
 * to track codes for the duplicate check. OnGetNodeValue and NodeCellStyle then read the node tags
 * to display and colour the cells. The renumber and batch buttons open other dialogs, reload the
 * list when something changed, and set DoAction, and WorkSpace must be set before any of these
 * run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.工程量.右键菜单窗体;
using RaldaZa.UIControl;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.基础单价.右键菜单窗体;
using RaldaZa.QD2013.HistoryMementos;

namespace RaldaZa.QD2013.工程量.右键菜单窗体
{
    /// <summary>
    /// Dialog form reached through GetInstance. Its data comes only from WorkSpace, and ParentView
    /// is refreshed when it closes.
    /// </summary>
    public class 清单检查New : Form
    {
        /// <summary>
        /// Single shared instance. FormClosed clears it, so after a close GetInstance builds a new
        /// form instead of returning the disposed one.
        /// </summary>
        static 清单检查New _Instance;
        /// <summary>
        /// Workspace whose active catalog and document give the check scopes. While it is null, the
        /// Fxgc, Dwgc, Dxgc and Document properties return null.
        /// </summary>
        IDocumentWorkspace _Work;
        /// <summary>
        /// Bill view that is asked to refresh when this dialog is closing. It may be left null, in
        /// which case nothing is refreshed.
        /// </summary>
        BillQuantityForm _ParentView;

        /// <summary>
        /// Written by FilterXm and read by LoadItems during one load. A value is either the first
        /// XmItem recorded for that code, or null once that item has been appended.
        /// </summary>
        Dictionary<string, object> xmDic;
        List<XmItem> xmList;
        /// <summary>
        /// Backing field for DoAction.
        /// </summary>
        bool _DoAction;

        private System.ComponentModel.IContainer components;
        private Panel panelTop;
        private Button btnRefresh;
        private GroupBox grpCheckItems;
        /// <summary>
        /// Each of these check boxes turns on one test in FilterXm and the matching red highlight
        /// in treeList_NodeCellStyle: zero DJ, zero SL, empty DW, empty features and repeated BH.
        /// chkEmptyCode, declared below, handles an empty BH.
        /// </summary>
        private CheckBox chkZeroPrice;
        private CheckBox chkZeroQuantity;
        private CheckBox chkEmptyUnit;
        private CheckBox chkEmptyFeature;
        private CheckBox chkDuplicateCode;
        private GroupBox grpRange;
        /// <summary>
        /// Choose which item lists LoadItems scans: Cs items for chkCsItems and Fbfx items for
        /// chkFbfxItems. When both are unchecked the list comes out empty.
        /// </summary>
        private CheckBox chkCsItems;
        private CheckBox chkFbfxItems;
        private System.Windows.Forms.Label lblFilterType;
        /// <summary>
        /// Scope buttons read by GetCurentItem and XmSelectionType. They share grpRange, so one of
        /// them is checked at a time.
        /// </summary>
        private RadioButton rdoCurFx;
        private RadioButton rdoCurDw;
        private RadioButton rdoCurDx;
        private RadioButton rdoAll;
        private GroupBox grpOperation;
        /// <summary>
        /// Flat list with one root node per listed item. Each node's Tag is the XmItem, which the
        /// value, style and double-click handlers all read.
        /// </summary>
        private cxTreeList treeList;
        private TreeListColumn colCode;
        private TreeListColumn colName;
        private TreeListColumn colFeature;
        private TreeListColumn colUnit;
        private TreeListColumn colQuantity;
        private TreeListColumn colPrice;
        private TreeListColumn colTotal;
        private Button btnBatch;
        private Button btnRenumber;
        private CheckBox chkEmptyCode;

        /// <summary>
        /// The designer code leaves every check box checked and rdoAll selected, so a fresh form
        /// checks everything across the whole document.
        /// </summary>
        public 清单检查New()
        {
            InitializeComponent();

            DoAction = false;
            // This is wired after InitializeComponent because the designer code sets
            // OnGetNodeValue to null, which would drop an earlier handler.
            treeList.OnGetNodeValue += new EventHandler<GetNodeValueEventArgs>(treeList_OnGetNodeValue);

            // Created here as well, so FilterXm has a dictionary to use even if it is called
            // before the first LoadItems.
            xmDic = new Dictionary<string, object>();
            xmList = new List<XmItem>();
        }

        /// <summary>
        /// Builds the form on first use and returns that same instance until it closes. The caller
        /// has to set WorkSpace, and ParentView if a refresh is wanted, before refreshing.
        /// </summary>
        public static 清单检查New GetInstance()
        {
            if (_Instance == null)
            {
                _Instance = new 清单检查New();
            }
            return _Instance;
        }

        /// <summary>
        /// Supplies each cell's value from the node's XmItem. A node without an item keeps the
        /// default value.
        /// </summary>
        private void treeList_OnGetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            XmItem xm = e.NodeTagAs<XmItem>();
            if (xm == null)
            {
                return;
            }

            // The feature column has no plain property. Its text is built from the item's feature
            // data, using the same arguments as the empty-feature highlight in
            // treeList_NodeCellStyle.
            if (e.Column.FieldName == this.colFeature.FieldName)
            {
                e.Val = xm.GetGCTZText("bm", AppSetting.IgnoreCase, false,
                    AppSetting.ConfigRw.ValueAs<string>("code"),
                    AppSetting.ConfigRw.ValueAs<string>("name"),
                    AppSetting.ConfigRw.ValueAs<string>("features"),
                    "", "xmWorkConsume", true);
            }
            else
            {
                // Column FieldNames match XmItem properties. For example, colQuantity has "SL", so
                // its cells show xm.SL.
                e.Val = xm.GetPropertyValue(e.Column.FieldName);
            }
        }

        private void IgnoreNodeValue(object sender, GetNodeValueEventArgs e)
        {
        }

        public IDocumentWorkspace WorkSpace
        {
            get { return _Work; }
            set { _Work = value; }
        }

        /// <summary>
        /// Looked up from the active catalog with ReversalParent, so it depends on where the user's
        /// focus is in the workspace. The Dwgc and Dxgc properties below work the same way.
        /// </summary>
        private Fxgc Fxgc
        {
            get
            {
                if (this.WorkSpace != null)
                {
                    return ((QObject)this.WorkSpace.ActiveCatalog).ReversalParent<Fxgc>(true);
                }
                return null;
            }
        }

        private Dwgc Dwgc
        {
            get
            {
                if (this.WorkSpace != null)
                {
                    return ((QObject)this.WorkSpace.ActiveCatalog).ReversalParent<Dwgc>(true);
                }
                return null;
            }
        }

        private Dxgc Dxgc
        {
            get
            {
                if (this.WorkSpace != null)
                {
                    return ((QObject)this.WorkSpace.ActiveCatalog).ReversalParent<Dxgc>(true);
                }
                return null;
            }
        }

        /// <summary>
        /// The whole open document, used for the check-all scope. Like the catalogs, it is walked
        /// with ForEachCatalogs.
        /// </summary>
        private Document Document
        {
            get
            {
                if (this.WorkSpace != null)
                {
                    return (Document)this.WorkSpace.Document;
                }
                return null;
            }
        }

        public BillQuantityForm ParentView
        {
            get { return _ParentView; }
            set { _ParentView = value; }
        }

        public void Init()
        {
        }

        /// <summary>
        /// Rebuilds the list using the check boxes and scope as they are at the moment of the
        /// click.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            LoadItems(sender, e);
        }

        /// <summary>
        /// Rebuilds the list from scratch. xmDic maps each code to the first item seen with it. A
        /// null value means that item is already in the list, so it must not be appended again.
        /// </summary>
        private void LoadItems(object sender, EventArgs e)
        {
            // BeginUnboundLoad batches all node changes. The matching EndUnboundLoad sits in the
            // finally block, so the tree leaves load mode even if filtering throws.
            this.treeList.BeginUnboundLoad();
            // Node tags are cleared before the nodes are removed, so no node keeps a reference to
            // an item.
            TreeListToolV3.ClearNodeTags(this.treeList);
            this.treeList.ClearNodes();
            try
            {
                // Replaced on every load, so codes recorded by an earlier run do not mark items as
                // duplicates.
                xmDic = new Dictionary<string, object>();
                if (chkFbfxItems.Checked)
                {
                    foreach (XmItem item in this.GetCurentItem(XmListType.Fbfx))
                    {
                        // Dictionary keys cannot be null. An empty code is therefore set to "" for
                        // the duration of FilterXm and put back to null afterwards, so the item is
                        // left as it was found. With the duplicate check on, "" makes FilterXm
                        // return true, so such an item is listed.
                        if (string.IsNullOrEmpty(item.BH))
                        {
                            // With the empty-code check on, the item is listed without any other
                            // check and is never entered into xmDic.
                            if (chkEmptyCode.Checked)
                            {
                                this.treeList.AppendObject(null, item);
                                continue;
                            }
                            item.BH = "";
                            if (this.FilterXm(item, false))
                            {
                                this.treeList.AppendObject(null, item);
                            }
                            item.BH = null;
                            continue;
                        }

                        // Example with the duplicate check and the zero-price check on: the first
                        // A has DJ 0. FilterXm records it, then nulls its slot and returns true,
                        // so it is appended below. A second A then returns true, and since the
                        // slot is already null the first A is not appended again.
                        if (!this.FilterXm(item, false))
                        {
                            continue;
                        }
                        // When a second item with the same code passes, the first one stored for
                        // that code is appended once, just before it. Its slot is then nulled so a
                        // third duplicate does not add it again. Example: codes A, B, A give rows
                        // A(1), A(3), while B is not listed unless it has another fault.
                        if (xmDic.ContainsKey(item.BH) && xmDic[item.BH] is XmItem)
                        {
                            this.treeList.AppendObject(null, xmDic[item.BH]);
                            xmDic[item.BH] = null;
                        }
                        this.treeList.AppendObject(null, item);
                    }
                }
                // Runs after the Fbfx pass over the same xmDic, so Fbfx rows come first in the
                // list.
                if (chkCsItems.Checked)
                {
                    foreach (XmItem item2 in this.GetCurentItem(XmListType.Cs))
                    {
                        if (string.IsNullOrEmpty(item2.BH))
                        {
                            if (chkEmptyCode.Checked)
                            {
                                this.treeList.AppendObject(null, item2);
                                continue;
                            }
                            item2.BH = "";
                            if (this.FilterXm(item2, false))
                            {
                                this.treeList.AppendObject(null, item2);
                            }
                            item2.BH = null;
                            continue;
                        }

                        // Measure items pass true, which lets FilterXm skip the empty-feature test
                        // for units of "项". xmDic is not reset between the two passes, so a
                        // measure item whose code matches a part item counts as a duplicate.
                        if (!this.FilterXm(item2, true))
                        {
                            continue;
                        }
                        // Slots only ever hold an XmItem or null, so this test matches the "is
                        // XmItem" test in the Fbfx pass.
                        if (xmDic.ContainsKey(item2.BH) && xmDic[item2.BH] != null)
                        {
                            this.treeList.AppendObject(null, xmDic[item2.BH]);
                            xmDic[item2.BH] = null;
                        }
                        this.treeList.AppendObject(null, item2);
                    }
                }
            }
            finally
            {
                this.treeList.EndUnboundLoad();
            }
        }

        /// <summary>
        /// Collects items of the given type from every Fxgc below the scope picked by the radio
        /// buttons. The buttons share a group, so only one branch runs.
        /// </summary>
        public List<XmItem> GetCurentItem(XmListType type)
        {
            List<XmItem> list = new List<XmItem>();
            // Appends each visited Fxgc's items of the requested type, in the order
            // ForEachCatalogs visits them.
            Action<Fxgc> callback = delegate(Fxgc catalog)
            {
                list.AddRange(catalog.GetXmItems(type));
            };
            if (this.rdoCurDw.Checked)
            {
                this.Dwgc.ForEachCatalogs<Fxgc>(callback, true, true);
            }
            if (this.rdoCurDx.Checked)
            {
                this.Dxgc.ForEachCatalogs<Fxgc>(callback, true, true);
            }
            // With no Fxgc around the active catalog, the current-part scope gives an empty list.
            if (this.rdoCurFx.Checked && this.Fxgc != null)
            {
                this.Fxgc.ForEachCatalogs<Fxgc>(callback, true, true);
            }
            if (this.rdoAll.Checked)
            {
                this.Document.ForEachCatalogs<Fxgc>(callback, true, true);
            }
            return list;
        }

        /// <summary>
        /// Returns true when the item should be listed. On the duplicate check, the first item with
        /// a code is recorded and only later ones return true at once. If the recorded item is also
        /// listed for another fault, its slot is nulled so LoadItems will not append it a second
        /// time.
        /// </summary>
        public bool FilterXm(XmItem xm, bool isCsItem = false)
        {
            // While the duplicate check is on, an item whose code is already a key returns true at
            // once, and none of the other tests run for it.
            if (this.chkDuplicateCode.Checked)
            {
                if (this.xmDic.ContainsKey(xm.BH))
                {
                    return true;
                }
                if (xm.BH == "")
                {
                    return true;
                }
                // This Add cannot hit an existing key, because ContainsKey returned false above.
                this.xmDic.Add(xm.BH, xm);
            }

            // For a measure item, a unit of "项" exempts it from the feature check.
            if (this.chkEmptyFeature.Checked && (!isCsItem || xm.DW != "项"))
            {
                // The tests below run in order: feature, price, unit, quantity. The first failure
                // returns true, so the later tests do not run for that item.
                bool emptyFeature;
                // Features are either free text or a list of entries. In list form the feature
                // counts as empty only when every entry value is empty, and an empty list also
                // counts as empty.
                if (xm.XmTz.UseText)
                {
                    emptyFeature = string.IsNullOrEmpty(xm.XmTz.Text);
                }
                else
                {
                    emptyFeature = xm.XmTz.XmTzItems.All(x => string.IsNullOrEmpty(x.Value));
                }
                if (emptyFeature)
                {
                    // The cast to object makes this a reference comparison. Only the item that was
                    // recorded for the code clears the slot, and a later item with the same code
                    // leaves it as it is.
                    if (this.xmDic.ContainsKey(xm.BH) && this.xmDic[xm.BH] == (object)xm)
                    {
                        this.xmDic[xm.BH] = null;
                    }
                    return true;
                }
            }

            if (this.chkZeroPrice.Checked && xm.DJ.IsEqZero())
            {
                if (this.xmDic.ContainsKey(xm.BH) && this.xmDic[xm.BH] == (object)xm)
                {
                    this.xmDic[xm.BH] = null;
                }
                return true;
            }

            if (this.chkEmptyUnit.Checked && string.IsNullOrEmpty(xm.DW))
            {
                if (this.xmDic.ContainsKey(xm.BH) && this.xmDic[xm.BH] == (object)xm)
                {
                    this.xmDic[xm.BH] = null;
                }
                return true;
            }

            if (this.chkZeroQuantity.Checked && xm.SL.IsEqZero())
            {
                if (this.xmDic.ContainsKey(xm.BH) && this.xmDic[xm.BH] == (object)xm)
                {
                    this.xmDic[xm.BH] = null;
                }
                return true;
            }

            // No enabled test failed. With the duplicate check on, the item stays recorded in
            // xmDic, so a later item with the same code will append it in LoadItems.
            return false;
        }

        /// <summary>
        /// Adds one bool to list for each test that applies to d. input1 is either a range
        /// "low~high", checked inclusively (d = 3 with "1~5" adds true), or a single number
        /// compared by the operator in input2. "on" means equal within 0.0001. An empty input1 or
        /// unparsable parts add nothing. A range string never parses as a number, so it adds no
        /// operator result.
        /// </summary>
        private void CompareValue(double d, string input1, string input2, List<bool> list)
        {
            if (string.IsNullOrEmpty(input1))
            {
                return;
            }

            if (input1.Contains("~"))
            {
                var arr = input1.Split('~');
                if (arr.Count() != 2)
                {
                    return;
                }

                double lower, upper;
                if (double.TryParse(arr[0], out lower) && double.TryParse(arr[1], out upper))
                {
                    list.Add(d >= lower && d <= upper);
                }
            }

            if (string.IsNullOrEmpty(input2))
            {
                return;
            }

            double _d;
            if (double.TryParse(input1, out _d))
            {
                switch (input2)
                {
                    case "gt":
                        list.Add(d > _d);
                        break;
                    case "lt":
                        list.Add(d < _d);
                        break;
                    case "on":
                        list.Add(Math.Abs(d - _d) < 0.0001);
                        break;
                    case "gte":
                        list.Add(d >= _d);
                        break;
                    case "lte":
                        list.Add(d <= _d);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Paints a cell red only when its own check is on and the item fails that check, so the
        /// highlight follows the check boxes as they are when the cell is drawn.
        /// </summary>
        private void treeList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            XmItem node = e.Node.Tag as XmItem;
            if (node == null)
            {
                return;
            }

            // Columns are matched by FieldName, and each column reflects only its own check.
            string fieldName = e.Column.FieldName;
            if (fieldName == this.colCode.FieldName)
            {
                // An empty code is judged only by the empty-code check. It never takes part in the
                // duplicate comparison below.
                if (string.IsNullOrEmpty(node.BH))
                {
                    if (this.chkEmptyCode.Checked)
                    {
                        e.Appearance.BackColor = Color.Red;
                    }
                    return;
                }
                if (!this.chkDuplicateCode.Checked)
                {
                    return;
                }
                // A code is marked duplicate if any other listed row has the same code. This scans
                // every node for each code cell, so the cost grows with the square of the row
                // count on a full repaint.
                foreach (TreeListNode treeNode in this.treeList.Nodes)
                {
                    XmItem current = treeNode.Tag as XmItem;
                    // The node's own item is skipped by reference, so a row is not counted as a
                    // duplicate of itself.
                    if (current == null || current == node)
                    {
                        continue;
                    }
                    // Only rows currently in the list are compared, and the match uses ordinal
                    // string equality. For example, with codes X1 and x1 neither cell turns red.
                    if (current.BH == node.BH)
                    {
                        e.Appearance.BackColor = Color.Red;
                        return;
                    }
                }
            }
            else if (fieldName == this.colPrice.FieldName)
            {
                if (this.chkZeroPrice.Checked && node.DJ.IsEqZero())
                {
                    e.Appearance.BackColor = Color.Red;
                }
            }
            else if (fieldName == this.colUnit.FieldName)
            {
                if (this.chkEmptyUnit.Checked && string.IsNullOrEmpty(node.DW))
                {
                    e.Appearance.BackColor = Color.Red;
                }
            }
            else if (fieldName == this.colQuantity.FieldName)
            {
                if (this.chkZeroQuantity.Checked && node.SL.IsEqZero())
                {
                    e.Appearance.BackColor = Color.Red;
                }
            }
            else if (fieldName == this.colFeature.FieldName)
            {
                // Built with the same arguments as in treeList_OnGetNodeValue, so the highlight
                // follows the text the cell shows.
                string description = node.GetGCTZText("bm", AppSetting.IgnoreCase, false,
                    AppSetting.ConfigRw.ValueAs<string>("code"),
                    AppSetting.ConfigRw.ValueAs<string>("name"),
                    AppSetting.ConfigRw.ValueAs<string>("features"),
                    "", "xmWorkConsume", true);
                // The displayed text is trimmed first, so a feature of only whitespace is still
                // highlighted as empty.
                if (!string.IsNullOrEmpty(description))
                {
                    description = description.Trim();
                }
                if (this.chkEmptyFeature.Checked && string.IsNullOrEmpty(description))
                {
                    e.Appearance.BackColor = Color.Red;
                }
            }
        }

        private void btnRenumber_Click(object sender, EventArgs e)
        {
            清单编码窗体 form = new 清单编码窗体();
            try
            {
                // The numbering dialog starts from the scope chosen here, and its Yyfw answer
                // decides which catalog is renumbered.
                form.Init(this.XmSelectionType);
                form.TopLevel = true;
                form.ShowDialog();
                // Cancelling the numbering dialog leaves the document, the list and DoAction
                // untouched.
                if (form.DialogResult != DialogResult.OK)
                {
                    return;
                }

                GcCatalog catelog = null;
                string yyfw = form.Yyfw;
                // Each answer from the dialog picks a catalog: the active one, its Dwgc or Dxgc,
                // or the whole document cast to GcCatalog. Any other answer throws.
                if (yyfw == "当前分项工程")
                {
                    catelog = (GcCatalog)this.WorkSpace.ActiveCatalog;
                }
                else if (yyfw == "当前单位工程")
                {
                    catelog = ((QObject)this.WorkSpace.ActiveCatalog).ReversalParent<Dwgc>(true);
                }
                else if (yyfw == "当前单项工程")
                {
                    catelog = ((QObject)this.WorkSpace.ActiveCatalog).ReversalParent<Dxgc>(true);
                }
                else if (yyfw == "当前补充分析")
                {
                    catelog = (GcCatalog)this.WorkSpace.Document;
                }
                else
                {
                    throw new Exception("不可能到达这里才对");
                }

                // The Dwgc or Dxgc lookup returns null when the active catalog has no such parent.
                // In that case nothing is renumbered.
                if (catelog == null)
                {
                    return;
                }

                var mtlist = new List<IMemento>();
                // The callback runs for each item the helper renumbers and records a memento for
                // it. These are gathered into one undo group.
                new QdBmHelper(catelog, false).GenFirstBm(catelog, delegate(XmItem xmItem)
                {
                    mtlist.Add(xmItem.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                });
                // If nothing was renumbered, the list is not reloaded and no history entry is
                // added.
                if (mtlist.Count <= 0)
                {
                    return;
                }

                // The list is reloaded before the action is recorded, so it shows the new codes.
                this.LoadItems(sender, e);
                this.DoAction = true;
                // The whole group of mementos is handed to the workspace runner as a single named
                // action, so the renumbering is recorded as one history entry.
                this.WorkSpace.Runer.PerformAction(work => new ElementHistoryMementoGroup("清单重新编码", mtlist), false);
            }
            finally
            {
                // Disposing in finally releases the numbering dialog on every path, including the
                // early returns and the throw.
                if (form != null)
                {
                    form.Dispose();
                }
            }
        }

        /// <summary>
        /// Maps the radio buttons to the selection scope. When no other button is checked, it falls
        /// back to the current unit.
        /// </summary>
        public XmSelectionType XmSelectionType
        {
            // rdoAll is tested first. Since only one button is checked at a time, the order only
            // matters for the fallback case.
            get
            {
                if (this.rdoAll.Checked)
                {
                    return XmSelectionType.Gc;
                }
                if (this.rdoCurFx.Checked)
                {
                    return XmSelectionType.CurFx;
                }
                if (this.rdoCurDx.Checked)
                {
                    return XmSelectionType.CurDx;
                }
                return XmSelectionType.CurDw;
            }
        }

        /// <summary>
        /// Starts false. Set true after a renumbering that changed anything, and after every batch
        /// dialog. Nothing shown here sets it back to false.
        /// </summary>
        public bool DoAction
        {
            get { return _DoAction; }
            set { _DoAction = value; }
        }

        private void btnBatch_Click(object sender, EventArgs e)
        {
            // The batch dialog gets this workspace and, through InitValueIsZero, the current
            // scope, so it works on the same range as the list.
            BatchOperateXmForm form = new BatchOperateXmForm("清单页面，补充分析");
            form.WorkSpace = this.WorkSpace;
            form.TopMost = true;
            try
            {
                form.InitValueIsZero(this.XmSelectionType);
                form.ShowDialog();
                // The list is reloaded only when the batch dialog reports a change, so the rows
                // and highlights reflect the edited values.
                if (form.DoAction)
                {
                    this.LoadItems(sender, e);
                }
            }
            finally
            {
                if (form != null)
                {
                    form.Dispose();
                }
            }
            // Set after the batch dialog closes even when it changed nothing. This tells the
            // caller the document may have been edited.
            this.DoAction = true;
        }

        private void 清单检查New_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Refreshes the owning bill view so edits made from this dialog show up there.
            if (this.ParentView != null)
            {
                this.ParentView.RefreshView(false);
            }
        }

        private void treeList_DoubleClick(object sender, EventArgs e)
        {
            if (this.treeList.FocusedNode == null)
            {
                return;
            }
            XmItem xmItem = this.treeList.FocusedNode.Tag as XmItem;
            if (xmItem == null)
            {
                return;
            }
            // Moves the workspace focus to the double-clicked item in its own view.
            this.WorkSpace.GoTofocus(xmItem);
        }

        /// <summary>
        /// Runs after FormClosing, so the parent view is refreshed before the shared instance is
        /// released.
        /// </summary>
        private void 清单检查New_FormClosed(object sender, FormClosedEventArgs e)
        {
            _Instance = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Column FieldNames are the XmItem property names read by
        /// treeList_OnGetNodeValue. The tree is not editable, and the cell-style and double-click
        /// handlers are wired here while OnGetNodeValue is set to null.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.Panel();
            this.grpOperation = new System.Windows.Forms.GroupBox();
            this.btnBatch = new System.Windows.Forms.Button();
            this.btnRenumber = new System.Windows.Forms.Button();
            this.grpRange = new System.Windows.Forms.GroupBox();
            this.chkCsItems = new System.Windows.Forms.CheckBox();
            this.chkFbfxItems = new System.Windows.Forms.CheckBox();
            this.lblFilterType = new System.Windows.Forms.Label();
            this.rdoCurFx = new System.Windows.Forms.RadioButton();
            this.rdoCurDw = new System.Windows.Forms.RadioButton();
            this.rdoCurDx = new System.Windows.Forms.RadioButton();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.grpCheckItems = new System.Windows.Forms.GroupBox();
            this.chkZeroPrice = new System.Windows.Forms.CheckBox();
            this.chkZeroQuantity = new System.Windows.Forms.CheckBox();
            this.chkEmptyUnit = new System.Windows.Forms.CheckBox();
            this.chkEmptyFeature = new System.Windows.Forms.CheckBox();
            this.chkDuplicateCode = new System.Windows.Forms.CheckBox();
            this.treeList = new RaldaZa.UIControl.cxTreeList();
            this.colCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colFeature = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colUnit = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colQuantity = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colPrice = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colTotal = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chkEmptyCode = new System.Windows.Forms.CheckBox();
            this.panelTop.SuspendLayout();
            this.grpOperation.SuspendLayout();
            this.grpRange.SuspendLayout();
            this.grpCheckItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.grpOperation);
            this.panelTop.Controls.Add(this.grpRange);
            this.panelTop.Controls.Add(this.btnRefresh);
            this.panelTop.Controls.Add(this.grpCheckItems);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(818, 176);
            this.panelTop.TabIndex = 0;
            // 
            // grpOperation
            // 
            this.grpOperation.Controls.Add(this.btnBatch);
            this.grpOperation.Controls.Add(this.btnRenumber);
            this.grpOperation.Location = new System.Drawing.Point(0, 120);
            this.grpOperation.Name = "grpOperation";
            this.grpOperation.Size = new System.Drawing.Size(812, 56);
            this.grpOperation.TabIndex = 11;
            this.grpOperation.TabStop = false;
            this.grpOperation.Text = "操作";
            // 
            // btnBatch
            // 
            this.btnBatch.Location = new System.Drawing.Point(572, 24);
            this.btnBatch.Name = "btnBatch";
            this.btnBatch.Size = new System.Drawing.Size(75, 23);
            this.btnBatch.TabIndex = 1;
            this.btnBatch.Text = "显示/隐藏";
            this.btnBatch.UseVisualStyleBackColor = true;
            this.btnBatch.Click += new System.EventHandler(this.btnBatch_Click);
            // 
            // btnRenumber
            // 
            this.btnRenumber.Location = new System.Drawing.Point(20, 24);
            this.btnRenumber.Name = "btnRenumber";
            this.btnRenumber.Size = new System.Drawing.Size(75, 23);
            this.btnRenumber.TabIndex = 0;
            this.btnRenumber.Text = "项目清单编码排序";
            this.btnRenumber.UseVisualStyleBackColor = true;
            this.btnRenumber.Click += new System.EventHandler(this.btnRenumber_Click);
            // 
            // grpRange
            // 
            this.grpRange.Controls.Add(this.chkCsItems);
            this.grpRange.Controls.Add(this.chkFbfxItems);
            this.grpRange.Controls.Add(this.lblFilterType);
            this.grpRange.Controls.Add(this.rdoCurFx);
            this.grpRange.Controls.Add(this.rdoCurDw);
            this.grpRange.Controls.Add(this.rdoCurDx);
            this.grpRange.Controls.Add(this.rdoAll);
            this.grpRange.Location = new System.Drawing.Point(0, 3);
            this.grpRange.Name = "grpRange";
            this.grpRange.Size = new System.Drawing.Size(671, 58);
            this.grpRange.TabIndex = 16;
            this.grpRange.TabStop = false;
            this.grpRange.Text = "检查范围";
            // 
            // chkCsItems
            // 
            this.chkCsItems.AutoSize = true;
            this.chkCsItems.Checked = true;
            this.chkCsItems.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCsItems.Location = new System.Drawing.Point(289, 39);
            this.chkCsItems.Name = "chkCsItems";
            this.chkCsItems.Size = new System.Drawing.Size(72, 16);
            this.chkCsItems.TabIndex = 6;
            this.chkCsItems.Text = "措施项目";
            this.chkCsItems.UseVisualStyleBackColor = true;
            // 
            // chkFbfxItems
            // 
            this.chkFbfxItems.AutoSize = true;
            this.chkFbfxItems.CheckAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.chkFbfxItems.Checked = true;
            this.chkFbfxItems.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFbfxItems.Location = new System.Drawing.Point(133, 39);
            this.chkFbfxItems.Name = "chkFbfxItems";
            this.chkFbfxItems.Size = new System.Drawing.Size(72, 16);
            this.chkFbfxItems.TabIndex = 5;
            this.chkFbfxItems.Text = "空信息项";
            this.chkFbfxItems.UseVisualStyleBackColor = true;
            // 
            // lblFilterType
            // 
            this.lblFilterType.AutoSize = true;
            this.lblFilterType.Location = new System.Drawing.Point(10, 40);
            this.lblFilterType.Name = "lblFilterType";
            this.lblFilterType.Size = new System.Drawing.Size(65, 12);
            this.lblFilterType.TabIndex = 4;
            this.lblFilterType.Text = "过滤类型：";
            // 
            // rdoCurFx
            // 
            this.rdoCurFx.AutoSize = true;
            this.rdoCurFx.Location = new System.Drawing.Point(449, 17);
            this.rdoCurFx.Name = "rdoCurFx";
            this.rdoCurFx.Size = new System.Drawing.Size(95, 16);
            this.rdoCurFx.TabIndex = 3;
            this.rdoCurFx.Text = "只显示本分项";
            this.rdoCurFx.UseVisualStyleBackColor = true;
            // 
            // rdoCurDw
            // 
            this.rdoCurDw.AutoSize = true;
            this.rdoCurDw.Location = new System.Drawing.Point(289, 17);
            this.rdoCurDw.Name = "rdoCurDw";
            this.rdoCurDw.Size = new System.Drawing.Size(95, 16);
            this.rdoCurDw.TabIndex = 2;
            this.rdoCurDw.Text = "只显示本单位";
            this.rdoCurDw.UseVisualStyleBackColor = true;
            // 
            // rdoCurDx
            // 
            this.rdoCurDx.AutoSize = true;
            this.rdoCurDx.Location = new System.Drawing.Point(133, 17);
            this.rdoCurDx.Name = "rdoCurDx";
            this.rdoCurDx.Size = new System.Drawing.Size(95, 16);
            this.rdoCurDx.TabIndex = 1;
            this.rdoCurDx.Text = "只显示本单项";
            this.rdoCurDx.UseVisualStyleBackColor = true;
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.Checked = true;
            this.rdoAll.Location = new System.Drawing.Point(7, 17);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(71, 16);
            this.rdoAll.TabIndex = 0;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "检查全部";
            this.rdoAll.UseVisualStyleBackColor = true;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(690, 20);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "批量处理";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // grpCheckItems
            // 
            this.grpCheckItems.Controls.Add(this.chkEmptyCode);
            this.grpCheckItems.Controls.Add(this.chkZeroPrice);
            this.grpCheckItems.Controls.Add(this.chkZeroQuantity);
            this.grpCheckItems.Controls.Add(this.chkEmptyUnit);
            this.grpCheckItems.Controls.Add(this.chkEmptyFeature);
            this.grpCheckItems.Controls.Add(this.chkDuplicateCode);
            this.grpCheckItems.Location = new System.Drawing.Point(4, 67);
            this.grpCheckItems.Name = "grpCheckItems";
            this.grpCheckItems.Size = new System.Drawing.Size(806, 49);
            this.grpCheckItems.TabIndex = 1;
            this.grpCheckItems.TabStop = false;
            this.grpCheckItems.Text = "检查项";
            // 
            // chkZeroPrice
            // 
            this.chkZeroPrice.AutoSize = true;
            this.chkZeroPrice.Checked = true;
            this.chkZeroPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkZeroPrice.Location = new System.Drawing.Point(645, 20);
            this.chkZeroPrice.Name = "chkZeroPrice";
            this.chkZeroPrice.Size = new System.Drawing.Size(78, 16);
            this.chkZeroPrice.TabIndex = 10;
            this.chkZeroPrice.Text = "已修改空值";
            this.chkZeroPrice.UseVisualStyleBackColor = true;
            // 
            // chkZeroQuantity
            // 
            this.chkZeroQuantity.AutoSize = true;
            this.chkZeroQuantity.Checked = true;
            this.chkZeroQuantity.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkZeroQuantity.Location = new System.Drawing.Point(521, 20);
            this.chkZeroQuantity.Name = "chkZeroQuantity";
            this.chkZeroQuantity.Size = new System.Drawing.Size(78, 16);
            this.chkZeroQuantity.TabIndex = 9;
            this.chkZeroQuantity.Text = "不带子行";
            this.chkZeroQuantity.UseVisualStyleBackColor = true;
            // 
            // chkEmptyUnit
            // 
            this.chkEmptyUnit.AutoSize = true;
            this.chkEmptyUnit.Checked = true;
            this.chkEmptyUnit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEmptyUnit.Location = new System.Drawing.Point(391, 20);
            this.chkEmptyUnit.Name = "chkEmptyUnit";
            this.chkEmptyUnit.Size = new System.Drawing.Size(72, 16);
            this.chkEmptyUnit.TabIndex = 8;
            this.chkEmptyUnit.Text = "不过滤";
            this.chkEmptyUnit.UseVisualStyleBackColor = true;
            // 
            // chkEmptyFeature
            // 
            this.chkEmptyFeature.AutoSize = true;
            this.chkEmptyFeature.Checked = true;
            this.chkEmptyFeature.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEmptyFeature.Location = new System.Drawing.Point(268, 20);
            this.chkEmptyFeature.Name = "chkEmptyFeature";
            this.chkEmptyFeature.Size = new System.Drawing.Size(72, 16);
            this.chkEmptyFeature.TabIndex = 7;
            this.chkEmptyFeature.Text = "工程编码";
            this.chkEmptyFeature.UseVisualStyleBackColor = true;
            // 
            // chkDuplicateCode
            // 
            this.chkDuplicateCode.AutoSize = true;
            this.chkDuplicateCode.Checked = true;
            this.chkDuplicateCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDuplicateCode.Location = new System.Drawing.Point(141, 20);
            this.chkDuplicateCode.Name = "chkDuplicateCode";
            this.chkDuplicateCode.Size = new System.Drawing.Size(72, 16);
            this.chkDuplicateCode.TabIndex = 6;
            this.chkDuplicateCode.Text = "工程名称";
            this.chkDuplicateCode.UseVisualStyleBackColor = true;
            // 
            // treeList
            // 
            this.treeList.AllowAutoBestFitRows = false;
            this.treeList.AllowCustomDrawColumnHeader = false;
            this.treeList.AllowCustomDrawIndicatorImage = false;
            this.treeList.AllowCustomDrawIndicatorText = false;
            this.treeList.BandPanelRowHeight = 18;
            this.treeList.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.treeList.ChangeEditStateOnColHeaderClick = false;
            this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colCode,
            this.colName,
            this.colFeature,
            this.colUnit,
            this.colQuantity,
            this.colPrice,
            this.colTotal});
            this.treeList.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeList.CustomCursorOfColumnButton = false;
            this.treeList.CustomCursorOfRowIndicator = false;
            this.treeList.CustomDrawTreeLine = false;
            this.treeList.CustomNodeIndicator = false;
            this.treeList.DataSourcePlus = null;
            this.treeList.DecimalsColumns = null;
            this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList.FixedColCaption = "序号";
            this.treeList.FixedNodeCellLine = true;
            this.treeList.HideButtonWhenEmptyItems = false;
            this.treeList.IndicatorWidth = 40;
            this.treeList.KeepAutoControlColumnVisible = false;
            this.treeList.LayoutName = null;
            this.treeList.Location = new System.Drawing.Point(0, 176);
            this.treeList.Name = "treeList";
            this.treeList.OnCustomDoubleClick = null;
            this.treeList.OnGetNodeValue = null;
            this.treeList.OnSetNodeValue = null;
            this.treeList.OptionsBehavior.Editable = false;
            this.treeList.OptionsCustomization.AllowBandMoving = false;
            this.treeList.OptionsCustomization.AllowColumnMoving = false;
            this.treeList.RowHeight = 18;
            this.treeList.Size = new System.Drawing.Size(818, 321);
            this.treeList.TabIndex = 2;
            this.treeList.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeList_NodeCellStyle);
            this.treeList.DoubleClick += new System.EventHandler(this.treeList_DoubleClick);
            // 
            // colCode
            // 
            this.colCode.Caption = "项目编码";
            this.colCode.FieldName = "BH";
            this.colCode.Name = "colCode";
            this.colCode.Visible = true;
            this.colCode.VisibleIndex = 0;
            // 
            // colName
            // 
            this.colName.Caption = "项目名称";
            this.colName.FieldName = "MC";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 1;
            // 
            // colFeature
            // 
            this.colFeature.Caption = "项目特征";
            this.colFeature.FieldName = "GCTZ";
            this.colFeature.Name = "colFeature";
            this.colFeature.Visible = true;
            this.colFeature.VisibleIndex = 2;
            // 
            // colUnit
            // 
            this.colUnit.Caption = "计量单位";
            this.colUnit.FieldName = "DW";
            this.colUnit.Name = "colUnit";
            this.colUnit.Visible = true;
            this.colUnit.VisibleIndex = 3;
            // 
            // colQuantity
            // 
            this.colQuantity.Caption = "工程量";
            this.colQuantity.FieldName = "SL";
            this.colQuantity.Name = "colQuantity";
            this.colQuantity.Visible = true;
            this.colQuantity.VisibleIndex = 4;
            // 
            // colPrice
            // 
            this.colPrice.Caption = "综合单价";
            this.colPrice.FieldName = "DJ";
            this.colPrice.Name = "colPrice";
            this.colPrice.Visible = true;
            this.colPrice.VisibleIndex = 5;
            // 
            // colTotal
            // 
            this.colTotal.Caption = "综合合价";
            this.colTotal.FieldName = "HJ";
            this.colTotal.Name = "colTotal";
            this.colTotal.Visible = true;
            this.colTotal.VisibleIndex = 6;
            // 
            // chkEmptyCode
            // 
            this.chkEmptyCode.AutoSize = true;
            this.chkEmptyCode.Checked = true;
            this.chkEmptyCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEmptyCode.Location = new System.Drawing.Point(19, 20);
            this.chkEmptyCode.Name = "chkEmptyCode";
            this.chkEmptyCode.Size = new System.Drawing.Size(72, 16);
            this.chkEmptyCode.TabIndex = 11;
            this.chkEmptyCode.Text = "项目名";
            this.chkEmptyCode.UseVisualStyleBackColor = true;
            // 
            // 清单检查New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(818, 497);
            this.Controls.Add(this.treeList);
            this.Controls.Add(this.panelTop);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "清单检查New";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "";
            this.Text = "清单检查";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.清单检查New_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.清单检查New_FormClosed);
            this.panelTop.ResumeLayout(false);
            this.grpOperation.ResumeLayout(false);
            this.grpRange.ResumeLayout(false);
            this.grpRange.PerformLayout();
            this.grpCheckItems.ResumeLayout(false);
            this.grpCheckItems.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
