// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        int updates;
        public string Name { get; set; } = string.Empty;
        public object Tag { get; set; }
        public bool AutoHeight { get; set; } = true;
        bool readOnly, enabled = true;
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        public bool Enabled { get => enabled; set { enabled = value; OnPropertiesChanged(); } }
        public bool AllowFocused { get; set; } = true;
        public bool AllowMouseWheel { get; set; } = true;
        public string NullText { get; set; } = string.Empty;
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public ContextMenuStrip ContextMenuStrip { get; set; }
        public BaseEdit OwnerEdit { get; internal set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event EventHandler Enter;
        public event EventHandler Leave;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event CancelEventHandler Validating;

        public void BeginUpdate() => updates++;
        public void EndUpdate() { if (updates > 0 && --updates == 0) OnPropertiesChanged(); }
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
        internal void OnPropertiesChanged() { if (updates > 0) return; OwnerEdit?.RefreshProperties(); }

        protected virtual BaseEdit CreateEditorCore() => new TextEdit();
        internal BaseEdit CreateEditor() { var e = CreateEditorCore(); e.inplace = true; e.AssignProperties(this); return e; }

        public virtual void Assign(RepositoryItem item)
        {
            Name = item.Name; Tag = item.Tag; AutoHeight = item.AutoHeight; ReadOnly = item.ReadOnly; Enabled = item.Enabled; NullText = item.NullText;
            AllowFocused = item.AllowFocused; AllowMouseWheel = item.AllowMouseWheel; BorderStyle = item.BorderStyle;
            Appearance.Assign(item.Appearance); DisplayFormat.Assign(item.DisplayFormat); EditFormat.Assign(item.EditFormat);
            EditValueChanged = item.EditValueChanged; EditValueChanging = item.EditValueChanging; Click = item.Click; DoubleClick = item.DoubleClick;
            Enter = item.Enter; Leave = item.Leave; KeyDown = item.KeyDown; KeyUp = item.KeyUp; KeyPress = item.KeyPress; MouseDown = item.MouseDown; MouseUp = item.MouseUp; Validating = item.Validating;
        }
        public virtual RepositoryItem Clone() { var r = (RepositoryItem)Activator.CreateInstance(GetType()); r.Assign(this); return r; }
        public virtual string GetDisplayText(object editValue) => GetDisplayText(DisplayFormat, editValue);
        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            var s = format.GetDisplayText(editValue);
            return s.Length == 0 && (editValue == null || editValue is DBNull) ? NullText : s;
        }
        public virtual void Disconnect(object owner) { }

        internal object Sender => (object)OwnerEdit ?? this;
        internal void RaiseEditValueChanged(EventArgs e) => EditValueChanged?.Invoke(Sender, e);
        internal void RaiseEditValueChanging(ChangingEventArgs e) => EditValueChanging?.Invoke(Sender, e);
        protected internal void RaiseClick(EventArgs e) => Click?.Invoke(Sender, e);
        protected internal void RaiseDoubleClick(EventArgs e) => DoubleClick?.Invoke(Sender, e);
        protected internal void RaiseEnter(EventArgs e) => Enter?.Invoke(Sender, e);
        protected internal void RaiseLeave(EventArgs e) => Leave?.Invoke(Sender, e);
        protected internal void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(Sender, e);
        protected internal void RaiseKeyUp(KeyEventArgs e) => KeyUp?.Invoke(Sender, e);
        protected internal void RaiseKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(Sender, e);
        protected internal void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(Sender, e);
        protected internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(Sender, e);
        protected internal void RaiseValidating(CancelEventArgs e) => Validating?.Invoke(Sender, e);
    }

    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
    }

}
