// Stand-in for the rRichTextBox editor control: a plain Windows Forms replacement, not the real library.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Rtb = System.Windows.Forms.RichTextBox;

namespace rRichTextBox
{
    /// <summary>Rich-text editor: a tool bar and a context menu over a Windows Forms RichTextBox.</summary>
    public class RichTextBox : UserControl
    {
        const string Direct = "直接编辑", Templete = "使用模板", Edit = "编辑状态", View = "查看状态";
        readonly ToolStrip bar = new ToolStrip();
        readonly ToolStripComboBox cbMode = new ToolStripComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        string mode = Direct, state = View;

        public Box Context { get; } = new Box { Dock = DockStyle.Fill };
        /// <summary>Takes a null Rtf as empty, as .NET does (Mono throws).</summary>
        public class Box : Rtb { public new string Rtf { get => base.Rtf; set => base.Rtf = value ?? ""; } }
        public ToolStripButton btnEdit, btnCut, btnCopy, btnPaste, btnFontColor, btnFontBackColor, btnFont, btnBold, btnItalic, btnUnderline,
            btnAlignLeft, btnAlignCenter, btnAlignRight, btnInsTbl, btnOpen, btnSaveAs, btnInsertCalcedData, btnInsertProjectData;
        public ToolStripComboBox tsFontName = new ToolStripComboBox(), tsFontSize = new ToolStripComboBox();
        public ToolStripMenuItem mi剪切, mi复制, mi粘贴, mi前景色, mi背景色, mi字体, mi加粗, mi倾斜, mi下划线, mi字体方向, mi插入表格, mi选择模板,
            mi另存为, mi插入工程数据, mi插入概况数据;

        public Action<Rtb> OnOpenFileEvent, OnSaveAsEvent, OnInsertCalcedDataEvent, OnInsertProjectDataEvent;
        public Func<Rtb, string, bool> OnModeChangeEvent;
        public Action<Rtb, string> OnStateChangeEvent;
        public EventHandler OnMouseLeaveEvent;
        public event EventHandler OnTextChangedEvent;

        public bool IsTextChanged { get; set; }
        public bool AllowTab { get => Context.AcceptsTab; set => Context.AcceptsTab = value; }
        public string Rtf { get => Context.Rtf; set => Context.Rtf = value; }
        public string CurrentMode { get => mode; set { mode = value; cbMode.SelectedItem = value; } }
        public string CurrentState { get => state; set { state = value; btnEdit.Checked = value == Edit; } }

