/*
 * Builds and shows a cost analysis tree for a document workspace. Init renames the tree list for
 * designed or custom layouts, starts a batch update and, when cost levels are visible, creates a
 * tab control for level views. RefreshData then recalculates the project if it is not marked
 * calculated, flattens the document's catalogs into view rows, binds them to the tree and ends the
 * batch update. Init is meant to run before RefreshData, because RefreshData closes the update
 * that Init opened and CreateViewRows reads the workspace that Init stores.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraTab;
using 费用编辑.Forms;

namespace RaldaZa.QD2013.费用编辑.Forms.造价分析
{
    public partial class CostAnalysisFrm : BaseFeeForm
    {
        IDocumentWorkspace _workspace;

        /// <summary>
        /// Any nonzero value stops a tab change from refreshing the active level view.
        /// </summary>
        int CostViewRefreshingMark = 0;

        /// <summary>
        /// Keeps AllowLayoutDesign from being switched on again when Init runs more than once.
        /// </summary>
        private bool _layoutDesignEnabled;

        private System.ComponentModel.IContainer components;
        private Panel panelTree;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private RepositoryItemButtonEdit repositoryItemButtonEdit2;
        public RaldaZa.UIControl.cxTreeList tlCostAnalysis;
        private Panel panelLevel;
        private RaldaZa.UIControl.cxSplitter cxSplitter1;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;

        public override string GetFyTableType()
        {
            return RaldaZa.QD2013.BLL.KeyValue.FyTableType.CostAnalysisTable.ToString();
        }

        #region BaseControl 成员
        public override void Init(IDocumentWorkspace Workspace)
        {
            base.Init(Workspace);
            // Designed layouts take precedence: the name gets "_LayoutA" appended, and only
            // otherwise does a custom layout get "_LayoutB".
            if (IsDesigned)
            {
                tlCostAnalysis.Name = tlCostAnalysis.Name + "_LayoutA";
            }
            else if (IsCustomLayout)
            {
                tlCostAnalysis.Name = tlCostAnalysis.Name + "_LayoutB";
            }
            // This update is closed in RefreshData's finally block, so the tree stays in update
            // mode until RefreshData runs.
            tlCostAnalysis.BeginUpdate();

            if (IsCostLevelVisible)
            {
                InitCostView();
            }

            // Stored after base.Init. CreateViewRows reads it to decide whether to add the summary
            // rows.
            _workspace = Workspace;

            if (IsDesigned && !_layoutDesignEnabled)
            {
                this.AllowLayoutDesign = true;
                _layoutDesignEnabled = true;
            }
        }


        public override void ShowGridLayoutDesigner()
        {
            if (tlCostAnalysis != null)
            {
                // The designer opens only for designed layouts. For any other layout the call does
                // nothing.
                if (IsDesigned)
                {
                    CxTreeListUtils.RunLayoutDesigner(tlCostAnalysis, "", false);
                }
            }
        }
        #endregion

        #region InitCostView
        XtraTabControl tabLevelControl;
        /// <summary>
        /// Creates the level tab control, fills panelLevel with it and hooks page changes. The
        /// control is created without any pages.
        /// </summary>
        private void InitCostView()
        {
            #region 初始化级别
            Color backColor = default(Color);
            backColor = Color.FromArgb(226, 234, 249);
            tabLevelControl = new XtraTabControl();
            tabLevelControl.Parent = this.panelLevel;
            tabLevelControl.Dock = DockStyle.Fill;
            tabLevelControl.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            tabLevelControl.BackColor = backColor;
            tabLevelControl.AppearancePage.Header.Font = new Font(tabLevelControl.AppearancePage.Header.Font, FontStyle.Bold);
            tabLevelControl.SelectedPageChanged += tabLevel_SelectedPageChanged;
            #endregion

            tabLevelControl.LookAndFeel.SetSkinStyle(QDCommonClass.CurrentSkinName);
        }

        private void tabLevel_SelectedPageChanged(object sender, EventArgs e)
        {
            if (CostViewRefreshingMark == 0)
                RefreshActiveExpansionView();
        }
        #endregion

        #region tabLevel
        #region 视图切换
        /// <summary>
        /// isOnlyRepaint is passed unchanged to the view. When no page or view is active, nothing
        /// happens.
        /// </summary>
        public void RefreshActiveExpansionView(bool isOnlyRepaint = false)
        {
            var currentView = ActiveExpansionView;

            if (currentView != null)
            {
                currentView.RefreshView(isOnlyRepaint);
            }
        }

        public IBaseExpansionView ActiveExpansionView
        {
            get
            {
                // The view is taken to be the first child control of the selected page. Any other
                // control type yields null.
                var currentPage = (XtraTabPage)tabLevelControl.SelectedTabPage;
                if (currentPage == null) return null;

                if (currentPage.Controls[0] is IBaseExpansionView)
                {
                    return (IBaseExpansionView)currentPage.Controls[0];
                }

                return null;
            }
        }

        public override RaldaZa.UIControl.cxTreeList OperatingTreeList => this.tlCostAnalysis;
        #endregion

        public override void RefreshData()
        {
            try
            {
                if (!this.Workspace.Document.Calced)
                {
                    this.Workspace.Calcer.CalcProject(false);
                }

                if (!this.Workspace.Document.Calced)
                {
                    this.Workspace.Calcer.CalcProject(false);
                }

                // The document itself is passed in as the root catalog whose children become rows.
                var _catalogs = CreateViewRows(this.Workspace.Document);
                //重新计算造价分析 
                if (_catalogs != null)
                {
                    Zjfxbandhelper.BandZjfx(this.tlCostAnalysis, _catalogs);
                }

                if (this.Workspace != null && this.Workspace.Document != null)
                {
                    //更新只读
                    this.ReadOnly = this.Workspace.Document.IsReadOnly;
                }

                if (IsCostLevelVisible)
                {
                    RefreshActiveExpansionView(false);
                }
            }
            finally
            {
                // Pairs with the BeginUpdate in Init, so the tree leaves update mode even if
                // calculation or binding throws.
                this.tlCostAnalysis.EndUpdate();
            }
        }

        #region 获取视图数据源
        /// <summary>
        /// Produces one row per Dwgc and one row per Dxgc, with an empty child list that is then
        /// passed to sfFsAcxnA6c. After these come the optional summary rows, a row marked only by
        /// Type "ht", and the overall total.
        /// </summary>
        private IEnumerable<CostAnalysisViewModel> CreateViewRows(GcCatalog catalog)
        {

            List<CostAnalysisViewModel> costModels = new List<CostAnalysisViewModel>();
            CostAnalysisViewModel sumDwgc = new CostAnalysisViewModel();
            CostAnalysisViewModel sumZj = new CostAnalysisViewModel();
            CostAnalysisViewModel sumYg = new CostAnalysisViewModel();
            // Ends as the number of non-YgGdFz Dxgc catalogs minus one, so sumZj is later inserted
            // at that count. For example, if the first two rows are both such Dxgc, endzj is 1 and
            // sumZj lands at index 2, right after them.
            int endzj = -1;
            foreach (GcCatalog global in catalog.GetCatalogs())
            {
                if ((object)global is Dwgc)
                {
                    var costAnalysisE = new CostAnalysisViewModel();
                    // Gives the catalog's 1-based position as text, so list index 0 becomes "1".
                    var catalogIndex = (global.IndexInList() + 1).ToString();
                    XwGlobalData(costAnalysisE, global, catalogIndex);
                    costModels.Add(costAnalysisE);
                    Sum(sumDwgc, costAnalysisE);
                }
                else if ((object)global is Dxgc)
                {
                    var parent = new CostAnalysisViewModel();
                    var catalogIndex = (global.IndexInList() + 1).ToString();
                    XwGlobalData(parent, global, catalogIndex);
                    parent.ZjfxViewModelItems = new List<CostAnalysisViewModel>();
                    sfFsAcxnA6c(global, parent, catalogIndex);
                    if (!((object)global as Dxgc).YgGdFz)
                    {
                        endzj += 1;
                    }
                    costModels.Add(parent);
                    // Every Dxgc adds to the overall total, while the YgGdFz flag decides whether
                    // it also adds to sumZj or to sumYg.
                    Sum(sumDwgc, parent);
                    if (!((object)global as Dxgc).YgGdFz)
                    {
                        Sum(sumZj, parent);
                        // A name is set only on the summary that actually received a row, so an
                        // unused summary keeps its default name.
                        sumZj.Mc = "增加费";
                    }
                    else if (((object)global as Dxgc).YgGdFz)
                    {
                        Sum(sumYg, parent);
                        sumYg.Mc = "折扣优惠";
                    }
                }
            }

            // With no rows, an empty list is returned, with no summary or "ht" rows.
            if (costModels.Count > 0)
            {
                if (AppSetting.IsYanGongDoc())
                {
                    // The two summary rows are added only when the active catalog is a Document. A
                    // null _workspace also skips them.
                    var activeCatalog = _workspace?.ActiveCatalog as Document;
                    if (activeCatalog != null)
                    {
                        costModels.Insert(endzj + 1, sumZj);
                        costModels.Add(sumYg);
                    }
                }
                // This row goes just before the overall total, which is always the last row.
                costModels.Add(new CostAnalysisViewModel() { Type = "ht" });
                costModels.Add(sumDwgc);
            }

            return costModels;
        }
        #endregion
        #endregion
    }
}
