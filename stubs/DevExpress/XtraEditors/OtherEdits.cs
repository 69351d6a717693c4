// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemProgressBar : RepositoryItem
    {
        protected override BaseEdit CreateEditorCore() => new ProgressBarControl();
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int Step { get; set; } = 10;
        public bool ShowTitle { get; set; }
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public RepositoryItemColorEdit() { TextEditStyle = TextEditStyles.DisableTextEditor; }
        protected override BaseEdit CreateEditorCore() => new ColorEdit();
        public HorzAlignment ColorAlignment { get; set; }
        public override string GetDisplayText(FormatInfo format, object editValue) => editValue is Color c ? (c.IsEmpty ? string.Empty : c.IsNamedColor ? c.Name : $"{c.R}, {c.G}, {c.B}") : base.GetDisplayText(format, editValue);
    }
}

namespace DevExpress.XtraEditors
{
    public class ProgressBarControl : BaseEdit
    {
        readonly ProgressBar bar = new ProgressBar { Dock = DockStyle.Fill };
        public ProgressBarControl() { Size = new Size(100, 18); Controls.Add(bar); SetEditValueSilent(0); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();
        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
        public int Position { get { try { return Convert.ToInt32(EditValue); } catch { return Properties.Minimum; } } set => EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value)); }
        public void PerformStep() => Position += Properties.Step;
        protected override void UpdateDisplay() { bar.Minimum = Properties.Minimum; bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum); bar.Step = Properties.Step; bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Position)); }
    }

    public class ColorEdit : PopupBaseEdit
    {
        public ColorEdit() { SetEditValueSilent(Color.Empty); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorEdit();
        public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)base.Properties;
        public Color Color { get => EditValue is Color c ? c : EditValue is int i ? Color.FromArgb(i) : Color.Empty; set => EditValue = value; }
        protected override void UpdateDisplay() { base.UpdateDisplay(); MaskBox.BackColor = Color.IsEmpty ? SystemColors.Window : Color; }
        public override void ShowPopup()
        {
            if (Properties.ReadOnly) return;
            using (var d = new ColorDialog { Color = Color, FullOpen = true })
                if (d.ShowDialog(FindForm()) == DialogResult.OK) Color = d.Color;
        }
    }
}
