using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.业绩备案
{
    partial class 导出业绩备案导则窗体
    {
        private Label lblFileName;
        private TextBox txtFileName;
        private FlowLayoutPanel buttons;
        private Button btnOK;
        private Button btnCancel;

        private void InitializeComponent()
        {
            lblFileName = new Label { Text = "导则文件名", Dock = DockStyle.Top, AutoSize = true };
            txtFileName = new TextBox { Dock = DockStyle.Top };
            btnOK = new Button { Text = "确定" };
            btnCancel = new Button { Text = "取消" };
            buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            btnOK.Click += btnOK_Click;
            btnCancel.Click += btnCancel_Click;
            Controls.Add(txtFileName);
            Controls.Add(lblFileName);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Text = "导出业绩备案导则";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 110);
        }
    }
}
