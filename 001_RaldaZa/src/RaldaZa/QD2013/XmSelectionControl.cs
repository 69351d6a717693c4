using System;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    /// <summary>选项目范围：当前选中项、清单、分项、单位、单项或整个工程</summary>
    public class XmSelectionControl : UserControl
    {
        private readonly Label lblFanWei = new Label { Text = "范围：", AutoSize = true };
        private readonly RadioButton rbCurXm = Rb("当前选中项", XmSelectionType.CurXm), rbCurQd = Rb("当前清单", XmSelectionType.CurQd),
            rbCurFx = Rb("当前分部", XmSelectionType.CurFx), rbCurDw = Rb("当前单位工程", XmSelectionType.CurDw),
            rbCurDx = Rb("当前单项工程", XmSelectionType.CurDx), rbGc = Rb("整个工程", XmSelectionType.Gc);

        public XmSelectionControl()
        {
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = true };
            pnl.Controls.AddRange(new Control[] { lblFanWei, rbCurXm, rbCurQd, rbCurFx, rbCurDw, rbCurDx, rbGc });
            foreach (RadioButton rb in pnl.Controls.OfType<RadioButton>())
                rb.CheckedChanged += (s, e) =>
                {
                    if (!rb.Checked || Selector.SelectionType == (XmSelectionType)rb.Tag) return;
                    Selector.SelectionType = (XmSelectionType)rb.Tag;
                    SectionChange?.Invoke(this, EventArgs.Empty);
                };
            Controls.Add(pnl);
        }

        private static RadioButton Rb(string text, XmSelectionType type) => new RadioButton { Text = text, Tag = type, AutoSize = true };

        public XmSelector Selector { get; } = new XmSelector();

        /// <summary>范围改变</summary>
        public event EventHandler SectionChange;

        public bool CurSelectItemsVisible { get => rbCurXm.Visible; set => rbCurXm.Visible = value; }
        public bool CurQdItemsVisible { get => rbCurQd.Visible; set => rbCurQd.Visible = value; }
        public bool CurZfxgcsVisible { get => rbCurFx.Visible; set => rbCurFx.Visible = value; }
        public bool LabelFanWeiVisible { get => lblFanWei.Visible; set => lblFanWei.Visible = value; }
        public bool CustomSelectVisible { get; set; }
        public bool PnlFysVisible { get; set; }
        public bool PnlListTypesVisible { get; set; }

        /// <summary>按 Selector 当前的范围勾选</summary>
        public void Init()
        {
            foreach (RadioButton rb in new[] { rbCurXm, rbCurQd, rbCurFx, rbCurDw, rbCurDx, rbGc })
                rb.Checked = (XmSelectionType)rb.Tag == Selector.SelectionType;
        }

        protected override void OnLoad(EventArgs e)
        {
            Init();
            base.OnLoad(e);
        }
    }
}
