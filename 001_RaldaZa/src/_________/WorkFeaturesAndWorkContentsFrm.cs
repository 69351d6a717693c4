using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using System.ServiceModel;


using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.UIControl;

namespace 工作特征和工作内容
{
    public partial class WorkFeaturesAndWorkContentsFrm : RaldaZa.QD2013.BaseGclExpansionView
    {
        /// <summary>
        /// Starts at a value that the constructor compares against Style, so ApplyStyle runs only
        /// when Style differs from this starting value.
        /// </summary>
        private int lastStyle = 9;

        public WorkFeaturesAndWorkContentsFrm()
            : base()
        {
            InitializeComponent();
            focusedTzItemId = 0;
            // If Style equals the starting value of lastStyle, ApplyStyle is skipped here, so the
            // designer layout must already match that style.
            if (lastStyle != Style)
            {
                lastStyle = Style;
                ApplyStyle(lastStyle);
            }
        }

        public override void Notify(RaldaZa.QD2013.ViewNotifyState state)
        {
            // Pending feature edits are written back on an explicit save, when the view loses
            // activation and when it is torn down, so switching views or closing never drops them.
            if (state == RaldaZa.QD2013.ViewNotifyState.SaveData ||
                state == RaldaZa.QD2013.ViewNotifyState.ViewUnActive ||
                state == RaldaZa.QD2013.ViewNotifyState.ViewUninit)
            {
                CommitTextChange();
            }

        }

        #region 显示表头布局设计器
        public override void ShowGridLayoutDesigner()
        {
            tlTzs.ShowLayoutDesigner("");
        }
        #endregion

