/*
 * A WinForms view that shows the fee items of one fee table in a banded DevExpress tree list and
 * marks each row's indicator with a number, a colour and a review-type suffix. The constructor
 * builds the controls, wires the indicator callbacks and hides bands that depend on the system
 * type. Init switches the grid to edit mode. RefreshData binds FyTable.FyItems through a lazily
 * created ZcbfwfBandHelper and then picks one of three band layouts from the user settings and the
 * system type. RefreshView either repaints or rebinds. The popup editor's button opens the lazily
 * created SysVarsPopForm through ShowSysPopup.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.BaseForm;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.QD2013.QdViewShare.Common;
using RaldaZa.UIControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using 总承包服务费.Actions;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDCommon.Configs;



namespace 总承包服务费
{
    public partial class 总承包服务费窗体 : BaseQtFyExpansionView, IBaseZcbfwfFormExpansion, ISysVarPopup
    {
        /// <summary>
        /// Read only by Init, which copies it into CurFyLevel. The local of the same name in the
        /// indicator-string method hides this field there.
        /// </summary>
        int startIndex = 9;

        /// <summary>
        /// Set to 0 in the constructor and passed as the root id on every RefreshData bind; nothing
        /// in this file changes it afterwards.
        /// </summary>
        private long bandRootId;

        /// <summary>
        /// Created by InitPopupContainerControl at 400 by 500, attached to riPopupContainerEdit and
        /// handed out by GetPopControl.
        /// </summary>
        public PopupContainerControl PopControl;

        /// <summary>
        /// Backing field for MyPop1, created on first read with this view as its argument and
        /// reused after that.
        /// </summary>
        private SysVarsPopForm sysVarsPopForm;

        private IContainer components;
        private Panel panel1;
        private Panel panel2;
        public cxTreeList tlZcbfwfDetail;
        private RepositoryItemPopupContainerEdit riPopupContainerEdit;
        private ToolStrip toolStrip;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButton4;
        private ToolStripButton toolStripButton5;
        private TreeListColumn treeListColumn1;
        private TreeListColumn treeListColumn2;
        private TreeListColumn treeListColumn3;
        private TreeListColumn treeListColumn4;
        private TreeListColumn treeListColumn5;
        private TreeListColumn treeListColumn6;
        private TreeListColumn treeListColumn7;
        private TreeListColumn treeListColumn8;
        private TreeListColumn treeListColumn9;
        private TreeListColumn treeListColumn10;
        private TreeListColumn treeListColumn11;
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
        private RepositoryItemComboBox repositoryItemComboBox1;
        private TreeListColumn treeListColumn12;
        private TreeListBand treeListBand1;
        private TreeListBand treeListBand2;
        private TreeListBand treeListBand3;
        private TreeListBand treeListBand4;
        private TreeListBand treeListBand5;
        private TreeListBand treeListBand6;
        private TreeListBand treeListBand7;
        private TreeListBand treeListBand8;
        private TreeListBand treeListBand9;
        private TreeListBand treeListBand10;
        private TreeListBand treeListBand11;
        private TreeListBand treeListBand12;
        private TreeListBand treeListBand13;
        private TreeListBand treeListBand14;
        private TreeListColumn treeListColumn13;
        private TreeListBand treeListBand15;
        private TreeListColumn treeListColumn14;
        private TreeListBand treeListBand16;

        /// <summary>
        /// InitializeComponent must run first, because InitPopupContainerControl and the visibility
        /// changes below use the designer-created controls.
        /// </summary>
        public 总承包服务费窗体()
        {
            InitializeComponent();
            InitPopupContainerControl();

            bandRootId = 0L;

            // Exactly one of the two alternatives stays visible: for any other system type, band
            // 16 and column 11 are hidden; for "lanlatix", column 8 is hidden instead.
            if (ApplicationModel.GetCurrentSysType() != "lanlatix")
            {
                treeListBand16.Visible = false;
                treeListColumn11.Visible = false;
            }
            else
            {
                treeListColumn8.Visible = false;
            }

            tlZcbfwfDetail.OnGetIndicatorDrawedString = tlZcbfwfDetail_OnMatchedConditionDrawString;
            tlZcbfwfDetail.OnGetIndicatorDrawedColor = OnGetIndicatorDrawedColor;
            // Runs last, once the visibility changes and both indicator callbacks are in place.
            tlZcbfwfDetail.ForceInitialize();
        }

        /// <summary>
        /// Stays white for a null node, for a record that is not a FyItem, and for any type other
        /// than Add, Delete or Change.
        /// </summary>
        Color OnGetIndicatorDrawedColor(TreeListNode node)
        {
            Color curColor = Color.White;
            
            if (node != null)
            {
                FyItem curItem = tlZcbfwfDetail.GetDataRecordByNode(node) as FyItem;
                if (curItem != null)
                {
                    ShType shType = curItem.Type;
                    switch (shType)
                    {
                        case ShType.Add:
                            curColor = ColorConfig.Getcolor(ColorConfig.Colors.jsxmJichufeiBianj);
                            break;
                        case ShType.Delete:
                            curColor = ColorConfig.Getcolor(ColorConfig.Colors.ks);
                            break;
                        case ShType.Change:
                            curColor = ColorConfig.Getcolor(ColorConfig.Colors.sqrBianj);
                            break;
                        default:
                            break;
                    }
                }
            }
            return curColor;
        }

        /// <summary>
        /// Returns an empty string for a null node or for a record that is not a FyItem.
        /// </summary>
        private string tlZcbfwfDetail_OnMatchedConditionDrawString(TreeListNode n)
        {
            string ret = "";
            FyItem curItem = null;

            if (n == null)
            {
                return ret;
            }

            curItem = tlZcbfwfDetail.GetDataRecordByNode(n) as FyItem;
            if (curItem == null)
            {
                return ret;
            }

            // The branch is chosen by the tree node's parent, but the prefix comes from the item's
            // own Parent. Both indexes are shifted to start at 1 and joined with no separator, so
            // parent Index 1 and item Index 2 give "23".
            if (n.ParentNode != null)
            {
                int parentIndex = curItem.Parent.Index + 1;
                ret = string.Format("{0}{1}", parentIndex, curItem.Index + 1);
            }
            else
            {
                // A top-level item with Index 0 gives "1".
                int startIndex = curItem.Index + 1;
                ret = startIndex.ToString();
            }

            // Appends a marker for the review type, so a top-level Delete item with Index 0 gives
            // "1{#{申批:D}#}". Other types get no suffix.
            ShType shType = curItem.Type;
            switch (shType)
            {
                case ShType.Add:
                    ret += "{#{申批:A}#}";
                    break;
                case ShType.Delete:
                    ret += "{#{申批:D}#}";
                    break;
                case ShType.Change:
                    ret += "{#{申批:C}#}";
                    break;
                default:
                    break;
            }

            return ret;
        }


        private void InitPopupContainerControl()
        {
            PopControl = new PopupContainerControl();
            PopControl.Width = 400;
            PopControl.Height = 500;
            this.riPopupContainerEdit.PopupControl = this.PopControl;
            // Any button press on the popup editor opens the system-variable popup instead of only
            // dropping down the container.
            this.riPopupContainerEdit.ButtonClick += new ButtonPressedEventHandler(PopControlContainer_DoWithSelectCjeItemsConditions);
        }


        #region 实现IZcbfwfFormExpansion借口

        /// <summary>
        /// 总承包明细列表
        /// </summary>
        public cxTreeList OperatingTreeList
        {
            get { return tlZcbfwfDetail; }
        }

        ZcbfwfBandHelper bandHelper = null;

        public ZcbfwfBandHelper BandHelper
        {
            // Created on first access with this view and reused afterwards, so every bind and
            // caption refresh goes through the same helper.
            get { return bandHelper ?? (bandHelper = new ZcbfwfBandHelper(this)); }
        }


        /// <summary>
        /// 初始窗体资源
        /// </summary>
        /// <param name="xmWorkspace"></param>
        public override void Init(IDocumentWorkspace xmWorkspace)
        {
            // The base initialization runs before the grid is put into edit mode and the fee level
            // is set.
            base.Init(xmWorkspace);
            tlZcbfwfDetail.EditModeAction();
            this.CurFyLevel = startIndex;
            // The review-type column is shown only when AppSetting.IsShenHeDoc() returns true, and
            // is hidden otherwise.
            if (!AppSetting.IsShenHeDoc())
            {
                tlZcbfwfDetail.ShenPiTypeColumn.Visible = false;
            }
            else
            {
                tlZcbfwfDetail.ShenPiTypeColumn.Visible = true;
            }

        }

        /// <summary>
        /// 设置字体大小，这个设置包括所有内容
        /// </summary>
        /// <param name="size"></param>
        public override void SetFontSize(int size)
        {

            // Builds a new font on each call for the row text; the column headers are resized
            // separately through FontSizeSetting.
            tlZcbfwfDetail.Appearance.Row.Font = new Font("宋体", size);

            FontSizeSetting.SetColumnHeaderFont(tlZcbfwfDetail, size);
        }


        /// <summary>
        /// 初始化带标
        /// </summary>
        public override void BandActions()
        {
            // Binds the actions to every item on the toolbar.
            this.BandControls(toolStrip.Items);
        }

        public override void RefreshData()
        {          
            // The data is rebound under bandRootId before the captions are refreshed, so the
            // captions reflect the newly bound items.
            BandHelper.Band(OperatingTreeList, this.FyTable.FyItems, bandRootId, null, true);
            BandHelper.RefreshBandCaption(OperatingTreeList);

            // This check comes before the system-type check, so when the special setting is on and
            // its display flag is off, the summary layout wins even on a GCZCB system.
            if (SystemSetting.UserSetting.QdSpecialSetting.SfhjSpecialDispose
                && !SystemSetting.UserSetting.QdSpecialSetting.SfhjSpecialDisposeShow)
            {
                treeListBand10.Caption = "明细汇总";
                treeListBand5.Visible = true;
                treeListBand14.Visible = false;
                treeListBand15.Visible = false;
                return;
            }

            if (ApplicationModel.IsGczcbSystem())
            {
                // This layout also hides the toolbar. No branch in this method sets the toolbar
                // visible again.
                treeListBand5.Visible = false;
                treeListBand10.Caption = "工程总承包服务费计算";
                treeListBand14.Visible = true;
                treeListBand15.Visible = true;
                toolStrip.Visible = false;
                return;
            }

            treeListBand10.Caption = "明细";
            treeListBand5.Visible = false;
            treeListBand14.Visible = false;
            treeListBand15.Visible = false;
        }


        public PopupContainerControl GetPopControl()
        {
            return this.PopControl;
        }


        public void FocuseThisNode(TreeListNode node)
        {
            // Does nothing if the tree list is null; a null node is passed through as it stands.
            if (OperatingTreeList != null)
            {
                OperatingTreeList.FocusedNode = node;
            }
        }

        public FyTable FyTable
        {
            get
            {
                // Returns null until a workspace with an active catalog exists. Otherwise the
                // table is looked up again from the active catalog on each read.
                if (this.Workspace == null ||
                    this.Workspace.ActiveCatalog == null)
                {
                    return null;
                }
                return this.Workspace.ActiveCatalog.FyTables.Zcbfwf();
            }
        }


        public string GetFyTableType()
        {
            // A fixed type key for this view's fee table.
            return "ZCBFWF";
        }


        private void PopControlContainer_DoWithSelectCjeItemsConditions(object sender, ButtonPressedEventArgs e)
        {
            ShowSysPopup();
        }

        #endregion


        #region 计算采购费用的方法

        public void CalcActiveCatalog(bool forceCalc = false)
        {
            // Does nothing when no workspace is set; forceCalc is passed through to the workspace
            // calculator unchanged.
            if (this.Workspace != null)
            {
                this.Workspace.Calcer.CalcActiveCatalog(forceCalc);
            }
        }



        public override void RefreshView(bool isOnlyRepaint = false)
        {
            // A true flag only repaints the existing rows. A false flag rebinds the data and
            // reapplies the band layout through RefreshData.
            if (isOnlyRepaint)
            {
                tlZcbfwfDetail.Refresh();
                return;
            }


            RefreshData();
        }

        public void ReFrRefreshTreeList()
        {
            // The workspace refresh is skipped when there is no workspace or active catalog, but
            // the repaint below runs either way.
            if (this.Workspace != null && this.Workspace.ActiveCatalog != null)
            {
                // The catalog tree is refreshed, then the grid is only repainted, not rebound.
                this.Workspace.RefreshActiveExpansionView(true);
            }

            RefreshView(true);
        }







        public SysVarsPopForm MyPop1
        {
            // Created on first read with this view as its owner and cached in sysVarsPopForm for
            // later reads.
            get { return sysVarsPopForm ?? (sysVarsPopForm = new SysVarsPopForm(this)); }
        }


        #endregion
    }
}
