/*
 * A dialog for choosing measure-cost items, organised by trade. It loads the template groups once
 * into list and puts their distinct Zy values into the combo box. It preselects the trade that
 * matches the rate text it is given. Each change of trade rebuilds the tree from that trade's
 * group and its nested CsItems. Ticking a box writes Xz down through the item's descendants and up
 * through its ancestors, editing the shared ChooseCsItem objects in place. OK then hands back the
 * group for the selected trade.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.DataCenter.TemplateCenter.选择措施;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model.选择措施项;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Extension;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.QD2013.费用编辑.Forms.措施费
{
    public class ChooseCsFrm : Form
    {
        /// <summary>
        /// ration is the rate text used to pick the starting trade. InitializeComponent must run
        /// first: it creates the combo and tree that InitUi fills, and it assigns null to the
        /// tree's OnGetNodeValue and OnSetNodeValue, so handlers attached earlier would be lost.
        /// </summary>
        public ChooseCsFrm(string ration)
        {
            InitializeComponent();
            InitUi(ration); 
        }

        /// <summary>
        /// These are the top-level groups, one ChooseCsItem per group, each with nested CsItems.
        /// The combo, the tree builder and the OK button all read this list, and the check boxes
        /// change its items in place. Find matches the first group with a given Zy.
        /// </summary>
        private List<ChooseCsItem> list;

        private void InitUi(string ration)
        {
            list = ChooseCsItemlHelper.GetStCsItem();
            //初始化下拉列表
            foreach (var item in list.GroupBy(x => x.Zy).Select(x => x.Key))
            {
                // GroupBy keeps first-appearance order, so groups with Zy values A, B, A give the
                // combo the entries A and B.
                cBxMeasureType.Items.Add(item);
            }
            foreach (var item in cBxMeasureType.Items)
            {
                // The rate suffix is removed before comparing so a trade name can match a rate
                // name that carries it.
                var measureType = item.ToString().Replace(XmlKeys.安全文明措施费_费率, "");
                // Matching runs in both directions and the loop does not stop at the first hit, so
                // when several trades match the rate text the last one in list order stays
                // selected. If none match, nothing is selected.
                if (ration.Contains(measureType) || measureType.Contains(ration))
                {
                    this.cBxMeasureType.SelectedItem = item;
                }
            }
            // The handlers are attached only after the initial selection above, so the first
            // SelectedIndexChanged builds the tree before value callbacks exist; the tree then
            // reads values once those callbacks are attached.
            treeListMeasureItemDict.OnGetNodeValue += new EventHandler<GetNodeValueEventArgs>(TreeListMeasureItemDict_OnGetNodeValue);
            treeListMeasureItemDict.OnSetNodeValue += new EventHandler<SetNodeValueEventArgs>(TreelistMeasureItemDict_OnSetNodeValue);
        }

        /// <summary>
        /// Writes an edited cell back onto the node's ChooseCsItem. Only the Xz column is handled;
        /// edits to any other field are dropped.
        /// </summary>
        void TreelistMeasureItemDict_OnSetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            var item = e.NodeTagAs<ChooseCsItem>();
            if (item == null) return;
            switch (((TreeListColumn)e.Column).FieldName)
            {
                case "Xz":
                    // An empty value is ignored so the current Xz flag is kept instead of being
                    // parsed into false.
                    if (string.IsNullOrEmpty(e.Val.ToStr()))
                    {
                        return;
                    }
                    item.Xz = e.Val.ToStr().ToParseBool();
                    break;
            }
        }

        /// <summary>
        /// Supplies cell text from the node's Element extension properties. When a guard returns or
        /// the column is not listed, e.Val is left as the tree set it.
        /// </summary>
        void TreeListMeasureItemDict_OnGetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            var column = (TreeListColumn)e.Column;
            if (e.Node == null) return;  
            if (e.Node.Tag == null) return;
            if (column == null) return;
            if (string.IsNullOrEmpty(column.FieldName)) return;
            // Values are read through the item's extension properties, so the node tag is expected
            // to be an Element.
            var item = e.NodeTagAs<QD2013.Model.Element>();
            if (item == null) return;
            switch (column.FieldName)
            {
                case "Zy"://专业
                    e.Val = item.GetExtPropValue(XmlKeys.PART);
                    break;
                case "Mc":
                    e.Val = item.GetExtPropValue("Mc");
                    break;
                case "Xz"://选择
                    e.Val = item.GetExtPropValue("Xz");
                    break;
            }
        }

        /// <summary>
        /// 选择措施项
        /// </summary>
        public ChooseCsItem CheckedChooseCsItem { get; private set; }


        /// <summary>
        /// IsSelectedMeasure is false for every item when nothing is selected, so the result is
        /// then null. Setting DialogResult closes the form when it was shown with ShowDialog.
        /// </summary>
        private void btnDetermine_Click(object sender, EventArgs e)
        {
            // Returns the whole group of the chosen trade, with its Xz flags as the user left
            // them, not a single checked item.
            CheckedChooseCsItem = list.Find(IsSelectedMeasure);
            DialogResult = DialogResult.OK;

        }
        private void btnCancle_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Compares the item's Zy with the combo's selected text. A null selection yields false
        /// rather than throwing.
        /// </summary>
        private bool IsSelectedMeasure(ChooseCsItem item)
        {
            return cBxMeasureType.SelectedItem != null && item.Zy == cBxMeasureType.SelectedItem.ToString();
        }

        /// <summary>
        ///  显示专业对应的措施项
        /// </summary>
        private void cBxMeasureType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The delegate is declared before it is assigned so the lambda can call itself
            // recursively.
            Action<TreeListNode, ChooseCsItem> action = null;

            // Clearing first means a change of trade replaces the tree rather than adding a second
            // group beside the old one.
            treeListMeasureItemDict.Nodes.Clear();
            // Branches recurse and leaves are appended directly, so every level of CsItems becomes
            // a tree level under the group's root node.
            action = (node, config) =>
            {
                // A null parent makes the group its own top-level node. The returned node becomes
                // the parent of that group's children.
                var pNode = (TreeListNode)TreeListExtension.AppendObject(treeListMeasureItemDict, node, config);
                // The group passed in is expected to have non-null CsItems. Only its children are
                // tested for null or empty lists.
                foreach (var item in config.CsItems)
                {
                    if (item.CsItems != null && item.CsItems.Count > 0)
                    {
                        action.Invoke(pNode, item);
                    }
                    else
                    {
                        TreeListExtension.AppendObject(treeListMeasureItemDict, pNode, item);
                    }
                }
            };
            // Find returns null when no group has this trade, and the builder would then fail on
            // config.CsItems; each trade in the combo comes from the list, so one match exists.
            action.Invoke(null, list.Find(x => x.Zy == cBxMeasureType.SelectedItem.ToString()));
            // Every level is expanded, so leaves are visible without clicking.
            treeListMeasureItemDict.ExpandAll();
       }

        /// <summary>
        /// Handles a tick in the Xz column. It works on the focused node, the row whose check box
        /// was just clicked.
        /// </summary>
        private void repositoryItemCheckEdit1_CheckedChanged(object sender, EventArgs e)
        {
            var checkEdit = sender as CheckEdit;
            if (checkEdit == null) return;
            var csItem = TreeListExtension.DataAs<ChooseCsItem>(treeListMeasureItemDict.FocusedNode);
            if (csItem == null) return;
            // The data items are updated first, then the node chain is walked, so the ancestor
            // test in SetNodeCheckState sees the new child state when it counts checked children.
            ChangeCheckState(csItem, checkEdit.Checked);
            SetNodeCheckState(treeListMeasureItemDict.FocusedNode, checkEdit.Checked);
            // Closing the editor commits the cell and Refresh repaints the tree, so the check
            // boxes show the flags just set on the items.
            treeListMeasureItemDict.CloseEditor();
            treeListMeasureItemDict.Refresh();
        }

        /// <summary>
        /// Sets checkedState on the item and on every descendant, depth first. Ticking a branch
        /// with two leaves sets three flags.
        /// </summary>
        private void ChangeCheckState(ChooseCsItem csItem, bool checkedState)
        {
            Action<ChooseCsItem> action = null;
            action = item =>
            {
                item.Xz = checkedState;
                // A leaf may have null CsItems.
                if (item.CsItems == null) return;
                foreach (var child in item.CsItems)
                {
                    action.Invoke(child);
                }
            };
            action.Invoke(csItem);
        }

        /// <summary>
        /// Propagates a tick upward from the node. For example, take parent P with children A and
        /// B, both ticked. Unticking A stops at P because B is still ticked. Unticking B after that
        /// clears P and continues toward the root.
        /// </summary>
        private void SetNodeCheckState(TreeListNode node, bool checkedState)
        {
            Action<TreeListNode> action = null;
            action = node1 =>
            {
                var item = TreeListExtension.DataAs<ChooseCsItem>(node1);
                if (item == null) return;
                item.Xz = checkedState;
                // The root node has no parent, so each upward walk ends there.
                if (node1.ParentNode == null) return;
                var parentItem = TreeListExtension.DataAs<ChooseCsItem>(node1.ParentNode);
                if (parentItem != null)
                {
                    parentItem.Xz = checkedState;
                }
                action.Invoke(node1.ParentNode);
            };
            Action<TreeListNode> action2 = null;
            action2 = node1 =>
            {
                var item = TreeListExtension.DataAs<ChooseCsItem>(node1);
                if (item == null) return;
                item.Xz = checkedState;
                if (node1.ParentNode == null) return;
                // Stops the upward walk at the first parent that still has a checked child; the
                // parent and everything above keep their state.
                if (!IsTopLevelCsItem(node1.ParentNode)) return;
                var parentItem = TreeListExtension.DataAs<ChooseCsItem>(node1.ParentNode);
                if (parentItem != null)
                {
                    parentItem.Xz = checkedState;
                }
                action2.Invoke(node1.ParentNode);
            };
            if (checkedState)
            {
                // Checking a node marks every ancestor up to the root as checked, with no
                // condition on siblings.
                action.Invoke(node);
            }
            else
            {
                // Unchecking walks upward only while every sibling under the parent is unchecked,
                // so a parent stays checked as long as any child is still checked.
                action2.Invoke(node);
            }
        }

        /// <summary>
        /// 判断节点下的措施项是否都未选中
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private bool IsTopLevelCsItem(TreeListNode node)
        {
            // Children whose data is not a ChooseCsItem are skipped; a node with no children
            // counts as having none checked.
            foreach (TreeListNode node2 in node.Nodes)
            {
                var csItem = TreeListExtension.DataAs<ChooseCsItem>(node2);
                if (csItem == null)
                {
                    continue;
                }

                // The first ticked child ends the scan. Later children are not examined.
                if (csItem.Xz)
                {
                    return false;
                }

            }
            return true;
        }

        #region 资源查看器 生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Container components are disposed only on an explicit Dispose call, not from a
            // finalizer. base.Dispose then releases the form itself.
            bool flag = disposing && components != null;
            if (flag)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.cBxMeasureType = new System.Windows.Forms.ComboBox();
            this.xtraUserControl1 = new System.Windows.Forms.Panel();
            this.treeListMeasureItemDict = new RaldaZa.UIControl.cxTreeList();
            this.colMc = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colZy = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colXz = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.btnDetermine = new System.Windows.Forms.Button();
            this.btnCancle = new System.Windows.Forms.Button();
            this.xtraUserControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeListMeasureItemDict)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // cBxMeasureType
            // 
            this.cBxMeasureType.FormattingEnabled = true;
            this.cBxMeasureType.Location = new System.Drawing.Point(12, 12);
            this.cBxMeasureType.Name = "cBxMeasureType";
            this.cBxMeasureType.Size = new System.Drawing.Size(159, 20);
            this.cBxMeasureType.TabIndex = 0;
            this.cBxMeasureType.SelectedIndexChanged += new System.EventHandler(this.cBxMeasureType_SelectedIndexChanged);
            // 
            // xtraUserControl1
            // 
            this.xtraUserControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraUserControl1.Controls.Add(this.treeListMeasureItemDict);
            this.xtraUserControl1.Location = new System.Drawing.Point(12, 40);
            this.xtraUserControl1.Name = "xtraUserControl1";
            this.xtraUserControl1.Size = new System.Drawing.Size(439, 542);
            this.xtraUserControl1.TabIndex = 1;
            // 
            // treeListMeasureItemDict
            // 
            this.treeListMeasureItemDict.AllowAutoBestFitRows = false;
            this.treeListMeasureItemDict.AllowCustomDrawColumnHeader = false;
            this.treeListMeasureItemDict.AllowCustomDrawIndicatorImage = false;
            this.treeListMeasureItemDict.AllowCustomDrawIndicatorText = true;
            this.treeListMeasureItemDict.Appearance.FocusedCell.BackColor = System.Drawing.Color.PaleTurquoise;
            this.treeListMeasureItemDict.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeListMeasureItemDict.AppearancePrint.Row.Options.UseTextOptions = true;
            this.treeListMeasureItemDict.AppearancePrint.Row.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.treeListMeasureItemDict.BandPanelRowHeight = 18;
            this.treeListMeasureItemDict.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.treeListMeasureItemDict.ChangeEditStateOnColHeaderClick = false;
            this.treeListMeasureItemDict.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colMc,
            this.colZy,
            this.colXz});
            this.treeListMeasureItemDict.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeListMeasureItemDict.CustomColorDictionary = null;
            this.treeListMeasureItemDict.CustomCursorOfColumnButton = true;
            this.treeListMeasureItemDict.CustomCursorOfRowIndicator = true;
            this.treeListMeasureItemDict.CustomDrawTreeLine = true;
            this.treeListMeasureItemDict.CustomNodeIndicator = true;
            this.treeListMeasureItemDict.DataSourcePlus = null;
            this.treeListMeasureItemDict.DecimalsColumns = null;
            this.treeListMeasureItemDict.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeListMeasureItemDict.FixedColCaption = "名称";
            this.treeListMeasureItemDict.FixedNodeCellLine = true;
            this.treeListMeasureItemDict.HideButtonWhenEmptyItems = false;
            this.treeListMeasureItemDict.IndicatorWidth = 18;
            this.treeListMeasureItemDict.KeepAutoControlColumnVisible = false;
            this.treeListMeasureItemDict.LayoutName = null;
            this.treeListMeasureItemDict.Location = new System.Drawing.Point(0, 0);
            this.treeListMeasureItemDict.Name = "cxTreeList1";
            this.treeListMeasureItemDict.OnCustomDoubleClick = null;
            this.treeListMeasureItemDict.OnGetNodeValue = null;
            this.treeListMeasureItemDict.OnSetNodeValue = null;
            this.treeListMeasureItemDict.OptionsView.AutoWidth = false;
            this.treeListMeasureItemDict.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.False;
            this.treeListMeasureItemDict.OptionsView.ShowFirstLines = false;
            this.treeListMeasureItemDict.OptionsView.ShowIndicator = false;
            this.treeListMeasureItemDict.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.treeListMeasureItemDict.RowHeight = 30;
            this.treeListMeasureItemDict.Size = new System.Drawing.Size(439, 542);
            this.treeListMeasureItemDict.TabIndex = 5;
            this.treeListMeasureItemDict.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            // 
            // colMc
            // 
            this.colMc.AppearanceCell.BackColor = System.Drawing.Color.White;
            this.colMc.AppearanceCell.Options.UseBackColor = true;
            this.colMc.AppearanceCell.Options.UseTextOptions = true;
            this.colMc.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colMc.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colMc.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colMc.AppearanceHeader.Options.UseTextOptions = true;
            this.colMc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMc.Caption = "项目名称";
            this.colMc.FieldName = "Mc";
            this.colMc.MaxWidth = 900;
            this.colMc.Name = "colMc";
            this.colMc.OptionsColumn.AllowEdit = false;
            this.colMc.OptionsColumn.AllowMove = false;
            this.colMc.OptionsColumn.AllowSort = false;
            this.colMc.OptionsFilter.AllowAutoFilter = false;
            this.colMc.OptionsFilter.AllowFilter = false;
            this.colMc.Visible = true;
            this.colMc.VisibleIndex = 1;
            this.colMc.Width = 134;
            // 
            // colZy
            // 
            this.colZy.AppearanceCell.Options.UseTextOptions = true;
            this.colZy.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colZy.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colZy.AppearanceHeader.Options.UseTextOptions = true;
            this.colZy.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colZy.Caption = "专业";
            this.colZy.FieldName = "Zy";
            this.colZy.MaxWidth = 500;
            this.colZy.Name = "colZy";
            this.colZy.OptionsColumn.AllowMove = false;
            this.colZy.OptionsColumn.AllowSort = false;
            this.colZy.OptionsFilter.AllowAutoFilter = false;
            this.colZy.OptionsFilter.AllowFilter = false;
            this.colZy.Visible = true;
            this.colZy.VisibleIndex = 2;
            this.colZy.Width = 176;
            // 
            // colXz
            // 
            this.colXz.AppearanceCell.Options.UseTextOptions = true;
            this.colXz.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colXz.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.colXz.AppearanceHeader.Options.UseTextOptions = true;
            this.colXz.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colXz.Caption = "选择";
            this.colXz.ColumnEdit = this.repositoryItemCheckEdit1;
            this.colXz.FieldName = "Xz";
            this.colXz.Name = "colXz";
            this.colXz.OptionsColumn.AllowMove = false;
            this.colXz.OptionsColumn.AllowSort = false;
            this.colXz.OptionsFilter.AllowAutoFilter = false;
            this.colXz.OptionsFilter.AllowFilter = false;
            this.colXz.Visible = true;
            this.colXz.VisibleIndex = 0;
            this.colXz.Width = 93;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
            this.repositoryItemCheckEdit1.CheckedChanged += new System.EventHandler(this.repositoryItemCheckEdit1_CheckedChanged);
            // 
            // btnDetermine
            // 
            this.btnDetermine.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDetermine.Location = new System.Drawing.Point(285, 591);
            this.btnDetermine.Name = "btnDetermine";
            this.btnDetermine.Size = new System.Drawing.Size(75, 23);
            this.btnDetermine.TabIndex = 2;
            this.btnDetermine.Text = "确定";
            this.btnDetermine.UseVisualStyleBackColor = true;
            this.btnDetermine.Click += new System.EventHandler(this.btnDetermine_Click);
            // 
            // btnCancle
            // 
            this.btnCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancle.Location = new System.Drawing.Point(377, 591);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(75, 23);
            this.btnCancle.TabIndex = 3;
            this.btnCancle.Text = "取消";
            this.btnCancle.UseVisualStyleBackColor = true;
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // ChooseMeasureItemFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 626);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btnDetermine);
            this.Controls.Add(this.xtraUserControl1);
            this.Controls.Add(this.cBxMeasureType);
            this.Name = "ChooseMeasureItemFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择措施项";
            this.xtraUserControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeListMeasureItemDict)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        /// <summary>
        /// Holds the distinct trade names. Its SelectedIndexChanged event rebuilds the tree,
        /// including when InitUi sets the first selection.
        /// </summary>
        private System.Windows.Forms.ComboBox cBxMeasureType;
        private System.Windows.Forms.Panel xtraUserControl1;
        /// <summary>
        /// The tree's value callbacks are attached in InitUi. InitializeComponent sets them to
        /// null, so they exist only after the constructor finishes.
        /// </summary>
        private RaldaZa.UIControl.cxTreeList treeListMeasureItemDict;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colMc;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colZy;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colXz;
        /// <summary>
        /// The check editor used by the Xz column. Its CheckedChanged event is the only entry point
        /// to the tick-propagation logic.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private System.Windows.Forms.Button btnDetermine;
        private System.Windows.Forms.Button btnCancle;
    }
}
