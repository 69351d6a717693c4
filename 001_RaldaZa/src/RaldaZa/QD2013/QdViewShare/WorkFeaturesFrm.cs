using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using RaldaZa.UIControl;
using WorkFeature = 工作特征和工作内容.WorkFeature;

namespace RaldaZa.QD2013.QdViewShare
{
    public partial class WorkFeaturesFrm : BaseGclExpansionView
    {
        private int _viewOrder = 9;

        /// <summary>
        /// 刷新或追加文本时的挂起计数
        /// </summary>
        internal int _suspendCount;

        public bool XmTzTextChange;

        bool _IsBatchCall = false;
        public bool IsBatchCall
        {
            get { return _IsBatchCall; }
            set { _IsBatchCall = value; }
        }

        /// <summary>
        /// 批量调取模式的工程量清单项
        /// </summary>
        RaldaZa.QD2013.Model.XmItem _BatchCallQdItem;

        public RaldaZa.QD2013.Model.XmItem BatchCallQdItem
        {
            get { return _BatchCallQdItem; }
            set { _BatchCallQdItem = value; }
        }

        /// <summary>
        /// 批量调取模式的清单码
        /// </summary>
        private string _batchListing;

        public string BatchListing
        {
            get { return _batchListing; }
            set { _batchListing = value; }
        }

        private List<WorkFeature> _workFeatures;

        private Model.IMemento _memento;

        private long _focusedTzId;

        public WorkFeaturesFrm()
        {
            InitializeComponent();

            // Stays 0 until GoTofocus records a feature item. RefreshData passes it to Band for
            // refocusing.
            _focusedTzId = 0;

            // The default order replaces the field's initial value of 9 before it is applied.
            _viewOrder = GetDefaultViewOrder();
            SetViewOrder(_viewOrder);
        }

        public override void Notify(ViewNotifyState state)
        {
            // Pending edits are saved when the view is torn down, deactivated, or asked to save.
            // Edits would be lost if a case were left out.
            if (state == ViewNotifyState.ViewUninit
                || state == ViewNotifyState.ViewUnActive
                || state == ViewNotifyState.SaveData)
            {
                SaveTzTextChange();
            }
        }

        public override void ShowGridLayoutDesigner()
        {
            string layoutFile = "";

            if (!string.IsNullOrEmpty(tlTzs.Name))
                layoutFile = Path.Combine(Application.StartupPath, "", tlTzs.Name + "");

            tlTzs.ShowLayoutDesigner(layoutFile, false);
        }

        /// <summary>
        /// 当前视图所显示的工程量清单
        /// </summary>
        public RaldaZa.QD2013.Model.XmItem QdItem
        {
            get
            {
                RaldaZa.QD2013.Model.XmItem result = null;

                if (Document == null)
                    return null;

                var focused = Workspace?.Selection?.XmFilter?.SelectItem;

                if (focused == null)
                    return null;

                // Only elements that pass IsFbfxItem or IsDjcsItem are treated as XmItem. Other
                // focused elements give null instead of a failed cast.
                if (!focused.IsQdx()
                    && !focused.IsDex())
                    return result;

                Model.XmItem item = (RaldaZa.QD2013.Model.XmItem)focused;

                // Walks up from the focused element to its nearest ancestor that is a listing, so
                // the view always shows features of the listing item itself.
                while (!item.IsTopXm())
                {
                    item = item.ParentAs<Model.XmItem>();
                }

                result = item;

                return result;
            }

        }

        /// <summary>
        /// 项目特征
        /// </summary>
        public RaldaZa.QD2013.Model.XmTz XmTz
        {
            get
            {
                RaldaZa.QD2013.Model.XmItem xmItem;

                //直接调取
                if (IsBatchCall)
                    xmItem = BatchCallQdItem;
                else
                    xmItem = QdItem;

                if (xmItem == null)
                    return null;

                return xmItem.XmTz;
            }
        }

        /// <summary>
        /// 属性
        /// </summary>
        public RaldaZa.QD2013.Model.GcKeyValueList<RaldaZa.QD2013.Model.XmTzItem> XmTzItems
        {
            get
            {
                if (XmTz == null)
                    return null;
                return XmTz.XmTzItems;
            }
        }

        /// <summary>
        /// 说明文本
        /// </summary>
        public string XmTzText
        {
            get
            {
                if (XmTz == null)
                    return null;

                return XmTz.Text;
            }
            set
            {
                if (XmTz != null)
                    XmTz.Text = value;
            }
        }

        /// <summary>
        /// 操作模式：true 文本模式；false 列表模式；
        /// </summary>
        public bool UseText
        {
            // With no feature object the view reports list mode. The setter still enables or
            // disables the controls even when there is no model to store the mode.
            get { return XmTz == null ? false : XmTz.UseText; }
            set
            {
                if (XmTz != null)
                    XmTz.UseText = value;

                rtxTextTz.Enabled = value;

                panelList.Enabled = !value;

                return;
            }
        }

        /// <summary>
        /// 设置项目特征文本
        /// </summary>        
        public void AppendTextTz(string str)
        {
            // The count is raised around AppendText so the programmatic append is not handled as a
            // user edit. The count nests, so calls inside RefreshData still leave it above zero.
            _suspendCount = _suspendCount + 1;

            rtxTextTz.AppendText(str);

            // The whole box text is written back to the model, not only the appended part, so the
            // model always matches what is shown.
            XmTzText = rtxTextTz.Text;

            _suspendCount = _suspendCount - 1;
        }

