// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class BaseControl : Control
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public string ToolTip { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BaseEdit : BaseControl
    {
        readonly RepositoryItem props;
        object editValue;
        public BaseEdit() { props = CreateRepositoryItem(); props.OwnerEdit = this; SetStyle(ControlStyles.Selectable, true); }
        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItem Properties => props;
        public bool IsModified { get; set; }
        public virtual bool ReadOnly { get => props.ReadOnly; set => props.ReadOnly = value; }
        public BorderStyles BorderStyle { get => props.BorderStyle; set => props.BorderStyle = value; }
        public string DisplayText => props.GetDisplayText(editValue);
        public new UserLookAndFeel LookAndFeel => props.LookAndFeel;
        public virtual object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                if (inplace && !IsHandleCreated) { editValue = value; UpdateDisplay(); return; }
                var e = new ChangingEventArgs(value);
                props.RaiseEditValueChanging(e);
                if (e.Cancel) { UpdateDisplay(); return; }
                editValue = e.NewValue;
                OnEditValueChanged();
            }
        }
        internal void SetEditValueSilent(object v) => editValue = v;
        internal bool inplace;
        protected virtual void OnEditValueChanged() { UpdateDisplay(); IsModified = true; props.RaiseEditValueChanged(EventArgs.Empty); }
        protected virtual void UpdateDisplay() => Invalidate();
        protected internal virtual void RefreshProperties() { if (!props.Enabled) Enabled = false; if (!props.Appearance.BackColor.IsEmpty) BackColor = props.Appearance.BackColor; if (!props.Appearance.ForeColor.IsEmpty) ForeColor = props.Appearance.ForeColor; if (props.Appearance.Options.UseFont) Font = props.Appearance.Font; }
        internal void AssignProperties(RepositoryItem item) { var o = props.OwnerEdit; props.Assign(item); props.OwnerEdit = o; RefreshProperties(); }
        protected override void OnCreateControl() { base.OnCreateControl(); RefreshProperties(); UpdateDisplay(); }

        public event EventHandler EditValueChanged { add => props.EditValueChanged += value; remove => props.EditValueChanged -= value; }
        protected override void OnClick(EventArgs e) { base.OnClick(e); props.RaiseClick(e); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); props.RaiseDoubleClick(e); }
        protected override void OnEnter(EventArgs e) { base.OnEnter(e); props.RaiseEnter(e); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); props.RaiseLeave(e); }
        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); if (!e.Handled) props.RaiseKeyDown(e); }
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); props.RaiseKeyUp(e); }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); if (!e.Handled) props.RaiseKeyPress(e); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); props.RaiseMouseDown(e); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); props.RaiseMouseUp(e); }
        protected override void OnValidating(CancelEventArgs e) { base.OnValidating(e); props.RaiseValidating(e); }
        public virtual void SelectAll() { }
        public override string Text { get => DisplayText; set => EditValue = value; }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Controls.Count == 0) TextRenderer.DrawText(e.Graphics, DisplayText, Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    // The text editor: a plain TextBox inside the edit control; typing changes EditValue.
    public class TextEdit : BaseEdit
    {
        protected internal readonly TextBox MaskBox = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle, Dock = DockStyle.Fill };
        bool syncing;
        public TextEdit()
        {
            Size = new Size(100, 20);
            Controls.Add(MaskBox);
            MaskBox.TextChanged += (s, e) => { if (syncing) return; syncing = true; try { EditValue = MaskBox.Text; } finally { syncing = false; } OnTextChanged(e); };
            MaskBox.KeyDown += (s, e) => { OnKeyDown(e); if (!e.Handled && !MaskBox.Multiline && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && DoSpin(e.KeyCode == Keys.Up)) e.Handled = true; };
            MaskBox.MouseWheel += (s, e) => { if (Properties.AllowMouseWheel && MaskBox.Focused) DoSpin(e.Delta > 0); };
            MaskBox.KeyUp += (s, e) => OnKeyUp(e);
            MaskBox.KeyPress += (s, e) => OnKeyPress(e);
            MaskBox.Click += (s, e) => OnClick(e);
            MaskBox.DoubleClick += (s, e) => OnDoubleClick(e);
            MaskBox.MouseDown += (s, e) => OnMouseDown(e);
            MaskBox.MouseUp += (s, e) => OnMouseUp(e);
            MaskBox.GotFocus += (s, e) => ShowEditText();
            MaskBox.LostFocus += (s, e) => UpdateDisplay();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        protected virtual bool DoSpin(bool up) { var e = new SpinEventArgs(up); Properties.RaiseSpin(e); return e.Handled; }
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        public override string Text { get => MaskBox.Text; set => MaskBox.Text = value ?? string.Empty; }
        string GetEditText() => EditValue is string s ? s : Properties.GetDisplayText(Properties.EditFormat, EditValue);
        void SetBoxText(string t) { if (syncing || MaskBox.Text == t) return; syncing = true; try { MaskBox.Text = t; } finally { syncing = false; } OnTextChanged(EventArgs.Empty); }
        void ShowEditText() => SetBoxText(GetEditText());
        protected override void UpdateDisplay() { if (MaskBox.Focused) ShowEditText(); else SetBoxText(EditValue is string s ? s : DisplayText); }
        protected internal override void RefreshProperties()
        {
            base.RefreshProperties();
            var p = Properties;
            MaskBox.ReadOnly = p.ReadOnly || p.TextEditStyle == TextEditStyles.DisableTextEditor;
            MaskBox.Visible = p.TextEditStyle != TextEditStyles.HideTextEditor;
            MaskBox.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            MaskBox.UseSystemPasswordChar = p.UseSystemPasswordChar;
            MaskBox.TextAlign = p.Appearance.TextOptions.HAlignment == HorzAlignment.Far ? HorizontalAlignment.Right : p.Appearance.TextOptions.HAlignment == HorzAlignment.Center ? HorizontalAlignment.Center : HorizontalAlignment.Left;
            MaskBox.BorderStyle = p.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); MaskBox.Focus(); }
        public override void SelectAll() => MaskBox.SelectAll();
        public void Select(int start, int length) => MaskBox.Select(start, length);
        public void Copy() => MaskBox.Copy();
        public void Undo() => MaskBox.Undo();
        public void AppendText(string text) => MaskBox.AppendText(text);
        public void Clear() => MaskBox.Clear();
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { MaskBox.Multiline = true; MaskBox.AcceptsReturn = true; MaskBox.ScrollBars = ScrollBars.Vertical; Size = new Size(100, 96); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        protected internal override void RefreshProperties()
        {
            base.RefreshProperties();
            MaskBox.AcceptsReturn = Properties.AcceptsReturn;
            MaskBox.ScrollBars = Properties.ScrollBars; MaskBox.WordWrap = Properties.WordWrap;
        }
    }

    public class ButtonEdit : TextEdit
    {
        readonly FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
        public ButtonEdit() { Controls.Add(buttons); Properties.Buttons.CollectionChanged += (s, e) => BuildButtons(); BuildButtons(); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        protected internal override void RefreshProperties() { base.RefreshProperties(); BuildButtons(); }
        void BuildButtons()
        {
            buttons.Controls.Clear();
            foreach (var b in Properties.Buttons)
            {
                if (!b.Visible) continue;
                var eb = b;
                var text = b.Image == null ? b.GetText() : string.Empty;
                var c = new Button { Image = b.Image, Enabled = b.Enabled && Properties.Enabled, Tag = b, Margin = Padding.Empty, Padding = Padding.Empty, Width = b.Width > 0 ? b.Width : 20, Height = Math.Max(Height - 2, 18), FlatStyle = FlatStyle.Flat, TabStop = false, Font = new Font(FontFamily.GenericSansSerif, 6.5f) };
                c.Paint += (s, e) => TextRenderer.DrawText(e.Graphics, text, c.Font, c.ClientRectangle, c.Enabled ? SystemColors.ControlText : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
                c.Click += (s, e) => PerformClick(eb);
                buttons.Controls.Add(c);
            }
        }
        public void PerformClick(EditorButton button) { OnPressButton(button); }
        protected virtual void OnPressButton(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            Properties.RaiseButtonPressed(e);
            Properties.RaiseButtonClick(e);
        }
        public event ButtonPressedEventHandler ButtonClick { add => Properties.ButtonClick += value; remove => Properties.ButtonClick -= value; }
    }

    public class SpinEdit : ButtonEdit
    {
        public SpinEdit() { EditValue = 0m; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        public decimal Value
        {
            get { try { return Convert.ToDecimal(EditValue); } catch { return Properties.MinValue; } }
            set => EditValue = value;
        }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); ValueChanged?.Invoke(this, EventArgs.Empty); }
        public event EventHandler ValueChanged;
        protected override bool DoSpin(bool up)
        {
            if (base.DoSpin(up) || Properties.ReadOnly) return true;
            var v = Value + (up ? Properties.Increment : -Properties.Increment);
            if (Properties.MaxValue != Properties.MinValue) v = Math.Max(Properties.MinValue, Math.Min(Properties.MaxValue, v));
            Value = v;
            return true;
        }
        protected override void OnPressButton(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.SpinUp || button.Kind == ButtonPredefines.SpinDown) DoSpin(button.Kind == ButtonPredefines.SpinUp);
            else base.OnPressButton(button);
        }
    }
}
