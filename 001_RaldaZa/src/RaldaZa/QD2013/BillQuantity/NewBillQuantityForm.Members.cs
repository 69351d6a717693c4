using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using RaldaZa.Framework.UIBase;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.UIControl;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;

namespace RaldaZa.QD2013.BillQuantity
{
    public partial class BillQuantityForm
    {
        private ToolStripCheckBox chkNoSyncAutoSum;
        private ToolStripButton GajA23LITC5;

        /// <summary>持有工作空间与文档的视图（即本窗体）</summary>
        public BillQuantityForm DocHolder
        {
            get { return this; }
        }

        public static readonly string ShowErrorMsgWhileSelectNodeHasLinkBefore = string.Empty;

        private DocumentWorkspace LeftTreePanelServie => Workspace as DocumentWorkspace;

        private static void RefreshColumns(TreeList tl)
        {
            tl.LayoutChanged();
        }

        /// <summary>建出所有声明的控件字段（无设计器）</summary>
        private static void InitializeControls(BillQuantityForm f)
        {
            f.tlItems = new cxTreeListPlus();
            foreach (FieldInfo fi in typeof(BillQuantityForm).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                Type t = fi.FieldType;
                string ns = t.Namespace ?? "";
                if (fi.GetValue(f) != null || t.IsAbstract || typeof(Form).IsAssignableFrom(t) || !typeof(Component).IsAssignableFrom(t) || t.GetConstructor(Type.EmptyTypes) == null
                    || !(ns == "System.Windows.Forms" || ns.StartsWith("DevExpress") || ns == "RaldaZa.UIControl" || ns == "RaldaZa.Framework.UIBase"))
                    continue;
                object c = Activator.CreateInstance(t);
                fi.SetValue(f, c);
                if (c is TreeListBand b) f.tlItems.Bands.Add(b);
                else if (c is TreeListColumn col) f.tlItems.Columns.Add(col);
                else if (c is RepositoryItem r) { r.Name = fi.Name; f.tlItems.RepositoryItems.Add(r); }
            }
        }

        private void InitializeView()
        {
            SuspendLayout();
            tlItems.Dock = DockStyle.Fill;
            treePanel.Dock = DockStyle.Fill;
            treePanel.Controls.Add(tlItems);
            pnlBottom.Dock = DockStyle.Bottom;
            splitter.Dock = DockStyle.Bottom;
            toolStrip1.Dock = MainToolStrip.Dock = extraActionStrip.Dock = DockStyle.Top;
            toolStrip1.Items.AddRange(new ToolStripItem[] { ModeComboBox, cboRationSelector, chkNoSyncAutoSum, GajA23LITC5 });
            Controls.AddRange(new Control[] { treePanel, splitter, pnlBottom, extraActionStrip, MainToolStrip, toolStrip1 });
            tlItems.ContextMenuStrip = treeContextMenu;
            tlItems.FocusedNodeChanged += OnTreeListFocusedNodeChanged;
            tlItems.NodeCellStyle += OnCustomNodeCellStyle;
            tlItems.HiddenEditor += CloseNavigationForm;
            tlItems.MouseDown += OnTreeListMouseDown;
            tlItems.KeyPress += OnTreeListKeyPress;
            tlItems.KeyDown += HandleNavigationKeyDown;
            tlItems.OnMouseWheelScroll += ForwardMouseWheel;
            repoTextEdit.Spin += OnSpinEdited;
            itemComboBox.Closed += OnPopupClosed;
            repoComboBox.SelectedIndexChanged += RefreshItemTree;
            cboRationSelector.SelectedIndexChanged += ApplyRationToViews;
            treeContextMenu.Opened += UpdateContextMenuState;
            selectAllMenuItem.Click += RefreshItemTree2;
            copyMenuItem.Click += UpdateItemButtons;
            foreach (ToolStripCheckBox cb in new[] { ShowSubtotalCheck, ShowZeroCheck, ShowHiddenCheck, AutoCalcCheck, hideEmptyCheck, ShowTotalCheck })
                cb.AsControl.CheckedChanged += OnCheckBoxesChanged;
            Resize += ResizeBottomPanel;
            ResumeLayout(false);
        }

        public void CalcRelationActiveCatalog(bool forceCalc = false)
        {
            if (this.Document != null)
                this.Workspace.Calcer.CalcRelationActiveCatalog(forceCalc);
        }

        private static void XtraMsg(string text)
        {
            RaldaZa.Framework.Common.SysUtils.ShowCxMsg(text);
        }

        /// <summary>不同步自动汇总：写入程序设置与本文档设置</summary>
        private void HandleCheckBoxChanged(object sender, EventArgs e)
        {
            bool value = ((CheckBox)GetHostedControl(chkNoSyncAutoSum)).Checked;
            SetNoSyncAutoSumItem(value);
            if (Document != null)
                SetGcNoSyncAutoSumItem(GetDocumentSettings(Document), value);
        }

        public override void RefreshData()
        {
            RefreshDataEx();
        }

        private static void SearchFocusControls(Control.ControlCollection controls, ref bool found)
        {
            foreach (Control c in controls)
            {
                if (found) return;
                if (IsControlFocused(c)) found = true;
                else SearchFocusControls(c.Controls, ref found);
            }
        }

        internal static void InitializeModule()
        {
            QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
        }

        /// <summary>计价方式：选项里以“|”分隔的列表</summary>
        internal static object GetPricingModes()
        {
            return GetDefaultCalcMode(GetFbFxOptions());
        }

        internal static object[] ToItemArray(object text)
        {
            return ((string)text).Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
        }

        internal static void FillComboItems(object comboBox, object[] items)
        {
            AddComboBoxObjectItems(GetComboItems(comboBox), items);
        }

        internal static object GetToolStripItemText(object a)
        {
            return ((ToolStripItem)a).Text;
        }

        internal static object GetControlText(object a)
        {
            return ((Control)a).Text;
        }

        internal static object GetConfigReader()
        {
            return AppSetting.ConfigRw;
        }

        internal static double AbsoluteValue(double a)
        {
            return Math.Abs(a);
        }

        internal static double GetXmItemDj(object a)
        {
            return ((XmItem)a).Dj;
        }

        internal static double GetXmItemSl(object a)
        {
            return ((XmItem)a).Sl;
        }

        internal static IFormatProvider GetFormatProvider()
        {
            return System.Globalization.CultureInfo.CurrentCulture;
        }

        internal static string FormatText(IFormatProvider provider, string format, object arg)
        {
            return string.Format(provider, format, arg);
        }

        internal static string AppendText(object a, object b)
        {
            return string.Concat(a, b);
        }

        private sealed partial class PredicateCache
        {
            internal void NotifyBandRationIfNamed(IBaseExpansionView view, string name)
            {
                NotifyViewState(view, ViewNotifyState.BandRationChanged);
            }
        }
    }
}
