/*
 * Shows a flat grid of HLItem entries and lets the user change their unit price (DJ). The caller
 * assigns HlItems, View, Workspace and UpdateAllCl, then calls Band, which loads the items and
 * attaches the grid's get and set callbacks. The get callback reads each cell from the item's
 * property named by the column. The set callback checks the edit and writes DJ in one of two ways.
 * When HlItems has entries it goes through UpdatePriceFrm.ChangeValue; otherwise it assigns the
 * value directly and queues an undo group on Workspace.Runer.
 */
using RaldaZa.BusinessUtils;
using RaldaZa.Framework.Common;
using RaldaZa.QD2013;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QdViewShare.Common;
using RaldaZa.QD2013.工程量;
using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RaldaZa.QD2013.基础单价
{
    /// <summary>
    /// Nothing in the form assigns its public properties. Every value it reads must be set by the
    /// caller before Band runs and before any cell edit.
    /// </summary>
    public class NewUpdateDjOfZcAndSbForm : Form
    {
        public NewUpdateDjOfZcAndSbForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read only when Band runs, so replacing it afterwards leaves the grid unchanged until
        /// Band is called again.
        /// </summary>
        public IEnumerable<HLItem> HlItems { get; set; }

        /// <summary>
        /// Only its Workspace and that workspace's Document are used, and only in the ChangeValue
        /// branch of the set callback.
        /// </summary>
        public BillQuantityForm View { get; set; }

        /// <summary>
        /// When true, the direct-edit branch also reprices other items in the document whose
        /// McDwGgDj hash equals the edited item's pre-edit hash.
        /// </summary>
        public bool UpdateAllCl { get; set; }

        /// <summary>
        /// This is separate from View.Workspace. Its Runer receives the undo group built in the
        /// direct-edit branch.
        /// </summary>
        public IDocumentWorkspace Workspace { get; set; }

        /// <summary>
        /// Rebuilds the grid from HlItems. Each item becomes a top-level node, tagged with that
        /// item.
        /// </summary>
        public void Band()
        {
            // BeginUnboundLoad is paired with EndUnboundLoad in the finally block. The load batch
            // therefore closes even on the early return or an exception.
            tlMaterial.BeginUnboundLoad();
            try
            {
                // The value callbacks are detached while nodes are rebuilt. This keeps get or set
                // handlers from running against half-loaded nodes, and they are reattached only
                // after loading succeeds.
                tlMaterial.OnGetNodeValue = null;
                tlMaterial.OnSetNodeValue = null;

                TreeListToolV3.ClearNodeTags(tlMaterial);
                tlMaterial.ClearNodes();

                // A null HlItems leaves the grid empty with the callbacks still detached, which
                // makes it read-only.
                if (HlItems == null)
                {
                    return;
                }

                // The lambda is called with a null parent, so AppendObject places every item at
                // the root and the tree stays one level deep.
                new Action<TreeListNode, IEnumerable<HLItem>>((t, items) =>
                {
                    foreach (var hlItem in items)
                    {
                        tlMaterial.AppendObject(t, hlItem);
                    }
                })(null, HlItems);

                tlMaterial.OnGetNodeValue = tlMaterial_OnGetNodeValue;
                tlMaterial.OnSetNodeValue = tlMaterial_OnSetNodeValue;
            }
            finally
            {
                tlMaterial.EndUnboundLoad();
            }
        }

        /// <summary>
        /// An edit is rejected, in this order, for: a missing node or column, a node not tagged
        /// with an HLItem, a locked item, a column other than DJ, a null value, or text that does
        /// not parse.
        /// </summary>
        private void tlMaterial_OnSetNodeValue(object a, SetNodeValueEventArgs b)
        {
            if (b.Node == null || b.Column == null)
            {
                return;
            }
            TreeListColumn treeListColumn = (TreeListColumn)b.Column;
            HLItem hlItem = b.Node.Tag as HLItem;
            if (hlItem == null)
            {
                return;
            }
            if (hlItem.IsLockEdit())
            {
                SysUtils.ShowCxMsg("锁定的不能修改", "提示,");
                return;
            }
            // Only the DJ column is written back. Edits to other columns are dropped silently, but
            // locked items show a message before this check.
            if (treeListColumn.FieldName != "DJ")
            {
                return;
            }
            if (b.Val == null)
            {
                return;
            }
            // double.TryParse uses the current culture. Under a culture with '.' as the decimal
            // separator, "12.5" gives 12.5, while "abc" leaves num unset and the method returns.
            double num;
            // Text that does not parse as a double is ignored, and the stored value stays
            // unchanged.
            if (!double.TryParse(b.Val.ToString(), out num))
            {
                return;
            }
            // When the dialog was given any items, the edit goes through
            // UpdatePriceFrm.ChangeValue and jj synchronisation on View.Workspace, and the memento
            // branch below is skipped. In this branch View must be non-null.
            if (this.HlItems.Any<HLItem>())
            {
                UpdatePriceFrm.ChangeValue(hlItem, num, View.Workspace, false);
                JjHelper.SynchronizeJj(hlItem, num, View.Workspace.Document);
                return;
            }

            // Path taken only when HlItems is empty. Every memento is collected before the
            // properties change, so one undo group restores all edited items together.
            GenAndSetMementoMonitor mementos = new GenAndSetMementoMonitor();
            try
            {
                // The McDwGgDj hash is read before DJ changes. Later items are compared against
                // this pre-edit key, so reading it after the assignment would stop matching the
                // items that still carry the old price.
                string srccode = (string)hlItem.GetHashCode(ClHashType.McDwGgDj);
                // The document comes from the item itself, so the material lookup and the item
                // loop both run on the document that owns the edited item.
                Document document = (Document)hlItem.GetDocument();
                mementos.Add(hlItem.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                hlItem.DJ = num;
                JjHelper.SynchronizeJj(hlItem, num, document);
                // The result is cast to GcClItem. Its BH is copied to the edited item and then to
                // each matching item in the loop.
                GcClItem material = (GcClItem)document.GetHelpers().CljgHelper.FindAndNewMaterial(hlItem, false, false);
                hlItem.BH = material.BH;
                hlItem.SetCalcState(false);
                if (UpdateAllCl)
                {
                    document.ForEachHlItems(item =>
                    {
                        // An item matches only when its hash string equals srccode exactly. If any
                        // hashed property differs from the edited item's pre-edit values, the item
                        // is skipped.
                        string code = (string)item.GetHashCode(ClHashType.McDwGgDj);
                        if (srccode == code)
                        {
                            mementos.Add(item.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                            // This assigns the raw cell value through a cast rather than the
                            // parsed num, so it relies on b.Val already being a boxed double. Any
                            // other type throws InvalidCastException.
                            item.DJ = (double)b.Val;
                            item.BH = material.BH;
                            item.SetCalcState(false);
                        }
                    }, true, true);
                }
                // An action is queued with the runner only when a memento was actually recorded.
                if (mementos.Count > 0)
                {
                    ((IRuner)Workspace.Runer).PerformAction(work => new ElementHistoryMementoGroup("单价修改", mementos), false);
                }
            }
            finally
            {
                // The monitor is disposed whether or not the update throws, which ends the memento
                // capture.
                if (mementos != null)
                {
                    mementos.Dispose();
                }
            }
        }

        /// <summary>
        /// Column FieldName values must match Element property names, because each cell's value
        /// comes from GetPropertyValue with that name.
        /// </summary>
        private void tlMaterial_OnGetNodeValue(object a, GetNodeValueEventArgs b)
        {
            if (b.Node == null || b.Node.Tag == null || b.Column == null)
            {
                return;
            }
            TreeListColumn treeListColumn = (TreeListColumn)b.Column;
            Element element = b.NodeTagAs<Element>();
            if (element == null)
            {
                return;
            }
            // The value is shown as returned. Only a boxed double zero is replaced below, so a DJ
            // of 0 appears blank while 0.5 appears as 0.5.
            b.Val = element.GetPropertyValue(treeListColumn.FieldName);
            // A double zero is shown as a blank cell instead of 0.
            if (b.Val is double && (double)b.Val == 0d)
            {
                b.Val = null;
            }
        }

        /// <summary>
        /// Edits are applied as each cell is set, so OK has nothing to commit and only closes the
        /// form.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cxCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The choice is saved per user as "True"/"False" text under UpdateAllClOfZcAndSb. This
            // handler does not set the UpdateAllCl property.
            AppSetting.ConfigRw.SetValue("UpdateAllClOfZcAndSb", cxCheckBox1.Checked.ToString(), CfgType.User);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true. base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.tlMaterial = new RaldaZa.UIControl.cxTreeList();
            this.colBJ = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colMemoInfo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colDJ = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSFR = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colSE = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colJJF = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            this.cxCheckBox1 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlMaterial)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            "",
            "®所属定额复制",
            "®无",
            "®沿用",
            "®散＋括",
            "®同",
            "®同＋散",
            "®同＋括",
            "®同＋散＋括"});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // tlMaterial
            // 
            this.tlMaterial.AllowAutoBestFitRows = false;
            this.tlMaterial.AllowCustomDrawColumnHeader = false;
            this.tlMaterial.AllowCustomDrawIndicatorImage = false;
            this.tlMaterial.AllowCustomDrawIndicatorText = true;
            this.tlMaterial.Appearance.HorzLine.BackColor = System.Drawing.Color.Silver;
            this.tlMaterial.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlMaterial.Appearance.VertLine.BackColor = System.Drawing.Color.Silver;
            this.tlMaterial.Appearance.VertLine.Options.UseBackColor = true;
            this.tlMaterial.BandPanelRowHeight = 18;
            this.tlMaterial.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.tlMaterial.ChangeEditStateOnColHeaderClick = true;
            this.tlMaterial.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colBJ,
            this.colMemoInfo,
            this.colDJ,
            this.colSFR,
            this.colSE,
            this.colJJF});
            this.tlMaterial.CustomCursorOfColumnButton = true;
            this.tlMaterial.CustomCursorOfRowIndicator = true;
            this.tlMaterial.CustomDrawTreeLine = true;
            this.tlMaterial.CustomNodeIndicator = true;
            this.tlMaterial.DataSourcePlus = null;
            this.tlMaterial.DecimalsColumns = null;
            this.tlMaterial.FixedColCaption = "FixedCol";
            this.tlMaterial.FixedNodeCellLine = true;
            this.tlMaterial.HideButtonWhenEmptyItems = false;
            this.tlMaterial.IndicatorWidth = 40;
            this.tlMaterial.KeepAutoControlColumnVisible = false;
            this.tlMaterial.LayoutName = null;
            this.tlMaterial.Location = new System.Drawing.Point(0, 36);
            this.tlMaterial.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.tlMaterial.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlMaterial.Name = "tlMaterial";
            this.tlMaterial.OnGetNodeValue = null;
            this.tlMaterial.OnSetNodeValue = null;
            this.tlMaterial.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlMaterial.OptionsBehavior.KeepSelectedOnClick = false;
            this.tlMaterial.OptionsBehavior.ResizeNodes = false;
            this.tlMaterial.OptionsBehavior.ShowEditorOnMouseUp = true;
            this.tlMaterial.OptionsBehavior.ShowToolTips = false;
            this.tlMaterial.OptionsCustomization.AllowBandMoving = false;
            this.tlMaterial.OptionsCustomization.AllowColumnMoving = false;
            this.tlMaterial.OptionsMenu.EnableColumnMenu = false;
            this.tlMaterial.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlMaterial.OptionsSelection.MultiSelect = true;
            this.tlMaterial.OptionsSelection.UseIndicatorForSelection = true;
            this.tlMaterial.OptionsView.AutoWidth = false;
            this.tlMaterial.RowHeight = 18;
            this.tlMaterial.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.Default;
            this.tlMaterial.Size = new System.Drawing.Size(728, 228);
            this.tlMaterial.TabIndex = 4;
            this.tlMaterial.TreeLevelWidth = 12;
            this.tlMaterial.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            // 
            // colBJ
            // 
            this.colBJ.AppearanceHeader.Options.UseTextOptions = true;
            this.colBJ.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colBJ.Caption = "标记";
            this.colBJ.FieldName = "BJ";
            this.colBJ.Name = "colBJ";
            this.colBJ.OptionsColumn.AllowSort = false;
            this.colBJ.Visible = true;
            this.colBJ.VisibleIndex = 0;
            this.colBJ.Width = 147;
            // 
            // colMemoInfo
            // 
            this.colMemoInfo.AppearanceCell.Options.UseTextOptions = true;
            this.colMemoInfo.AppearanceHeader.Options.UseTextOptions = true;
            this.colMemoInfo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colMemoInfo.Caption = "区域";
            this.colMemoInfo.FieldName = "MemoInfo";
            this.colMemoInfo.Name = "colMemoInfo";
            this.colMemoInfo.OptionsColumn.AllowSort = false;
            this.colMemoInfo.Visible = true;
            this.colMemoInfo.VisibleIndex = 1;
            this.colMemoInfo.Width = 194;
            // 
            // colDJ
            // 
            this.colDJ.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.colDJ.AppearanceHeader.Options.UseForeColor = true;
            this.colDJ.AppearanceHeader.Options.UseTextOptions = true;
            this.colDJ.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDJ.Caption = "DJ";
            this.colDJ.FieldName = "DJ";
            this.colDJ.Name = "colDJ";
            this.colDJ.OptionsColumn.AllowSort = false;
            this.colDJ.Visible = true;
            this.colDJ.VisibleIndex = 2;
            this.colDJ.Width = 139;
            // 
            // colSFR
            // 
            this.colSFR.AppearanceHeader.Options.UseTextOptions = true;
            this.colSFR.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSFR.Caption = "未税";
            this.colSFR.FieldName = "SFR";
            this.colSFR.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSFR.Name = "colSFR";
            this.colSFR.OptionsColumn.AllowSort = false;
            this.colSFR.Visible = true;
            this.colSFR.VisibleIndex = 3;
            this.colSFR.Width = 33;
            // 
            // colSE
            // 
            this.colSE.AppearanceCell.Options.UseTextOptions = true;
            this.colSE.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colSE.AppearanceHeader.Options.UseTextOptions = true;
            this.colSE.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colSE.Caption = "税额";
            this.colSE.FieldName = "SE";
            this.colSE.Name = "colSE";
            this.colSE.OptionsColumn.AllowSort = false;
            this.colSE.Visible = true;
            this.colSE.VisibleIndex = 5;
            this.colSE.Width = 73;
            // 
            // colJJF
            // 
            this.colJJF.AppearanceCell.Options.UseTextOptions = true;
            this.colJJF.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colJJF.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.colJJF.AppearanceHeader.Options.UseForeColor = true;
            this.colJJF.AppearanceHeader.Options.UseTextOptions = true;
            this.colJJF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colJJF.Caption = "除税";
            this.colJJF.ColumnEdit = this.repositoryItemComboBox1;
            this.colJJF.FieldName = "JJF";
            this.colJJF.Name = "colJJF";
            this.colJJF.OptionsColumn.AllowSort = false;
            this.colJJF.Visible = true;
            this.colJJF.VisibleIndex = 4;
            this.colJJF.Width = 138;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(596, 268);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(79, 25);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(296, 12);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(107, 12);
            this.lblInfo.TabIndex = 6;
            this.lblInfo.Text = "未知的编制方式";
            // 
            // cxCheckBox1
            // 
            this.cxCheckBox1.AutoSize = true;
            this.cxCheckBox1.Location = new System.Drawing.Point(16, 276);
            this.cxCheckBox1.Name = "cxCheckBox1";
            this.cxCheckBox1.Size = new System.Drawing.Size(156, 16);
            this.cxCheckBox1.TabIndex = 7;
            this.cxCheckBox1.Text = "材料有调整则同步修改工程中的材料";
            this.cxCheckBox1.UseVisualStyleBackColor = true;
            this.cxCheckBox1.CheckedChanged += new System.EventHandler(this.cxCheckBox1_CheckedChanged);
            // 
            // NewUpdateDjOfZcAndSbForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 298);
            this.Controls.Add(this.cxCheckBox1);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tlMaterial);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewUpdateDjOfZcAndSbForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "未知的编制方式";
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tlMaterial)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

        /// <summary>
        /// This is the only control declared public, so code outside the form can reach the grid
        /// directly.
        /// </summary>
        public RaldaZa.UIControl.cxTreeList tlMaterial;
        private TreeListColumn colBJ;
        private TreeListColumn colMemoInfo;
        private TreeListColumn colDJ;
        private TreeListColumn colSFR;
        private TreeListColumn colSE;
        private TreeListColumn colJJF;
        private Button btnOK;
        private Label lblInfo;
        /// <summary>
        /// Used as the JJF column's editor. Its text editor is disabled, so a value can only be
        /// picked from the fixed list, which starts with an empty entry.
        /// </summary>
        private RepositoryItemComboBox repositoryItemComboBox1;
        /// <summary>
        /// The designer does not set Checked, so the box starts unchecked. Its handler only writes
        /// the user setting.
        /// </summary>
        private CheckBox cxCheckBox1;
    }
}
