// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public enum PopupSizeMode { WidthAndHeight }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        protected override EditorButton CreateDefaultButton() => new EditorButton(ButtonPredefines.Combo);
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public bool PopupSizeable { get; set; } = true;
        public bool ShowPopupShadow { get; set; } = true;
        public bool ShowPopupShadowIn8Bit { get; set; }
        public bool ShowPopupCloseButton { get; set; } = true;
        public bool CloseOnLostFocus { get; set; } = true;
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public event EventHandler Popup;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;
        protected internal void RaisePopup(EventArgs e) => Popup?.Invoke(Sender, e);
        protected internal void RaiseCloseUp(CloseUpEventArgs e) => CloseUp?.Invoke(Sender, e);
        protected internal void RaiseClosed(ClosedEventArgs e) => Closed?.Invoke(Sender, e);
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemPopupBase p)
            {
                PopupFormSize = p.PopupFormSize; PopupFormMinSize = p.PopupFormMinSize; PopupSizeable = p.PopupSizeable; ShowPopupCloseButton = p.ShowPopupCloseButton;
                Popup = p.Popup; CloseUp = p.CloseUp; Closed = p.Closed;
            }
        }
    }

    public partial class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        protected override BaseEdit CreateEditorCore() => new ComboBoxEdit();
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        internal int DropDownRows { get; set; } = 7;
        public event EventHandler SelectedIndexChanged;
        protected internal void RaiseSelectedIndexChanged(EventArgs e) => SelectedIndexChanged?.Invoke(Sender, e);
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemComboBox c) { Items.Clear(); foreach (var i in c.Items) Items.Add(i); DropDownRows = c.DropDownRows; SelectedIndexChanged = c.SelectedIndexChanged; }
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        protected override BaseEdit CreateEditorCore() => new ImageComboBoxEdit();
        public new ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
        public override string GetDisplayText(FormatInfo format, object editValue) => Items.GetItem(editValue)?.Description ?? base.GetDisplayText(format, editValue);
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemImageComboBox c) { Items.Clear(); foreach (var i in c.Items) Items.Add(i); }
        }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        protected override BaseEdit CreateEditorCore() => new CheckedComboBoxEdit();
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public char SeparatorChar { get; set; } = ',';
        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = string.Empty;
        public string ValueMember { get; set; } = string.Empty;
        public bool ShowButtons { get; set; } = true;
        public string SelectAllItemCaption { get; set; }
        internal int DropDownRows { get; set; } = 7;
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemCheckedComboBoxEdit c) { Items.Clear(); foreach (var i in c.Items) Items.Add(new CheckedListBoxItem(i.Value, i.Description, i.CheckState)); SeparatorChar = c.SeparatorChar; DataSource = c.DataSource; DisplayMember = c.DisplayMember; ValueMember = c.ValueMember; }
        }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        protected override BaseEdit CreateEditorCore() => new PopupContainerEdit();
        public PopupContainerControl PopupControl { get; set; }
        public PopupSizeMode PopupSizeMode { get; set; }
        public bool ExpandOnHover { get; set; }
        public event QueryResultValueEventHandler QueryResultValue;
        protected internal void RaiseQueryResultValue(QueryResultValueEventArgs e) => QueryResultValue?.Invoke(Sender, e);
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemPopupContainerEdit p) { PopupControl = p.PopupControl; PopupSizeMode = p.PopupSizeMode; QueryResultValue = p.QueryResultValue; }
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit() { DisplayFormat.FormatType = EditFormat.FormatType = FormatType.DateTime; DisplayFormat.FormatString = EditFormat.FormatString = "d"; }
        protected override BaseEdit CreateEditorCore() => new DateEdit();
        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MaxValue;
        internal DateTime NullDate { get; set; } = DateTime.MinValue;
        public bool ShowToday { get; set; } = true;
        public string EditMask { get => Mask.EditMask; set => Mask.EditMask = value; }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemDateEdit d) { MinValue = d.MinValue; MaxValue = d.MaxValue; NullDate = d.NullDate; }
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit() { DisplayFormat.FormatType = EditFormat.FormatType = FormatType.DateTime; DisplayFormat.FormatString = EditFormat.FormatString = "T"; }
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        public object DataSource { get; set; }
        public string DisplayMember { get; set; } = string.Empty;
        public string ValueMember { get; set; } = string.Empty;
        internal int DropDownRows { get; set; } = 7;
        public bool ShowHeader { get; set; } = true;
        internal System.Collections.IList Rows => ListBindingHelper.GetList(DataSource) as System.Collections.IList;
        internal static object Field(object row, string member) => string.IsNullOrEmpty(member) || row == null ? row : TypeDescriptor.GetProperties(row).Find(member, true)?.GetValue(row);
        internal object GetDataSourceRowByKeyValue(object value)
        {
            var rows = Rows; if (rows == null) return null;
            foreach (var r in rows) if (Equals(Field(r, ValueMember), value) || Field(r, ValueMember)?.ToString() == value?.ToString()) return r;
            return null;
        }
        private object GetDisplayValueByKeyValue(object value) => Field(GetDataSourceRowByKeyValue(value), DisplayMember);
        public override string GetDisplayText(FormatInfo format, object editValue)
        {
            var d = GetDisplayValueByKeyValue(editValue);
            return d != null ? d.ToString() : base.GetDisplayText(format, editValue);
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemLookUpEditBase l) { DataSource = l.DataSource; DisplayMember = l.DisplayMember; ValueMember = l.ValueMember; DropDownRows = l.DropDownRows; }
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        protected override BaseEdit CreateEditorCore() => new LookUpEdit();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        protected override BaseEdit CreateEditorCore() => new CheckEdit();
        public string Caption { get; set; } = string.Empty;
        public CheckStyles CheckStyle { get; set; }
        public StyleIndeterminate NullStyle { get; set; } = StyleIndeterminate.Grayed;
        public int RadioGroupIndex { get; set; } = -1;
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public event EventHandler CheckedChanged;
        protected internal void RaiseCheckedChanged(EventArgs e) => CheckedChanged?.Invoke(Sender, e);
        public CheckState GetCheckState(object value)
        {
            if (Equals(value, ValueChecked) || ValueChecked != null && value != null && ValueChecked.ToString() == value.ToString()) return CheckState.Checked;
            if (Equals(value, ValueUnchecked) || ValueUnchecked != null && value != null && ValueUnchecked.ToString() == value.ToString()) return CheckState.Unchecked;
            return NullStyle == StyleIndeterminate.Grayed ? CheckState.Indeterminate : NullStyle == StyleIndeterminate.Checked ? CheckState.Checked : CheckState.Unchecked;
        }
        public object GetValue(CheckState state) => state == CheckState.Checked ? ValueChecked : state == CheckState.Unchecked ? ValueUnchecked : null;
        public override string GetDisplayText(FormatInfo format, object editValue) => GetCheckState(editValue) == CheckState.Checked ? "\u2611" : "\u2610";
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemCheckEdit c)
            {
                Caption = c.Caption; CheckStyle = c.CheckStyle; NullStyle = c.NullStyle; RadioGroupIndex = c.RadioGroupIndex; ValueChecked = c.ValueChecked; ValueUnchecked = c.ValueUnchecked;
                CheckedChanged = c.CheckedChanged;
            }
        }
    }
}
