using System.Windows.Forms;

namespace RaldaZa.QD2013.工程量.Forms
{
    /// <summary>离昆里程调整窗体里一档里程范围及其系数</summary>
    public class LkLcInfoCtrl : UserControl
    {
        public LkLcInfoCtrl() : this(string.Empty, string.Empty)
        {
        }

        public LkLcInfoCtrl(string range, string xs)
        {
            Label lblXs = new Label { Text = xs, Dock = DockStyle.Top, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
            Label lblRange = new Label { Text = range, Dock = DockStyle.Top, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
            Controls.Add(lblXs);
            Controls.Add(lblRange);
            Size = new System.Drawing.Size(90, 46);
        }
    }
}
