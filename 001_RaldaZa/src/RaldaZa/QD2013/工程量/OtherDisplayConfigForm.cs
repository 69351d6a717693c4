using System;
using System.Windows.Forms;
using RaldaZa.QD2013.BillQuantity;

namespace RaldaZa.QD2013.工程量
{
    /// <summary>
    /// 清单界面的其他显示设置：一个共用的小窗，勾选清单视图的显示选项，改动即刷新视图
    /// </summary>
    public class OtherDisplayConfigForm : Form
    {
        private static OtherDisplayConfigForm _instance;
        private BillQuantityForm view;

        public static OtherDisplayConfigForm GetInstance()
        {
            if (_instance == null || _instance.IsDisposed)
                _instance = new OtherDisplayConfigForm();
            return _instance;
        }

        public OtherDisplayConfigForm()
        {
            Text = "其他设置";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            Width = 220;
            Height = 240;
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            var o = BillQuantityViewOptions.Current;
            pnl.Controls.Add(Option("显示小计", () => o.ShowSubtotal, v => o.ShowSubtotal = v));
            pnl.Controls.Add(Option("显示零值", () => o.ShowZero, v => o.ShowZero = v));
            pnl.Controls.Add(Option("显示隐藏项", () => o.ShowHidden, v => o.ShowHidden = v));
            pnl.Controls.Add(Option("隐藏空项", () => o.HideEmpty, v => o.HideEmpty = v));
            pnl.Controls.Add(Option("显示合计", () => o.ShowTotal, v => o.ShowTotal = v));
            pnl.Controls.Add(Option("显示上级序号", () => o.ShowParentIndex, v => o.ShowParentIndex = v));
            pnl.Controls.Add(Option("自动计算", () => o.AutoCalc, v => o.AutoCalc = v));
            Controls.Add(pnl);
            Deactivate += (s, e) => Hide();
        }

        private CheckBox Option(string text, Func<bool> get, Action<bool> set)
        {
            var chk = new CheckBox { Text = text, AutoSize = true, Checked = get() };
            VisibleChanged += (s, e) => { if (Visible) chk.Checked = get(); };
            chk.CheckedChanged += (s, e) =>
            {
                if (chk.Checked == get())
                    return;
                set(chk.Checked);
                view?.RefreshView(false);
            };
            return chk;
        }

        /// <summary>给出所属视图，放到屏幕上 (x, y)</summary>
        public void Init(BillQuantityForm view, int x, int y, IDocumentWorkspace workspace)
        {
            this.view = view;
            Location = new System.Drawing.Point(x, y);
        }
    }
}
