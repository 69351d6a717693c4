using System.Windows.Forms;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量.右键菜单窗体
{
    /// <summary>
    /// 清单重新编码的应用范围：当前分项工程、当前单位工程、当前单项工程或整个工程（当前补充分析）
    /// </summary>
    public class 清单编码窗体 : Form
    {
        private readonly RadioButton rbFx = new RadioButton { Text = "当前分项工程", AutoSize = true };
        private readonly RadioButton rbDw = new RadioButton { Text = "当前单位工程", AutoSize = true, Checked = true };
        private readonly RadioButton rbDx = new RadioButton { Text = "当前单项工程", AutoSize = true };
        private readonly RadioButton rbGc = new RadioButton { Text = "当前补充分析", AutoSize = true };

        public 清单编码窗体()
        {
            Text = "清单编码";
            StartPosition = FormStartPosition.CenterParent;
            Width = 300;
            Height = 220;
            var body = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            body.Controls.AddRange(new Control[] { rbFx, rbDw, rbDx, rbGc });
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel };
            pnl.Controls.AddRange(new Control[] { cancel, ok });
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(body);
            Controls.Add(pnl);
        }

        /// <summary>选定的范围（选项的文字）</summary>
        public string Yyfw
        {
            get
            {
                foreach (RadioButton rb in new[] { rbFx, rbDw, rbDx, rbGc })
                    if (rb.Checked)
                        return rb.Text;
                return rbDw.Text;
            }
        }

        /// <summary>按清单检查的范围预选</summary>
        public void Init(XmSelectionType type)
        {
            switch (type)
            {
                case XmSelectionType.CurFx: rbFx.Checked = true; break;
                case XmSelectionType.CurDx: rbDx.Checked = true; break;
                case XmSelectionType.Gc: rbGc.Checked = true; break;
                default: rbDw.Checked = true; break;
            }
        }
    }
}
