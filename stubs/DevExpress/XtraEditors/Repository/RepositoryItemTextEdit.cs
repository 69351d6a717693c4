// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        TextEditStyles style;
        protected override BaseEdit CreateEditorCore() => new TextEdit();
        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        public bool AutoComplete { get; set; } = true;
        public TextEditStyles TextEditStyle { get => style; set { style = value; OnPropertiesChanged(); } }
        public event SpinEventHandler Spin;
        protected internal void RaiseSpin(SpinEventArgs e) => Spin?.Invoke(Sender, e);
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemTextEdit t) { Mask.Assign(t.Mask); MaxLength = t.MaxLength; ValidateOnEnterKey = t.ValidateOnEnterKey; style = t.style; }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        protected override BaseEdit CreateEditorCore() => new MemoEdit();
        public bool AcceptsReturn { get; set; } = true;
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public int LinesCount { get; set; }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemMemoEdit m) { AcceptsReturn = m.AcceptsReturn; ScrollBars = m.ScrollBars; WordWrap = m.WordWrap; LinesCount = m.LinesCount; }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Buttons.Add(CreateDefaultButton()); Buttons.DefaultButton = Buttons[0]; }
        protected virtual EditorButton CreateDefaultButton() => new EditorButton();
        protected override BaseEdit CreateEditorCore() => new ButtonEdit();
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        protected internal void RaiseButtonClick(ButtonPressedEventArgs e) => ButtonClick?.Invoke(Sender, e);
        protected internal void RaiseButtonPressed(ButtonPressedEventArgs e) => ButtonPressed?.Invoke(Sender, e);
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemButtonEdit b) { Buttons.Assign(b.Buttons); ButtonClick = b.ButtonClick; ButtonPressed = b.ButtonPressed; }
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemSpinEdit() { Buttons.DefaultButton = null; Buttons[0].Kind = ButtonPredefines.SpinUp; Buttons.Add(new EditorButton(ButtonPredefines.SpinDown)); }
        protected override BaseEdit CreateEditorCore() => new SpinEdit();
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1m;
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemSpinEdit s) { MinValue = s.MinValue; MaxValue = s.MaxValue; Increment = s.Increment; }
        }
    }
}