        public RaldaZa.QD2013.Model.XmItem QdItem
        {
            get
            {
                RaldaZa.QD2013.Model.XmItem xmItem = null;
                // The bill item is looked up from whichever tree list has focus; any row kind
                // other than the two handled here yields null.
                switch (FocusedTreeList.XmNamd)
                {
                    case RaldaZa.QD2013.Model.ModelConstants.XMITEM_VALUE_XMMC:
                        xmItem = (RaldaZa.QD2013.Model.XmItem)FocusedQdItem;
                        break;
                    case RaldaZa.QD2013.Model.ModelConstants.XMITEM_VALUE_TZMC:
                        {
                            var tzitem = (RaldaZa.QD2013.Model.XmItem)FocusedQdItem;
                            // A feature row is nested under its bill item, so walk up through
                            // parents until a row whose xmmc marks a bill item is found. Reaching
                            // the root without a match yields null.
                            while (true)
                            {
                                if (tzitem == null)
                                {
                                    xmItem = null;
                                    break;
                                }
                                else if (AppStatics.XmItemIsXmMc(tzitem["xmmc"]))
                                {
                                    xmItem = tzitem;
                                    break;
                                }
                                else
                                {
                                    tzitem = tzitem.ParentAs<XmItem>();
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
                return xmItem;
            }
        }

        /// <summary>
        /// Each access recomputes the bill item from the focused row, so the result follows focus
        /// changes and is null when no bill item is found.
        /// </summary>
        public RaldaZa.QD2013.Model.XmTz XmTz
        {
            get
            {
                var item = QdItem;
                if (item != null)
                {
                    return item.XmTz;
                }
                return null;
            }
        }

        /// <summary>
        /// Null when no feature set is current, so callers must check before iterating.
        /// </summary>
        public RaldaZa.QD2013.Model.GcKeyValueList<RaldaZa.QD2013.Model.XmTzItem> XmTzItems
        {
            get
            {
                if (XmTz == null)
                {
                    return null;
                }
                return XmTz.XmTzItems;
            }
        }

        /// <summary>
        /// Reads return null and writes are ignored when no feature set is current.
        /// </summary>
        public string XmTzText
        {
            get
            {
                if (XmTz == null)
                {
                    return null;
                }
                return XmTz.XmTzText;
            }

            set
            {
                if (XmTz != null)
                {
                    XmTz.Text = value;
                }
            }
        }

        public bool UseText
        {
            get
            {
                return XmTz != null && XmTz.UseText;
            }

            // The list and text panels are toggled even when there is no feature set, so the
            // layout always matches the requested mode.
            set
            {
                if (XmTz != null)
                {
                    XmTz.UseText = value;
                }
                rtxTextTz.Visible = value;
                pnlTzList.Visible = !value;
            }
        }

        public bool XmTzTextChange;

        #region 增加文本特征


        public void AppendTextTz(string str)
        {
            // Raising updateLock marks this as a programmatic change, letting text-changed
            // handlers that check it skip reacting while the box is filled. The increment and
            // decrement must stay paired.
            updateLock++;
            rtxTextTz.AppendText(str);
            // The full box text, not just the appended part, is copied back so the stored text
            // always equals what is shown.
            XmTzText = rtxTextTz.Text;
            updateLock--;
        }
        #endregion

        /// <summary>
        /// Zero means no feature row was requested.
        /// </summary>
        private long focusedTzItemId;

        public override void GoTofocus(RaldaZa.QD2013.Model.Element element)
        {
            if (element is RaldaZa.QD2013.Model.XmTzItem)
            {
                // Only the id from ExtInt64[0] is kept, not the element itself.
                focusedTzItemId = ((RaldaZa.QD2013.Model.XmTzItem)element).Ident;
            }
            // Focus is taken for any element, not only feature rows.
            Focus();
        }

        public override void GoTofocus(RaldaZa.Framework.Core.IQList list)
        {
            // Only a feature-item list brings this view into focus; any other list is ignored.
            if (list is RaldaZa.QD2013.Model.GcKeyValueList<RaldaZa.QD2013.Model.XmTzItem>)
            {
                Focus();
            }
        }

        public RaldaZa.UIControl.cxTreeList OperatingTzTreeList { get => tlTzs; }
        public RaldaZa.UIControl.cxTreeList OperatingNrTreeList { get => tlQdGznr; }

        /// <summary>
        /// Feature list is the default; the work-content list counts only while it holds focus
        /// itself.
        /// </summary>
        public RaldaZa.UIControl.cxTreeList FocusedTreeList { get => tlQdGznr.Focused ? tlQdGznr : tlTzs; }

        private 工作特征和工作内容.Actions.WorkFeaturesAndWorkContentsBandHelper bandHelper;

        public 工作特征和工作内容.Actions.WorkFeaturesAndWorkContentsBandHelper BandHelper
        {
            get
            {
                // Created on first use and then reused for the life of the view.
                return bandHelper = bandHelper ?? new 工作特征和工作内容.Actions.WorkFeaturesAndWorkContentsBandHelper(this);
            }
        }

        private System.Collections.Generic.List<WorkFeature> workFeatures;
        private RaldaZa.QD2013.Model.IMemento memento;
        /// <summary>
        /// A counter rather than a flag, so nested programmatic updates stay suppressed until the
        /// outermost one finishes.
        /// </summary>
        internal int updateLock;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.RadioButton rbList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
#if SECOND_COPY
        private System.Windows.Forms.Panel pnlTzList;
#endif
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        public RaldaZa.UIControl.cxTreeList tlTzs;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit1;
        public System.Windows.Forms.TextBox rtxTextTz;
        public System.Windows.Forms.RadioButton rbText;
        public DevExpress.XtraEditors.Repository.RepositoryItemComboBox cmbContent;
        private FormHelper formHelper1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand1;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand2;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.ToolStripButton toolStripButton14;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand4;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand5;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand6;
#if SECOND_COPY
        public RaldaZa.UIControl.cxTreeList tlQdGznr;
#endif
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand7;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit2;
        private DevExpress.XtraTreeList.Columns.TreeListBand treeListBand9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        public DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit repositoryItemPopupContainerEdit2;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton15;
        private System.Windows.Forms.ToolStripButton toolStripButton16;
        private System.Windows.Forms.ToolStripButton toolStripButton17;
        private System.Windows.Forms.ToolStripButton toolStripButton18;
        private System.Windows.Forms.ToolStripButton toolStripButton19;
        private System.Windows.Forms.ToolStripButton toolStripButton20;
        private System.Windows.Forms.ToolStripButton toolStripButton21;
        private System.Windows.Forms.ToolStripButton toolStripButton22;
        private System.Windows.Forms.ToolStripButton toolStripButton23;
        private System.Windows.Forms.ToolStripButton toolStripButton24;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label2;
    }
}