        public RichTextBox()
        {
            cbMode.Items.AddRange(new object[] { Direct, Templete });
            cbMode.SelectedIndexChanged += (s, e) =>
            {
                string m = cbMode.SelectedItem as string;
                if (m == mode) return;
                CurrentMode = OnModeChangeEvent == null || OnModeChangeEvent(Context, m) ? m : mode;
            };
            bar.Items.Add(cbMode);
            btnEdit = B("编辑", () => { CurrentState = state == Edit ? View : Edit; OnStateChangeEvent?.Invoke(Context, state); });
            btnOpen = B("打开", Open);
            btnSaveAs = B("另存为", SaveAs);
            btnCut = B("剪切", Context.Cut);
            btnCopy = B("复制", Context.Copy);
            btnPaste = B("粘贴", Context.Paste);
            tsFontName.Items.AddRange(FontFamily.Families.Select(f => (object)f.Name).ToArray());
            tsFontName.SelectedIndexChanged += (s, e) => Sel(f => new Font(tsFontName.Text, f.Size, f.Style));
            tsFontSize.Items.AddRange(new object[] { "9", "10.5", "12", "14", "16", "18", "22", "26" });
            tsFontSize.SelectedIndexChanged += (s, e) => Sel(f => new Font(f.FontFamily, float.Parse(tsFontSize.Text), f.Style));
            bar.Items.AddRange(new ToolStripItem[] { tsFontName, tsFontSize });
            btnFont = B("字体", PickFont);
            btnFontColor = B("前景色", () => PickColor(false));
            btnFontBackColor = B("背景色", () => PickColor(true));
            btnBold = B("B", () => Style(FontStyle.Bold));
            btnItalic = B("I", () => Style(FontStyle.Italic));
            btnUnderline = B("U", () => Style(FontStyle.Underline));
            btnAlignLeft = B("左", () => Context.SelectionAlignment = HorizontalAlignment.Left);
            btnAlignCenter = B("中", () => Context.SelectionAlignment = HorizontalAlignment.Center);
            btnAlignRight = B("右", () => Context.SelectionAlignment = HorizontalAlignment.Right);
            btnInsTbl = B("表格", InsertTable);
            btnInsertCalcedData = B("工程数据", CalcedData);
            btnInsertProjectData = B("概况数据", ProjectData);

            var menu = new ContextMenuStrip();
            ToolStripMenuItem M(string text, Action a) { var i = new ToolStripMenuItem(text); i.Click += (s, e) => a(); menu.Items.Add(i); return i; }
            mi剪切 = M("剪切", Context.Cut);
            mi复制 = M("复制", Context.Copy);
            mi粘贴 = M("粘贴", Context.Paste);
            mi前景色 = M("前景色", () => PickColor(false));
            mi背景色 = M("背景色", () => PickColor(true));
            mi字体 = M("字体", PickFont);
            mi加粗 = M("加粗", () => Style(FontStyle.Bold));
            mi倾斜 = M("倾斜", () => Style(FontStyle.Italic));
            mi下划线 = M("下划线", () => Style(FontStyle.Underline));
            mi字体方向 = M("字体方向", () => Context.RightToLeft = Context.RightToLeft == RightToLeft.Yes ? RightToLeft.No : RightToLeft.Yes);
            mi插入表格 = M("插入表格", InsertTable);
            mi选择模板 = M("选择模板", Open);
            mi另存为 = M("另存为", SaveAs);
            mi插入工程数据 = M("插入工程数据", CalcedData);
            mi插入概况数据 = M("插入概况数据", ProjectData);
            Context.ContextMenuStrip = menu;

            Context.TextChanged += (s, e) => { IsTextChanged = true; OnTextChangedEvent?.Invoke(this, e); };
            Context.MouseLeave += (s, e) => OnMouseLeaveEvent?.Invoke(this, e);
            Controls.Add(Context);
            Controls.Add(bar);
            CurrentMode = Direct;
        }

        public void InsertText(string text) => Context.SelectedText = text;

        ToolStripButton B(string text, Action a)
        {
            var b = new ToolStripButton(text);
            b.Click += (s, e) => a();
            bar.Items.Add(b);
            return b;
        }

        void Open() => OnOpenFileEvent?.Invoke(Context);
        void SaveAs() => OnSaveAsEvent?.Invoke(Context);
        void CalcedData() => OnInsertCalcedDataEvent?.Invoke(Context);
        void ProjectData() => OnInsertProjectDataEvent?.Invoke(Context);
        void Sel(Func<Font, Font> f) => Context.SelectionFont = f(Context.SelectionFont ?? Font);
        void Style(FontStyle s) => Sel(f => new Font(f, f.Style ^ s));

        void PickFont()
        {
            using (var d = new FontDialog { Font = Context.SelectionFont ?? Font })
                if (d.ShowDialog(this) == DialogResult.OK) Context.SelectionFont = d.Font;
        }

        void PickColor(bool back)
        {
            using (var d = new ColorDialog())
                if (d.ShowDialog(this) == DialogResult.OK)
                {
                    if (back) Context.SelectionBackColor = d.Color;
                    else Context.SelectionColor = d.Color;
                }
        }

        void InsertTable()
        {
            string cells = string.Concat(Enumerable.Range(1, 3).Select(i => @"\clbrdrt\brdrs\clbrdrl\brdrs\clbrdrb\brdrs\clbrdrr\brdrs\cellx" + i * 2000));
            string row = @"\trowd\trgaph108" + cells + @"\pard\intbl\cell\cell\cell\row";
            Context.SelectedRtf = @"{\rtf1\ansi" + row + row + row + @"\pard}";
        }
    }
}
