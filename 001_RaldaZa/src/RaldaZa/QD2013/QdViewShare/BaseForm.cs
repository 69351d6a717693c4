using System.Windows.Forms;

namespace RaldaZa.QD2013.QdViewShare
{
    /// <summary>共享数据视图的基类：DataPath 为数据文件，ShowView 嵌入到容器里</summary>
    public class BaseForm : Form
    {
        public string DataPath { get; set; }

        public void ShowView(Control parent)
        {
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            Dock = DockStyle.Fill;
            parent.Controls.Add(this);
        }
    }
}
