/*
 * Shows a fixed-size dialog that scales the DJ of a chosen group of summary materials by a
 * percentage and copies the new DJ to each linked item. The caller assigns the lists before
 * showing the dialog, and on Load only the scopes whose lists are non-empty are enabled. Clicking
 * OK runs Apply, which records mementos in the public list and keeps the adjusted group as
 * LastTimeSelectList.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;

namespace RaldaZa.QD2013.材料汇总
{
    /// <summary>市场价调整：把所选材料的市场价按比例上调或下调</summary>
    public class ScjTzForm : Form
    {
        private readonly RadioButton rbAll = new RadioButton { Text = "全部材料", AutoSize = true, Checked = true };
        private readonly RadioButton rbSelected = new RadioButton { Text = "选中材料", AutoSize = true };
        private readonly RadioButton rbLast = new RadioButton { Text = "上次调整的材料", AutoSize = true };
        /// <summary>
        /// The range is -100 to 1000 percent: -100 gives a factor of 0, so every price becomes
        /// zero, and 1000 gives a factor of 11.
        /// </summary>
        private readonly NumericUpDown numRate = new NumericUpDown { Minimum = -100, Maximum = 1000, DecimalPlaces = 2, Width = 100 };

        public ScjTzForm()
        {
            Text = "市场价调整";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Width = 320;
            Height = 230;
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            var rate = new FlowLayoutPanel { AutoSize = true };
            rate.Controls.AddRange(new Control[] { new Label { Text = "调整比例(%)", AutoSize = true, Padding = new Padding(0, 6, 0, 0) }, numRate });
            pnl.Controls.AddRange(new Control[] { rbAll, rbSelected, rbLast, rate });
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => Apply();
            buttons.Controls.AddRange(new Control[] { cancel, ok });
            CancelButton = cancel;
            Controls.Add(pnl);
            Controls.Add(buttons);
            Load += (s, e) =>
            {
                // This runs on Load, so the lists must be set before ShowDialog; rbAll stays
                // checked by default.
                rbSelected.Enabled = SelectedList != null && SelectedList.Count > 0;
                rbLast.Enabled = LastTimeSelectList != null && LastTimeSelectList.Count > 0;
            };
        }

        public IDocumentWorkspace WorkSpace { get; set; }
        public List<ClHzItem> HzItemList { get; set; }
        public List<ClHzItem> SelectedList { get; set; }
        public List<ClHzItem> LastTimeSelectList { get; set; }

        /// <summary>本次调整的撤消记录</summary>
        public List<IMemento> mementos = new List<IMemento>();

        private void Apply()
        {
            // If the chosen list is null, an empty list is used, and Apply changes nothing.
            List<ClHzItem> items = (rbSelected.Checked ? SelectedList : rbLast.Checked ? LastTimeSelectList : HzItemList) ?? new List<ClHzItem>();
            // For example, 5.00 gives k = 1.05, so a DJ of 200 becomes 210.
            double k = 1 + (double)numRate.Value / 100;
            foreach (ClHzItem i in items)
            {
                // These mementos for the item and for each HlItem are taken before DJ changes, so
                // they hold the old prices.
                mementos.Add(i.GenerateMemento(MementoKind.ChangedPropValue, "DJ"));
                mementos.AddRange(i.HLRecList.Select(r => r.HlItem.GenerateMemento(MementoKind.ChangedPropValue, "DJ")));
                double dj = i.DJ * k;
                i.DJ = dj;
                // Only DJ is set here and the item is marked for recalculation; SQDJ and SHDJ are
                // not changed.
                i.UpDateItems(h => { h.DJ = dj; h.SetCalcState(false); });
            }
            // ToList makes a copy, so the next run with 上次调整的材料 uses this snapshot.
            LastTimeSelectList = items.ToList();
        }
    }
}
