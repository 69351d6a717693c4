// Stand-in for the task-dialog library's cTaskDialog.ShowCommandBox and eSysIcons (that library names its command-button
// dialog so; the program keeps it under RaldaZa.Framework.Controls): a Windows Forms form with one button per command.
using System.Drawing;
using System.Windows.Forms;

namespace RaldaZa.Framework.Controls
{
    public enum eSysIcons { Information, Question, Warning, Error }

    /// <summary>
    /// 任务对话框：标题、说明、内容，加一组命令按钮（以 | 分隔），返回所按命令的序号，取消为 -1
    /// </summary>
    public static class cTaskDialog
    {
        public static int ShowCommandBox(string title, string mainInstruction, string content, string expandedInfo, string footer,
            string verificationText, string commandButtons, bool showCancelButton, eSysIcons mainIcon, eSysIcons footerIcon)
        {
            using (var form = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent,
                MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink })
            {
                var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(12), Dock = DockStyle.Fill };
                panel.Controls.Add(new Label { Text = mainInstruction, AutoSize = true, Font = new Font(form.Font, FontStyle.Bold) });
                panel.Controls.Add(new Label { Text = content, AutoSize = true, MaximumSize = new Size(480, 0) });
                if (!string.IsNullOrEmpty(expandedInfo))
                    panel.Controls.Add(new Label { Text = expandedInfo, AutoSize = true, MaximumSize = new Size(480, 0) });
                int result = -1;
                string[] commands = (commandButtons ?? "").Split('|');
                for (int i = 0; i < commands.Length; i++)
                {
                    int index = i;
                    var button = new Button { Text = commands[i], AutoSize = true, MinimumSize = new Size(200, 28) };
                    button.Click += (s, e) => { result = index; form.DialogResult = DialogResult.OK; };
                    panel.Controls.Add(button);
                }
                if (showCancelButton)
                {
                    var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, AutoSize = true };
                    panel.Controls.Add(cancel);
                    form.CancelButton = cancel;
                }
                if (!string.IsNullOrEmpty(footer))
                    panel.Controls.Add(new Label { Text = footer, AutoSize = true });
                form.Controls.Add(panel);
                return form.ShowDialog() == DialogResult.OK ? result : -1;
            }
        }
    }
}
