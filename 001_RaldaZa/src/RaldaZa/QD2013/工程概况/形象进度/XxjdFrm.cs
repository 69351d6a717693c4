/*
 * A tree view for editing the visual-progress entries (YgXxjd) of the period chosen by
 * AppSetting.CurPeriodNo. RefreshData rebuilds the tree with a freshly created label-only root and
 * one child per entry in Periods[CurPeriodNo].Xxjds. The tree gets and sets cell values through
 * the OnGetNodeValue and OnSetNodeValue handlers attached in Init, matching each column's
 * FieldName against four YgXxjd properties. The context-menu handlers add or remove an entry in
 * the model and then rebuild the whole tree. Init must run before RefreshData or either menu
 * handler, because all of them read Workspace.Document.YG.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;
using RaldaZa.QD2013.Model.验工.目录;
using RaldaZa.QD2013.QDCommon;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace RaldaZa.QD2013.工程概况.形象进度
{
    /// <summary>
    /// Edits the visual-progress entries of the current billing period through a tree whose single
    /// root groups those entries.
    /// </summary>
    public class XxjdFrm : BaseDocumentExpansionView
    {
        /// <summary>
        /// Only the designer layout is built here, and both value handlers stay null. Workspace is
        /// unset until Init is called.
        /// </summary>
        public XxjdFrm()
        {
            InitializeComponent();
        }

        #region 对数据的处理
        /// <summary>
        /// This rebuilds the whole tree from the document. Focus and any expand state are lost, and
        /// ExpandAll reopens every node.
        /// </summary>
        public override void RefreshData()
        {
            //首先清空数据
            tlXxjd.Nodes.Clear();

            //内部添加
            YgXxjd xxjd = new YgXxjd();
            // The label is one-based while Periods is indexed from zero, so a CurPeriodNo of 0
            // shows "内部添加1期".
            xxjd.XMMC = "内部添加" + ( AppSetting.CurPeriodNo + 1 ) + "期";

            //准备数据源
            TreeListNode node = tlXxjd.AppendObject(null, xxjd);

            // Count must exceed CurPeriodNo before Periods[CurPeriodNo] is read. When the current
            // period does not exist yet, only the root node is shown.
            if (((MlYgInfo)Workspace.Document.YG).Periods.Count >= AppSetting.CurPeriodNo + 1)
            {
                // Each entry becomes a child of the synthetic root, so entries are always at level
                // one and are leaves unless AppendObject adds more.
                foreach (YgXxjd item in ((MlYgInfo)Workspace.Document.YG).Periods[AppSetting.CurPeriodNo].Xxjds)
                {
                    tlXxjd.AppendObject((node), item);
                }
            }
            tlXxjd.ExpandAll();
        }

        #endregion 数据加载相关

        
        #region 初始化

        public override void BandActions()
        {
        }

        /// <summary>
        /// Workspace is stored first because RefreshData and the menu handlers reach the document
        /// through it.
        /// </summary>
        public override void Init(IDocumentWorkspace workspace)
        {
            //初始化
            Workspace = workspace;            

            // The designer code sets both handlers to null. Subscribing must therefore happen
            // here, after InitializeComponent, and only once per instance, or each edit is applied
            // twice.
            tlXxjd.OnSetNodeValue += new EventHandler<SetNodeValueEventArgs>(SetNodeValue);

            //把树上的数据插入进来
            tlXxjd.OnGetNodeValue += new EventHandler<GetNodeValueEventArgs>(GetNodeValue);
         

        }

        //数据加载
        void GetNodeValue(object sender, GetNodeValueEventArgs e)
        {
            if (e.Node == null) return;
            if (e.Node.Tag == null) return;

            object column = e.Column;
            // The column arrives as object and is cast to TreeListColumn to read the FieldName
            // that drives every branch below.
            string fieldname = column != null ? ((DevExpress.XtraTreeList.Columns.TreeListColumn)column).FieldName : null;
            // Columns without a FieldName have no backing property and show nothing.
            if (string.IsNullOrEmpty(fieldname)) return;

            // DataAs may yield null for data that is not a YgXxjd. In that case every branch is
            // skipped and e.Val is left untouched.
            YgXxjd xxjd = e.Node.DataAs<YgXxjd>();
            
            //如果是第一列...对象+内部添加
            if (fieldname == "XMMC" && xxjd != null)
            {
                e.Val = xxjd.XMMC;
                return;
            }

            //工程进度描述
            if (fieldname == "XXJDMS" && xxjd != null)
            {
                e.Val = xxjd.XXJDMS;
                return;
            }

            //记录情况
            if (fieldname == "JLQR" && xxjd != null)
            {
                e.Val = xxjd.JLQR;
                return;
            }

            // These four field names must match the FieldName values set on the columns in
            // InitializeComponent. A column whose FieldName matches none of them stays blank.
            if (fieldname == "JSDWQR" && xxjd!=null)
            {
                e.Val = xxjd.JSDWQR;
                return;
            }
        }

        //数据保存
        void SetNodeValue(object sender, SetNodeValueEventArgs e)
        {
            if (e.Node == null) return;
            // Only nodes bound to a YgXxjd are written back. Other tags are ignored.
            if (!(e.Node.Tag is YgXxjd)) return;
            // Unlike GetNodeValue, the column is cast without a null check here, so the tree is
            // expected to always supply one on a write.
            string fieldname = ((DevExpress.XtraTreeList.Columns.TreeListColumn)e.Column).FieldName;
            if (string.IsNullOrEmpty(fieldname)) return;

            //分类...则不是对象
            if (e.Node.HasChildren) return;

            // Each branch below stores the edited value as its ToString text, so all four
            // properties are held as strings.
            YgXxjd xxjd = e.Node.DataAs<YgXxjd>();

            //如果是第一列...对象+内部添加
            if (fieldname == "XMMC" && xxjd != null)
            {
                xxjd.XMMC = e.Val.ToString();
                return;
            }

            //工程进度描述
            if (fieldname == "XXJDMS" && xxjd != null)
            {
                xxjd.XXJDMS = e.Val.ToString();
                return;
            }

            //记录情况
            if (fieldname == "JLQR" && xxjd != null)
            {
                xxjd.JLQR = e.Val.ToString();
                return;
            }

            if (fieldname == "JSDWQR" && xxjd != null)
            {
                xxjd.JSDWQR = e.Val.ToString();
                return;
            }
        }
        #endregion 初始化
        #region 对单元格的增加或者减少等处理
        /// <summary>
        /// This needs no column work, because adding a period column just reloads the current
        /// period's entries.
        /// </summary>
        public override void AddYgColunm(bool visiable = false)
        {
            this.RefreshData();
        }
        /// <summary>
        /// Switching the shown period only changes which Periods entry RefreshData reads.
        /// </summary>
        public override void ShowCurrentYgColunm()
        {
            this.RefreshData();
        }
        #endregion

        //增加检查
        private void miAddTask_Click(object sender, EventArgs e)
        {
            MlYgInfo manager = Workspace.Document.YG as MlYgInfo;
            // The same bound as in RefreshData. For example, with CurPeriodNo 2 and only two
            // periods (indices 0 and 1), the method returns without adding anything.
            if (manager.Periods.Count < AppSetting.CurPeriodNo + 1) return;
            ((MlYgPeriod)manager.Periods[AppSetting.CurPeriodNo]).Xxjds.Add();
            // The new entry only becomes visible after the tree is rebuilt, because nodes are not
            // added one by one.
            RefreshData();
        }
        //删除检查项目
        private void miDeleteTask_Click(object sender, EventArgs e)
        {
            //找到当前的数据
            YgXxjd currentTask = null;
            // The focused node decides what is removed. With MultiSelect on, any other selected
            // rows are ignored.
            if (tlXxjd.FocusedNode != null)
                currentTask = tlXxjd.FocusedNode.DataAs<YgXxjd>();
            if (currentTask != null)
            {
                // Nothing is removed when no node is focused or its data is not a YgXxjd.
                currentTask.RemoveThis();
            }
            // The tree is rebuilt even when nothing was removed, so the view always matches the
            // period list.
            RefreshData();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the four columns in the order XMMC, XXJDMS, JLQR, JSDWQR and attaches the context
        /// menu whose two items call miAddTask_Click and miDeleteTask_Click. Renaming a FieldName
        /// here breaks the matching string comparisons in the value handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.tlXxjd = new RaldaZa.UIControl.cxTreeList();
            this.colXMMC = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colXXJDMS = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colJLQR = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colJSDWQR = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip();
            this.miAddTask = new System.Windows.Forms.ToolStripMenuItem();
            this.miDeleteTask = new System.Windows.Forms.ToolStripMenuItem();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.repositoryItemPopupContainerEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.repositoryItemComboBox3 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.tlXxjd)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // tlXxjd
            // 
            this.tlXxjd.AllowAutoBestFitRows = false;
            this.tlXxjd.AllowCustomDrawColumnHeader = false;
            this.tlXxjd.AllowCustomDrawIndicatorImage = false;
            this.tlXxjd.AllowCustomDrawIndicatorText = true;
            this.tlXxjd.Appearance.BandPanel.BackColor = System.Drawing.Color.Gainsboro;
            this.tlXxjd.Appearance.BandPanel.Options.UseBackColor = true;
            this.tlXxjd.Appearance.EvenRow.BackColor = System.Drawing.Color.Linen;
            this.tlXxjd.Appearance.EvenRow.Options.UseBackColor = true;
            this.tlXxjd.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.tlXxjd.Appearance.FocusedRow.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tlXxjd.Appearance.FocusedRow.Options.UseBackColor = true;
            this.tlXxjd.Appearance.FocusedRow.Options.UseForeColor = true;
            this.tlXxjd.Appearance.HeaderPanelBackground.BackColor = System.Drawing.Color.Gainsboro;
            this.tlXxjd.Appearance.HeaderPanelBackground.Options.UseBackColor = true;
            this.tlXxjd.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.tlXxjd.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.tlXxjd.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.tlXxjd.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.tlXxjd.Appearance.HorzLine.BackColor = System.Drawing.Color.Silver;
            this.tlXxjd.Appearance.HorzLine.Options.UseBackColor = true;
            this.tlXxjd.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(217, 233, 252);
            this.tlXxjd.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.tlXxjd.Appearance.SelectedRow.Options.UseBackColor = true;
            this.tlXxjd.Appearance.SelectedRow.Options.UseForeColor = true;
            this.tlXxjd.Appearance.VertLine.BackColor = System.Drawing.Color.Silver;
            this.tlXxjd.Appearance.VertLine.Options.UseBackColor = true;
            this.tlXxjd.BandPanelRowHeight = 18;
            this.tlXxjd.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.tlXxjd.CellState = RaldaZa.UIControl.TreeCellState.tcsBrowse;
            this.tlXxjd.ChangeEditStateOnColHeaderClick = true;
            this.tlXxjd.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colXMMC,
            this.colXXJDMS,
            this.colJLQR,
            this.colJSDWQR});
            this.tlXxjd.ContextMenuStrip = this.contextMenuStrip1;
            this.tlXxjd.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlXxjd.CustomColorDictionary = null;
            this.tlXxjd.CustomCursorOfColumnButton = true;
            this.tlXxjd.CustomCursorOfRowIndicator = true;
            this.tlXxjd.CustomDrawTreeLine = true;
            this.tlXxjd.CustomNodeIndicator = true;
            this.tlXxjd.DataSourcePlus = null;
            this.tlXxjd.DecimalsColumns = "";
            this.tlXxjd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlXxjd.FixedColCaption = "";
            this.tlXxjd.FixedNodeCellLine = true;
            this.tlXxjd.HideButtonWhenEmptyItems = false;
            this.tlXxjd.IndicatorWidth = 35;
            this.tlXxjd.KeepAutoControlColumnVisible = false;
            this.tlXxjd.LayoutName = "";
            this.tlXxjd.Location = new System.Drawing.Point(0, 0);
            this.tlXxjd.LookAndFeel.SkinName = "";
            this.tlXxjd.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tlXxjd.Name = "tlXxjd";
            this.tlXxjd.OnCustomDoubleClick = null;
            this.tlXxjd.OnGetNodeValue = null;
            this.tlXxjd.OnSetNodeValue = null;
            this.tlXxjd.OptionsBehavior.AllowExpandOnDblClick = false;
            this.tlXxjd.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.MouseUp;
            this.tlXxjd.OptionsCustomization.AllowBandMoving = false;
            this.tlXxjd.OptionsCustomization.AllowColumnMoving = false;
            this.tlXxjd.OptionsMenu.EnableColumnMenu = false;
            this.tlXxjd.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlXxjd.OptionsSelection.KeepSelectedOnClick = false;
            this.tlXxjd.OptionsSelection.MultiSelect = true;
            this.tlXxjd.OptionsSelection.UseIndicatorForSelection = true;
            this.tlXxjd.OptionsView.AutoWidth = false;
            this.tlXxjd.OptionsView.ShowFirstLines = false;
            this.tlXxjd.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1,
            this.repositoryItemComboBox1,
            this.repositoryItemComboBox2,
            this.repositoryItemPopupContainerEdit1,
            this.repositoryItemComboBox3});
            this.tlXxjd.RowHeight = 21;
            this.tlXxjd.Size = new System.Drawing.Size(800, 450);
            this.tlXxjd.TabIndex = 1;
            this.tlXxjd.TreeLevelWidth = 12;
            this.tlXxjd.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.Percent50;
            // 
            // colXMMC
            // 
            this.colXMMC.AppearanceCell.Options.UseTextOptions = true;
            this.colXMMC.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colXMMC.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colXMMC.AppearanceHeader.Options.UseTextOptions = true;
            this.colXMMC.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colXMMC.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colXMMC.Caption = "";
            this.colXMMC.FieldName = "XMMC";
            this.colXMMC.Name = "colXMMC";
            this.colXMMC.Visible = true;
            this.colXMMC.VisibleIndex = 0;
            this.colXMMC.Width = 130;
            // 
            // colXXJDMS
            // 
            this.colXXJDMS.AppearanceCell.Options.UseTextOptions = true;
            this.colXXJDMS.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colXXJDMS.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colXXJDMS.AppearanceHeader.Options.UseTextOptions = true;
            this.colXXJDMS.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colXXJDMS.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colXXJDMS.Caption = "";
            this.colXXJDMS.FieldName = "XXJDMS";
            this.colXXJDMS.Name = "colXXJDMS";
            this.colXXJDMS.Visible = true;
            this.colXXJDMS.VisibleIndex = 1;
            this.colXXJDMS.Width = 156;
            // 
            // colJLQR
            // 
            this.colJLQR.AppearanceCell.Options.UseTextOptions = true;
            this.colJLQR.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colJLQR.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colJLQR.AppearanceHeader.Options.UseTextOptions = true;
            this.colJLQR.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colJLQR.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colJLQR.Caption = "";
            this.colJLQR.FieldName = "JLQR";
            this.colJLQR.Name = "colJLQR";
            this.colJLQR.Visible = true;
            this.colJLQR.VisibleIndex = 2;
            this.colJLQR.Width = 155;
            // 
            // colJSDWQR
            // 
            this.colJSDWQR.AppearanceCell.Options.UseTextOptions = true;
            this.colJSDWQR.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colJSDWQR.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colJSDWQR.AppearanceHeader.Options.UseTextOptions = true;
            this.colJSDWQR.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colJSDWQR.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colJSDWQR.Caption = "";
            this.colJSDWQR.FieldName = "JSDWQR";
            this.colJSDWQR.Name = "colJSDWQR";
            this.colJSDWQR.Visible = true;
            this.colJSDWQR.VisibleIndex = 3;
            this.colJSDWQR.Width = 220;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddTask,
            this.miDeleteTask});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 48);
            // 
            // miAddTask
            // 
            this.miAddTask.Name = "miAddTask";
            this.miAddTask.Size = new System.Drawing.Size(100, 22);
            this.miAddTask.Text = "";
            this.miAddTask.Click += new System.EventHandler(this.miAddTask_Click);
            // 
            // miDeleteTask
            // 
            this.miDeleteTask.Name = "miDeleteTask";
            this.miDeleteTask.Size = new System.Drawing.Size(100, 22);
            this.miDeleteTask.Text = "";
            this.miDeleteTask.Click += new System.EventHandler(this.miDeleteTask_Click);
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            "",
            "",
            "",
            "",
            "",
            ""});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // 
            // repositoryItemPopupContainerEdit1
            // 
            this.repositoryItemPopupContainerEdit1.AutoHeight = false;
            this.repositoryItemPopupContainerEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerEdit1.Name = "repositoryItemPopupContainerEdit1";
            this.repositoryItemPopupContainerEdit1.ShowPopupCloseButton = false;
            this.repositoryItemPopupContainerEdit1.ShowPopupShadow = false;
            this.repositoryItemPopupContainerEdit1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            // 
            // repositoryItemComboBox3
            // 
            this.repositoryItemComboBox3.AllowMouseWheel = false;
            this.repositoryItemComboBox3.AutoComplete = false;
            this.repositoryItemComboBox3.AutoHeight = false;
            this.repositoryItemComboBox3.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Minus)});
            this.repositoryItemComboBox3.Name = "repositoryItemComboBox3";
            // 
            // XxjdFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.tlXxjd);
            this.Name = "XxjdFrm";
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.tlXxjd)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox3)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Public, so code outside the view can reach the tree directly. RefreshData clears all of
        /// its nodes on every call.
        /// </summary>
        public RaldaZa.UIControl.cxTreeList tlXxjd;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colXMMC;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colXXJDMS;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colJLQR;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colJSDWQR;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem miAddTask;
        private System.Windows.Forms.ToolStripMenuItem miDeleteTask;
    }
}
