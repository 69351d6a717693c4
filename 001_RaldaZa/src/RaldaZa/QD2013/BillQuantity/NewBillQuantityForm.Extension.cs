using System;
using System.ComponentModel;
using System.Windows.Forms;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.QdViewShare;
using RaldaZa.QD2013.QdViewShare.基础数据导航.Forms;
using RaldaZa.UIControl;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.QD2013.BillQuantity
{
    public partial class BillQuantityForm : BaseDocumentExpansionView, IElementSelector, IAddXmCopy
    {
        private XtraTabControl tabControl;
        private ExpansionsBandHelper<XtraTabPage, XtraTabControl, IXmViewExpansion> bandHelper;
        private int changeDepth;
        public bool ShowDefaultActivePage;
        private RaldaZa.QD2013.Model.XmListType currentListType;
#if SECOND_COPY
        private BillQueryContext contentPanel;
#endif
        private RaldaZa.QD2013.工程量.Actions.NewFbfxBandHelper fbfxBandHelper;
        private RaldaZa.QD2013.Model.XmItem currentItem;
        private long activeItemId;
        private EventHandler activeXmItemChanged;
        private int actionButtonsInitCount;
        private int refreshDepth;
        private int pendingRefresh;
        private IntelligentDataNavigationFrm navigationForm;
        private IContainer components;
        public Panel pnlBottom;
        private cxSplitter splitter;
        private TreeListColumn checkColumn;
        private TreeListColumn nameColumn;
        private TreeListColumn quantityColumn;
        private TreeListColumn unitColumn;
        private RepositoryItemCheckEdit repoCheckEdit;
        private RepositoryItemCheckEdit repoSelectEdit;
        private RepositoryItemTextEdit repoTextEdit;
        private RepositoryItemComboBox repoComboBox;
        private RepositoryItemTextEdit repoNoteEdit;
        private ImageList iconList;
        private TreeListColumn remarkColumn;
        private Panel treePanel;
        public cxTreeListPlus tlItems;
        private RepositoryItemMemoEdit repoMemoEdit;
        private RepositoryItemComboBox itemComboBox;
        private ToolStripButton ImportButton;
        private ToolStripButton PrintButton2;
        private ToolStripButton SaveButton;
        private ToolStripButton DeleteButton;
        private ToolStripButton AddButton2;
        private ToolStripButton EditButton;
        private ToolStripButton CopyButton;
        private ToolStripButton PasteButton;
        private ToolStripButton RefreshButton2;
        private ToolStripButton ExpandButton;
        public ToolStripComboBox cboRationSelector;
        private ToolStripButton CollapseButton;
        private ToolStripButton ApproveButton;
        private ToolStripButton ReviewButton;
        private ToolStripButton SubmitButton;
        private ToolStripButton FilterButton;
        private ToolStrip extraActionStrip;
        private ToolStripButton ReportButton;
        private ToolStripButton ViewButton;
        private ToolStripButton UndoButton;
        private ToolStripButton RedoButton;
        private ToolStripButton lockButton;
        private ContextMenuStrip treeContextMenu;
        private ToolStripMenuItem insertMenuItem;
        private ToolStripMenuItem deleteMenuItem;
        private ToolStripMenuItem copyMenuItem;
        private ToolStripMenuItem pasteMenuItem;
        private ToolStripMenuItem expandMenuItem;
        private ToolStripMenuItem collapseMenuItem;
        private ToolStripMenuItem sortMenuItem;
        private ToolStripMenuItem renameMenuItem;
        private ToolStripMenuItem moveUpMenuItem;
        private ToolStripMenuItem moveDownMenuItem;
        private ToolStripMenuItem selectAllMenuItem;
        private ToolStripMenuItem clearMenuItem;
        private ToolStripMenuItem propertiesMenuItem;
        private ToolStripMenuItem checkMenuItem;
        private ToolStripMenuItem uncheckMenuItem;
        private ToolStripMenuItem filterMenuItem;
        private ToolStripMenuItem printMenuItem;
        private ToolStripButton InsertButton;
        private ToolStripMenuItem showHideMenuItem;
        private ToolStripMenuItem groupMenuItem;
        private ToolStripMenuItem ungroupMenuItem;
        private ToolStripMenuItem reportMenuItem;
        private ToolStripMenuItem exportMenuItem;
        private ToolStripMenuItem importMenuItem;
        private ToolStripMenuItem refreshMenuItem;
        private ToolStripMenuItem zoomInMenuItem;
        private ToolStripMenuItem zoomOutMenuItem;
        private ToolStripMenuItem fitMenuItem;
        private ToolStripMenuItem lockMenuItem;
        private ToolStripMenuItem unlockMenuItem;
        private ToolStripMenuItem topMenuItem;
        private ToolStripMenuItem bottomMenuItem;
        private ToolStripMenuItem linkMenuItem;
        private ToolStripSeparator firstSeparator;
        private ToolStripMenuItem sumMenuItem;
        private ToolStripMenuItem averageMenuItem;
        private ToolStripMenuItem countMenuItem;
        private ToolStripMenuItem maxMenuItem;
        private ToolStripMenuItem minMenuItem;
        private ToolStripMenuItem totalMenuItem;
        private ToolStripMenuItem subtotalMenuItem;
        private ToolStripMenuItem formatMenuItem;
        private ToolStripMenuItem alignMenuItem;
        private ToolStripMenuItem borderMenuItem;
        private ToolStripMenuItem fontMenuItem;
        private ToolStripMenuItem colorMenuItem;
        private ToolStripMenuItem styleMenuItem;
        private ToolStripMenuItem themeMenuItem;
        public ToolStrip toolStrip1;
        public ToolStripComboBox ModeComboBox;
        private ToolStripButton MergeButton;
        private ToolStripButton SplitButton;
        private ToolStripButton ValidateButton;
        private ToolStripButton LockButton;
        private ToolStripButton UnlockButton;
        private ToolStripButton ImportXmButton;
        private ToolStripCheckBox AutoCalcCheck;
        private ToolStripCheckBox ShowZeroCheck;
        private ToolStripCheckBox ShowHiddenCheck;
        private ToolStripCheckBox ShowSubtotalCheck;
        private ToolStripCheckBox ShowTotalCheck;
        private ToolStripButton HelpButton;
        private Panel statusPanel;
        private ToolStripSeparator separator2;
        private ToolStripSeparator separator3;
        private ToolStripSeparator separator4;
        private ToolStripSeparator separator5;
        private ToolStripSeparator separator6;
        private ToolStripLabel infoLabel;
        private ToolStripSeparator separator7;
        private ToolStripSeparator separator8;
        private ToolStripSeparator separator9;
        private ToolStripSeparator separator10;
        private ToolStripSeparator separator11;
        private ToolStripSeparator separator12;
        private ToolStripSeparator separator13;
        private ToolStripMenuItem printPreviewMenuItem;
        private ToolStripMenuItem copyFormatMenuItem;
        private ToolStripMenuItem pasteFormatMenuItem;
        private RepositoryItemComboBox repoStatusCombo;
        private ToolStripMenuItem helpMenuItem;
        private ToolStripMenuItem aboutMenuItem;
        private ToolStripMenuItem optionsMenuItem;
        private ToolStripMenuItem languageMenuItem;
        private ToolStripMenuItem versionMenuItem;
        private ToolStripMenuItem updateMenuItem;
        private ToolStripMenuItem logMenuItem;
        private ToolStripMenuItem debugMenuItem;
        private ToolStripMenuItem traceMenuItem;
        private ToolStripMenuItem exitMenuItem;
        private TreeListBand amountBand;
        private TreeListColumn amountColumn;
        private TreeListBand priceBand;
        private TreeListColumn priceColumn;
        private TreeListBand costBand;
        private TreeListColumn costColumn;
        private TreeListBand laborBand;
        private TreeListColumn laborColumn;
        private TreeListBand materialBand;
        private TreeListBand machineBand;
        private TreeListColumn machineColumn;
        private TreeListBand otherBand;
        private TreeListColumn otherColumn;
        private TreeListBand rateBand;
        private TreeListColumn rateColumn;
        private TreeListBand totalBand;
        private TreeListColumn totalColumn;
        private TreeListBand remarkBand;
        private TreeListColumn remarkValueColumn;
        private TreeListBand codeBand;
        private TreeListColumn codeColumn;
        private TreeListBand nameBand;
        private TreeListBand specBand;
        private TreeListColumn specColumn;
        private TreeListBand unitBand;
        private TreeListColumn unitPriceColumn;
        private TreeListBand indexBand;
        private TreeListColumn indexColumn;
        private TreeListBand seqBand;
        private TreeListColumn seqColumn;
        private TreeListBand planBand;
        private TreeListColumn planColumn;
        private TreeListBand wageBand;
        private TreeListColumn wageColumn;
        private TreeListBand grossBand;
        private TreeListColumn grossColumn;
        private TreeListBand netBand;
        private TreeListColumn netColumn;
        private TreeListBand RationBand;
        private TreeListColumn profitColumn;
        private TreeListBand taxBand;
        private TreeListColumn taxColumn;
        private TreeListBand feeBand;
        private TreeListColumn feeColumn;
        private TreeListBand discountBand;
        private TreeListColumn discountColumn;
        private TreeListBand extraBand;
        private TreeListColumn extraColumn;
        private TreeListBand adjustBand;
        private TreeListColumn adjustColumn;
        private TreeListBand sumBand;
        private TreeListColumn sumColumn;
        private TreeListBand volumeBand;
        private TreeListColumn volumeColumn;
        private TreeListBand weightBand;
        private TreeListColumn weightColumn;
        private TreeListBand batchBand;
        private TreeListColumn batchColumn;
        private ToolStripButton printAllButton;
        private ToolStripMenuItem fileMenuItem;
        private ToolStripMenuItem editMenuItem;
        private ToolStripMenuItem viewMenuItem;
        private ToolStripMenuItem toolsMenuItem;
        private ToolStripMenuItem windowMenuItem;
        private ToolStripMenuItem dataMenuItem;
        private ToolStripMenuItem reportsMenuItem;
        private ToolStrip MainToolStrip;
        private ToolStripButton firstButton;
        private ToolStripButton prevButton;
        private ToolStripButton nextButton;
        private ToolStripCheckBox hideEmptyCheck;
        private RepositoryItemCheckEdit repoHideCheck;
        private ToolStripCheckBox showAllCheck;
        private RepositoryItemCheckEdit repoShowCheck;
        private ToolStripMenuItem openMenuItem;
        private ToolStripMenuItem saveMenuItem;
        private ToolStripMenuItem saveAsMenuItem;
        private ToolStripButton CheckButton;
        private RepositoryItemComboBox repoTypeCombo;
        private ToolStripButton AddButton;
        private ToolStripButton collapseButton;
        private ToolStripButton csButton;
        private ToolStripButton ExportButton;
        private ToolStripButton RefreshButton;
        private ToolStripButton PrintButton;
        private ToolStripButton SaveButton2;
        private ToolStripDropDownButton moreDropDown;
        private ToolStripMenuItem exportDataMenuItem;
        private ToolStripMenuItem importDataMenuItem;
        private ToolStripMenuItem printSetupMenuItem;
        private ToolStripMenuItem pageSetupMenuItem;
        private ToolStripMenuItem quickPrintMenuItem;
        private ToolStripMenuItem sendMenuItem;
        private ToolStripMenuItem mailMenuItem;
        private ToolStripMenuItem shareMenuItem;
        private ToolStripMenuItem archiveMenuItem;
        private ToolStripMenuItem restoreMenuItem;
        private RepositoryItemComboBox repoSortCombo;
        private ToolStripMenuItem primaryMenuItem;
        private ToolStripMenuItem secondaryMenuItem;
        private ToolTipController toolTipController;
        private ToolStripButton DeleteButton2;

        /// <summary>
        /// Win32 GetFocus returns the handle of the control holding keyboard focus in the calling
        /// thread's message queue, or zero when no window there has focus.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetFocus")]
        public static extern nint GetFocus();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ShowGridLayoutDesigner()
        {
            bool flag = false;
            // The flag starts false and is set by reference only if focus is found among the
            // controls under the tree panel; it decides which designer opens.
            SearchFocusControls(treePanel.Controls, ref flag);//查找TreeView父面板中控件
            if (!flag)
            {
                // Focus is outside the tree panel, so the layout designer opens for the active
                // sub-view instead of the item tree, and the tree layout is left untouched.
                ShowExpansionLayoutDesigner(ActiveExpansionView);
                return;
            }

            // The title stays empty when the tree has no caption, so the designer still opens,
            // only without a formatted heading.
            string title = "";
            if (!IsEmptyText(GetTreeCaption(tlItems)))
            {
                // The caption is fetched again rather than cached; both reads must return the same
                // text, or the title may not match the check above. The resource template receives
                // the caption with a second resource string appended to it.
                title = FormatText(GetFormatProvider(), ResourceStrings.ResourceStrings.GetString(143984), AppendText(GetTreeCaption(tlItems), ResourceStrings.ResourceStrings.GetString(143996)));
            }

            // Opened only when focus sits inside the tree panel.
            RunTreeListLayoutDesigner(tlItems, title);
            // The refresh comes after the designer returns, so column and band changes made in it
            // show in the tree at once; dropping it leaves the old layout on screen.
            SaveTreeListLayout(tlItems);
        }

        /// <summary>
        /// Only stores and returns the list type; setting it triggers no reload or redraw of the
        /// tree.
        /// </summary>
        public RaldaZa.QD2013.Model.XmListType XmListType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return currentListType;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                currentListType = value;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BillQuantityForm()
        {
            // Module setup runs before any control is built, so later steps can rely on it.
            InitializeModule();
            // Set before the controls and view are initialised, so code run by those steps already
            // sees the default page request.
            ShowDefaultActivePage = true;
            InitializeControls(this);
            InitializeView();
            // The combo is filled before the change handler is attached, so loading its items does
            // not run ApplyBillChanges on a half-built form.
            FillComboItems(ModeComboBox, ToItemArray(GetPricingModes()));
            // DropDownList keeps the user to the listed pricing modes; free text could not match
            // any mode.
            ModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // From here on every change of pricing mode applies the bill changes immediately.
            AddSelectedIndexChangedHandler(ModeComboBox, new EventHandler(ApplyBillChanges));
            // Check box states are synced once the mode combo is ready, so they match the starting
            // state of the form.
            SyncCheckBoxStates();
            // Zero is the starting item id, set before the focus handler is hooked, so the first
            // focus change starts from this value.
            activeItemId = 0L;
            // Subscribed after the tree and combo are set up, so focus changes raised during setup
            // do not reach the handler.
            tlItems.OnFocusedNodeChanged += OnFocusedNodeChanged2;
            // The indicator text and colour callbacks are plain assignments, not event
            // subscriptions, so each replaces any callback set before.
            tlItems.OnGetIndicatorDrawedString = GetXmItemText;
            // The change depth is reset to zero before the colour callback is set; nested change
            // handling counts up from this value.
            changeDepth = 0;
            tlItems.OnGetIndicatorDrawedColor = GetNodeColor;
        }
    }
}
