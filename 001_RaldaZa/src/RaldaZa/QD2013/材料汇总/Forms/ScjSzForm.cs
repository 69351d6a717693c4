using System.Collections.Generic;
using System.Windows.Forms;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.材料汇总.Forms
{
    /// <summary>市场价设置：未锁定的材料市场价按预算价或信息价乘系数重设，同步到同名同规格同单价的工料机</summary>
    public class ScjSzForm : Form
    {
        private readonly RadioButton rbJj = new RadioButton { Text = "预算价", Checked = true, AutoSize = true };
        private readonly RadioButton rbXxj = new RadioButton { Text = "信息价", AutoSize = true };
        private readonly TextBox txtXs = new TextBox { Text = "1", Width = 80 };

        public ScjSzForm()
        {
            Text = "市场价设置";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 80);
            var ok = new Button { Text = "确定" };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                double xs;
                if (!double.TryParse(txtXs.Text, out xs)) { txtXs.Focus(); return; }
                foreach (ClHzItem item in ClHzList)
                {
                    double dj = (rbJj.Checked ? item.JJ : item.XXJ) * xs;
                    if (!item.IsLockDj && dj.IsNotEqZero() && !item.DJ.IsEq(dj))
                        SetScj(item, dj);
                }
                DialogResult = DialogResult.OK;
            };
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Fill, Padding = new Padding(8) };
            pnl.Controls.AddRange(new Control[] { rbJj, rbXxj, new Label { Text = "系数", AutoSize = true }, txtXs, ok, cancel });
            Controls.Add(pnl);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public IDocumentWorkspace WorkSpace { get; set; }

        public List<ClHzItem> ClHzList { get; set; }

        /// <summary>只改当前目录下的工料机</summary>
        public bool OnlyCUpdateCurCatalog { get; set; }

        private void SetScj(ClHzItem item, double dj)
        {
            string code = item.GetHashCode(ClHashType.McDwGgDj);
            GcCatalog catalog = OnlyCUpdateCurCatalog ? WorkSpace.ActiveCatalog : WorkSpace.Document;
            catalog.ForEachHlItems(h =>
            {
                if (h.GetHashCode(ClHashType.McDwGgDj) == code)
                    SetDj(h, dj);
            }, true, true);
            item.UpDateItems(h => SetDj(h, dj));
            SetDj(item, dj);
        }

        private static void SetDj(ClItem c, double dj)
        {
            c.DJ = dj;
            if (JjCommon.CurrentPayTaxMode == GcPayTaxMode.yb)
            {
                c.SQDJ = dj;
                c.ReCalcShDjByZZSL();
            }
            else if (JjCommon.CurrentPayTaxMode == GcPayTaxMode.jy)
                c.SHDJ = dj;
            c.SetCalcState(false);
        }
    }
}
