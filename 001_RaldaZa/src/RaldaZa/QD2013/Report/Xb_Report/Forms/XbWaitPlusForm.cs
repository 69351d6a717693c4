using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace RaldaZa.QD2013.Report.Xb_Report.Forms
{
    /// <summary>
    /// 可暂停、可停止的等待窗体；暂停后工作线程等待 Manu，继续或停止时放行
    /// </summary>
    public class XbWaitPlusForm : Form
    {
        private readonly Label lblDescription = new Label();
        private readonly Label lblPrompt = new Label();
        private readonly Button btnPause = new Button();
        private readonly Button btnStop = new Button();

        public XbWaitPlusForm(string description, string caption, Control owner)
        {
            Text = caption;
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
            ClientSize = new Size(400, 110);
            lblDescription.SetBounds(12, 12, 376, 22);
            lblDescription.Text = description;
            lblPrompt.SetBounds(12, 40, 376, 22);
            btnPause.SetBounds(212, 72, 84, 26);
            btnPause.Text = "暂停";
            btnPause.Click += (s, e) => SetPause(!Pause);
            btnStop.SetBounds(304, 72, 84, 26);
            btnStop.Text = "停止";
            btnStop.Click += (s, e) => { Stop = true; SetPause(false); };
            Controls.AddRange(new Control[] { lblDescription, lblPrompt, btnPause, btnStop });
        }

        public string PromptInfo
        {
            get { return lblPrompt.Text; }
            set { lblPrompt.Text = value; }
        }

        public volatile bool Pause;
        public volatile bool Stop;
        public ManualResetEvent Manu { get; set; }

        public void SetDescription(string description)
        {
            lblDescription.Text = description;
        }

        private void SetPause(bool pause)
        {
            Pause = pause;
            btnPause.Text = pause ? "继续" : "暂停";
            if (!pause && Manu != null)
            {
                Manu.Set();
            }
        }
    }
}