        /// <summary>
        /// 定位显示。
        /// </summary>
        /// <param name="element">
        /// 定位依据：为项目特征项时记录其标识。
        /// </param>
        public override void GoTofocus(RaldaZa.QD2013.Model.Element element)
        {
            // Only a feature item records its id. For any other element the previous id is kept,
            // and the view is still repositioned.
            if (element is RaldaZa.QD2013.Model.XmTzItem)
            {
                _focusedTzId = element.GetLongId();
            }

            RefreshData();
        }


        /// <summary>
        /// 定位显示。
        /// 如果定位依据为项目特征列表，则重新定位；
        /// </summary>
        /// <param name="list"></param>
        public override void GoTofocus(RaldaZa.Framework.Core.IQList list)
        {
            // Only a feature key/value list triggers repositioning. Other lists are ignored.
            if (list is RaldaZa.QD2013.Model.GcKeyValueList<RaldaZa.QD2013.Model.XmTzItem>)
            {
                RefreshData();
            }
        }


        /// <summary>
        /// 视图的TreeList容器。
        /// </summary>
        public RaldaZa.UIControl.cxTreeList OperatingTreeList
        {
            get { return tlTzs; }
        }

        WorkFeaturesBandHelper _bandHelper;

        public WorkFeaturesBandHelper BandHelper
        {
            // Created on first use and reused afterwards, so it is bound to this view once.
            get { return _bandHelper ?? (_bandHelper = new WorkFeaturesBandHelper(this)); }
        }

        /// <summary>
        /// 刷新本视图。
        /// </summary>
        public override void RefreshData()
        {
            RaldaZa.QD2013.DataProcess.ListingNavigationManager navigationManager;
            string listing;
            string tableName;

            RaldaZa.QD2013.Model.XmItem xmItem;

            System.Data.DataTable dt;

            int i;

            tlTzs.Nodes.Clear();

            // The tree is rebound before the suspend count is raised, with the last recorded
            // feature id to refocus.
            BandHelper.Band(OperatingTreeList, XmTzItems, _focusedTzId, null, true);

            // The suspend count stays raised while the text box is cleared and refilled. Code that
            // reacts to text changes can use it to tell these loads from user edits. The finally
            // block lowers it again.
            _suspendCount = _suspendCount + 1;

            // Both radio handlers are detached before Checked is set below, so switching the
            // buttons here does not run rbTextOrList_CheckedChanged. The finally block re-attaches
            // them even if loading fails.
            rbList.CheckedChanged -= new EventHandler(this.rbTextOrList_CheckedChanged);
            rbText.CheckedChanged -= new EventHandler(this.rbTextOrList_CheckedChanged);

            try
            {
                rtxTextTz.Clear();

                if (UseText)
                {
                    rbText.Checked = true;
                    rbList.Checked = false;
                    rtxTextTz.Enabled = true;
                    panelList.Enabled = false;
                    rtxTextTz.Focus();
                }
                else
                {
                    rbList.Checked = true;
                    rbText.Checked = false;
                    rtxTextTz.Enabled = false;
                    panelList.Enabled = true;
                    panelList.Focus();
                }

                if (!string.IsNullOrEmpty(this.XmTzText))
                {
                    // The memento is dropped only when stored text is loaded. An empty text keeps
                    // the current memento.
                    this._memento = null;

                    rtxTextTz.AppendText(this.XmTzText);
                    // The caret and scroll go back to the start so long text opens at its first
                    // line.
                    rtxTextTz.Select(0, 0);
                    rtxTextTz.ScrollToCaret();
                }

                if (QdItem != null)
                {
                    // UpdateXmTz is called on the navigation item even in batch mode, because
                    // QdItem ignores IsBatchCall.
                    _ = QdItem.BH;
                }
            }
            finally
            {
                _suspendCount = _suspendCount - 1;

                rbList.CheckedChanged += new EventHandler(this.rbTextOrList_CheckedChanged);
                rbText.CheckedChanged += new EventHandler(this.rbTextOrList_CheckedChanged);
            }

            // The standard feature entries come from the batch item in batch mode, so they can
            // differ from the item used above.
            if (IsBatchCall)
            {
                xmItem = BatchCallQdItem;
            }
            else
            {
                xmItem = QdItem;
            }

            if (xmItem != null)
            {
                listing = xmItem.GetYbh();

                // The library is chosen from the project's QdGgLibraryNameString. The listing code
                // maps to a table name, and that table's rows become the entries.
                navigationManager = new RaldaZa.QD2013.DataProcess.ListingNavigationManager(Document.GcInfo.Listing);
                tableName = navigationManager.GetListingIDByBH(listing);
                dt = navigationManager.GetListingPropertiesData(tableName);

                // The list is created once and cleared on each refresh. When there is no item, the
                // entries from the previous refresh are kept.
                if (_workFeatures == null)
                    _workFeatures = new List<WorkFeature>();

                _workFeatures.Clear();

                // A null table leaves the list empty, not an error.
                if (dt != null)
                {
                    for (i = 0; i < dt.Rows.Count; i++)
                    {
                        WorkFeature wl = new WorkFeature();
                        wl.Name = dt.Rows[i]["ProjectName"].ToString();
                        wl.Content = dt.Rows[i][""].ToString();
                        _workFeatures.Add(wl);
                    }
                }
            }

            // The read-only state follows the document only outside batch mode. In batch mode the
            // current state is left unchanged.
            if (Document != null && !IsBatchCall)
            {
                SetReadOnly(Document.IsReadOnly);
            }
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.RadioButton rbList;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
#if SECOND_COPY
        private System.Windows.Forms.Panel panelList;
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
    }
}
