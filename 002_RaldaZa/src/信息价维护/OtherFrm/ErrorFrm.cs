using System.Drawing;
using System.Windows.Forms;

namespace 信息价维护.OtherFrm
{
    /// <summary>导入错误信息窗口：只读显示传入的说明文字</summary>
    public class ErrorFrm : Form
    {
        public ErrorFrm(string message)
        {
            Text = "错误信息";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(480, 300);
            Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Text = message });
        }
    }
}
