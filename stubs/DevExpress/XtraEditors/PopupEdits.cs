// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // An editor with a drop-down: the content control is shown in a ToolStripDropDown below the editor.
    public class PopupBaseEdit : ButtonEdit
    {
        ToolStripDropDown drop;
        bool accept;
        public PopupBaseEdit()
        {
            MaskBox.Click += (s, e) => { if (Properties.TextEditStyle != TextEditStyles.Standard) ShowPopup(); };
            MaskBox.KeyDown += (s, e) => { if (e.KeyCode == Keys.F4 || e.Alt && e.KeyCode == Keys.Down) { ShowPopup(); e.Handled = true; } };
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupBase();
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;
        private bool IsPopupOpen => drop != null && drop.Visible;
        protected virtual bool AcceptOnOuterClose => false;
        protected virtual Control CreatePopupContent() => null;
        protected virtual object GetPopupValue() => EditValue;
        public event EventHandler Popup { add => Properties.Popup += value; remove => Properties.Popup -= value; }
        public virtual void ShowPopup()
        {
            if (IsPopupOpen || Properties.ReadOnly || !Properties.Enabled) return;
            var content = CreatePopupContent();
            if (content == null) return;
            var sz = Properties.PopupFormSize;
            if (sz.Width > 0 && sz.Height > 0) content.Size = sz;
            if (content.Width < Width) content.Width = Width;
            content.Visible = true;
            var host = new ToolStripControlHost(content) { AutoSize = false, Size = content.Size, Margin = Padding.Empty, Padding = Padding.Empty };
            drop = new ToolStripDropDown { Padding = Padding.Empty, AutoSize = true };
            drop.Items.Add(host);
            accept = AcceptOnOuterClose;
            var d = drop;
            d.Closed += (s, e) => OnPopupClosed(d, content);
            d.Show(this, new Point(0, Height));
            Properties.RaisePopup(EventArgs.Empty);
        }
        public void ClosePopup() => ClosePopup(true);
        internal void CancelPopup() => ClosePopup(false);
        void ClosePopup(bool acceptValue)
        {
            if (!IsPopupOpen) return;
            accept = acceptValue; drop.Close();
        }
        void OnPopupClosed(ToolStripDropDown d, Control content)
        {
            if (drop == d) drop = null;
            var e = new CloseUpEventArgs(accept ? GetPopupValue() : EditValue);
            content.Parent = null;
            Properties.RaiseCloseUp(e);
            if (accept) EditValue = e.Value;
            Properties.RaiseClosed(new ClosedEventArgs());
        }
        protected override void OnPressButton(EditorButton button)
        {
            base.OnPressButton(button);
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) { if (IsPopupOpen) CancelPopup(); else ShowPopup(); }
        }
    }

    public class ComboBoxEdit : PopupBaseEdit
    {
        object popupValue;
        int lastIndex = -1;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        public int SelectedIndex
        {
            get => Properties.Items.IndexOf(EditValue);
            set => EditValue = value >= 0 && value < Properties.Items.Count ? ComboBoxItemCollection.ValueOf(Properties.Items[value]) : null;
        }
        public object SelectedItem { get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : null; } set => EditValue = ComboBoxItemCollection.ValueOf(value); }
        public event EventHandler SelectedIndexChanged { add => Properties.SelectedIndexChanged += value; remove => Properties.SelectedIndexChanged -= value; }
        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            int i = SelectedIndex;
            if (i != lastIndex) { lastIndex = i; Properties.RaiseSelectedIndexChanged(EventArgs.Empty); }
        }
        protected override object GetPopupValue() => popupValue;
        protected override Control CreatePopupContent()
        {
            var list = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, Font = Font };
            foreach (var i in Properties.Items) list.Items.Add(i?.ToString() ?? string.Empty);
            list.SelectedIndex = Math.Min(SelectedIndex, list.Items.Count - 1);
            list.Height = Math.Max(1, Math.Min(Properties.Items.Count, Properties.DropDownRows)) * list.ItemHeight + 4;
            popupValue = EditValue;
            void Pick() { if (list.SelectedIndex >= 0) { popupValue = ComboBoxItemCollection.ValueOf(Properties.Items[list.SelectedIndex]); ClosePopup(); } }
            list.MouseClick += (s, e) => Pick();
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Pick(); else if (e.KeyCode == Keys.Escape) CancelPopup(); };
            return list;
        }
    }

    public class ImageComboBoxEdit : ComboBoxEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemImageComboBox();
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;
    }

    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        CheckedListBox list;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;
        protected override bool AcceptOnOuterClose => true;
        string Join() => string.Join(Properties.SeparatorChar + " ", Properties.Items.Where(i => i.CheckState == CheckState.Checked).Select(i => i.Value?.ToString()));
        public void CheckAll() { foreach (var i in Properties.Items) i.CheckState = CheckState.Checked; EditValue = Join(); }
        protected override object GetPopupValue()
        {
            for (int k = 0; k < list.Items.Count; k++) Properties.Items[k].CheckState = list.GetItemCheckState(k);
            return Join();
        }
        protected override Control CreatePopupContent()
        {
            list = new CheckedListBox { CheckOnClick = true, IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            foreach (var i in Properties.Items) list.Items.Add(i, i.CheckState);
            list.Height = Math.Max(1, Math.Min(Properties.Items.Count, Properties.DropDownRows)) * list.ItemHeight + 6;
            return list;
        }
    }

    public class PopupContainerControl : PanelControl
    {
        public PopupContainerControl() { Visible = false; }
        public PopupContainerEdit OwnerEdit { get; internal set; }
    }

    public class PopupContainerEdit : PopupBaseEdit
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupContainerEdit();
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;
        protected override bool AcceptOnOuterClose => true;
        protected override Control CreatePopupContent()
        {
            var c = Properties.PopupControl;
            if (c != null) { c.OwnerEdit = this; var m = Properties.PopupFormMinSize; if (c.Width < m.Width) c.Width = m.Width; if (c.Height < m.Height) c.Height = m.Height; }
            return c;
        }
        protected override object GetPopupValue() { var e = new QueryResultValueEventArgs(EditValue); Properties.RaiseQueryResultValue(e); return e.Value; }
    }

    public class DateEdit : PopupBaseEdit
    {
        DateTime picked;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        public DateTime DateTime
        {
            get { var v = EditValue; if (v is DateTime d) return d; return v != null && DateTime.TryParse(v.ToString(), out var p) ? p : Properties.NullDate; }
            set => EditValue = value;
        }
        protected override object GetPopupValue() => picked;
        protected override Control CreatePopupContent()
        {
            var cal = new MonthCalendar { MaxSelectionCount = 1 };
            if (Properties.MinValue > DateTime.MinValue) cal.MinDate = Properties.MinValue;
            var d = DateTime; if (d > cal.MinDate && d < cal.MaxDate) cal.SetDate(d);
            picked = cal.SelectionStart;
            cal.DateSelected += (s, e) => { picked = e.Start.Date + DateTime.TimeOfDay; ClosePopup(); };
            return cal;
        }
    }

    public class LookUpEditBase : PopupBaseEdit
    {
        object popupValue;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEditBase();
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;
        protected override object GetPopupValue() => popupValue;
        private object GetSelectedDataRow() => Properties.GetDataSourceRowByKeyValue(EditValue);
        public int ItemIndex { get { var rows = Properties.Rows; return rows == null ? -1 : rows.IndexOf(GetSelectedDataRow()); } set { var rows = Properties.Rows; EditValue = rows != null && value >= 0 && value < rows.Count ? RepositoryItemLookUpEditBase.Field(rows[value], Properties.ValueMember) : null; } }
        protected override Control CreatePopupContent()
        {
            var rows = Properties.Rows;
            if (rows == null) return null;
            var list = new ListBox { IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            foreach (var r in rows) list.Items.Add(RepositoryItemLookUpEditBase.Field(r, Properties.DisplayMember)?.ToString() ?? string.Empty);
            list.SelectedIndex = Math.Min(ItemIndex, list.Items.Count - 1);
            list.Height = Math.Max(1, Math.Min(rows.Count, Properties.DropDownRows)) * list.ItemHeight + 4;
            popupValue = EditValue;
            list.MouseClick += (s, e) => { if (list.SelectedIndex >= 0) { popupValue = RepositoryItemLookUpEditBase.Field(rows[list.SelectedIndex], Properties.ValueMember); ClosePopup(); } };
            return list;
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
    }

    // The check editor: a CheckBox inside the edit control; EditValue holds ValueChecked/ValueUnchecked.
    public class CheckEdit : BaseEdit
    {
        readonly CheckBox box = new CheckBox { Dock = DockStyle.Fill, AutoEllipsis = true };
        bool syncing;
        public CheckEdit()
        {
            Size = new Size(75, 19);
            Controls.Add(box);
            box.CheckStateChanged += (s, e) => { if (syncing) return; syncing = true; try { EditValue = Properties.GetValue(box.CheckState); } finally { syncing = false; } };
            box.Click += (s, e) => OnClick(e);
            box.KeyDown += (s, e) => OnKeyDown(e);
            box.MouseDown += (s, e) => OnMouseDown(e);
            box.MouseUp += (s, e) => OnMouseUp(e);
            SetEditValueSilent(false);
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        public bool Checked { get => CheckState == CheckState.Checked; set => CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        public CheckState CheckState { get => Properties.GetCheckState(EditValue); set => EditValue = Properties.GetValue(value); }
        public event EventHandler CheckedChanged { add => Properties.CheckedChanged += value; remove => Properties.CheckedChanged -= value; }
        public override string Text { get => Properties.Caption; set { Properties.Caption = value; box.Text = value; } }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); Properties.RaiseCheckedChanged(EventArgs.Empty); }
        protected override void UpdateDisplay() { syncing = true; try { box.CheckState = CheckState; } finally { syncing = false; } }
        protected internal override void RefreshProperties()
        {
            base.RefreshProperties();
            box.Text = Properties.Caption; box.AutoCheck = !Properties.ReadOnly;
            box.Appearance = System.Windows.Forms.Appearance.Normal;
        }
    }
}
