using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.工程目录
{
    /// <summary>目录编码：选一种编码方式，确定后由 Catalogfs 取得</summary>
    public class CatalogBmFrm : Form
    {
        public enum CatalogBmfs { Handwork, FsMix, FsPure }

        public CatalogBmfs Catalogfs { get; private set; }

        public CatalogBmFrm()
        {
            Text = "目录编码";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(260, 150);
            int y = 12;
            foreach (CatalogBmfs fs in Enum.GetValues(typeof(CatalogBmfs)))
            {
                var rb = new RadioButton { Text = fs.ToString(), Location = new Point(20, y), AutoSize = true, Checked = fs == Catalogfs };
                rb.CheckedChanged += (s, e) => { if (rb.Checked) Catalogfs = fs; };
                Controls.Add(rb);
                y += 28;
            }
            var ok = new Button { Text = "确定", Location = new Point(90, 115), DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", Location = new Point(172, 115), DialogResult = DialogResult.Cancel };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
