namespace RaldaZa.Framework.Core
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// 等待界面窗口类(支持异步访问)
    /// </summary>
    public sealed partial class WaitDialogForm : System.Windows.Forms.Form
    {
        private TableLayoutPanel tableLayoutPanel;
        private Label lblDescription;
        private Label lblCaption;
        private Panel panel;
        private LoadingCircle loadingCircle;

        /// <summary>
        /// 等待界面窗口初始化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaitDialogForm()
            : this("")
        {
        }

        /// <summary>
        /// 等待界面窗口初始化
        /// </summary>
        /// <param name="description">说明信息</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaitDialogForm(string description)
            : this(description, "")
        {
        }

        /// <summary>
        /// 等待界面窗口初始化
        /// </summary>
        /// <param name="description">说明信息</param>
        /// <param name="size">界面窗口大小</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaitDialogForm(string description, Size size)
            : this(description, "", size, null)
        {
        }

        /// <summary>
        /// 等待界面窗口初始化
        /// </summary>
        /// <param name="description">说明信息</param>
        /// <param name="title">标题</param>
        /// <param name="size">界面窗口大小</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaitDialogForm(string description, string title, Size size)
            : this(description, title, size, null)
        {
        }

        /// <summary>
        /// 等待界面窗口初始化
        /// </summary>
        /// <param name="description">说明信息</param>
        /// <param name="caption">标题</param>
        /// <param name="size">界面窗口大小</param>
        /// <param name="parent">父窗口</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaitDialogForm(string description, string caption, Size size, Control parent)
        {
            this.InitializeComponent();
            this.lblDescription.Text = description;
            this.Text = (caption == "") ? "Ꞥ龂얈脟肣突㞗榽녂재⋮ʺꀯ" : caption;
            this.lblCaption.Text = this.Text;
            this.ControlBox = false;
            this.ClientSize = size;
            if (parent == null)
            {
                this.StartPosition = FormStartPosition.CenterScreen;
                this.Top = this.Top + 20;
            }
            else
            {
                this.StartPosition = FormStartPosition.Manual;
                this.Left = parent.Left + ((parent.Width - this.Width) / 2);
                this.Top = parent.Top + ((parent.Height - this.Height) / 2);
            }
        }

        /// <summary>
        /// 设置界面上的文本
        /// </summary>
        /// <param name="description">描述信息</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetDescription(string description)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    this.lblDescription.Text = description;
                    this.Refresh();
                }));
            }
            else
            {
                this.lblDescription.Text = description;
                this.Refresh();
            }
        }

        /// <summary>
        /// 设置界面标题
        /// </summary>
        /// <param name="caption">描述信息</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCaption(string caption)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    this.Text = caption;
                    this.lblCaption.Text = this.Text;
                    this.Refresh();
                }));
            }
            else
            {
                this.Text = caption;
                this.lblCaption.Text = this.Text;
                this.Refresh();
            }
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.lblDescription = new Label();
            this.lblCaption = new Label();
            this.panel = new Panel();
            this.loadingCircle = new LoadingCircle();
            this.tableLayoutPanel.SuspendLayout();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5f));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 66f));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 5f));
            this.tableLayoutPanel.Controls.Add(this.lblDescription, 2, 2);
            this.tableLayoutPanel.Controls.Add(this.lblCaption, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.loadingCircle, 1, 1);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5f));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 5f));
            this.tableLayoutPanel.Size = new Size(353, 121);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Dock = DockStyle.Fill;
            this.lblDescription.Font = new Font("ቈ㕳暷公ᚨ䉢࠹փؠᑄ৏", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.lblDescription.Location = new Point(74, 45);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(271, 71);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "";
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.Dock = DockStyle.Fill;
            this.lblCaption.Font = new Font("ቈ㕳暷公ᚨ䉢࠹փؠᑄ৏", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.lblCaption.Location = new Point(74, 5);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(271, 40);
            this.lblCaption.TabIndex = 2;
            this.lblCaption.Text = "";
            this.lblCaption.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // panel
            // 
            this.panel.BackColor = Color.LavenderBlush;
            this.panel.BorderStyle = BorderStyle.FixedSingle;
            this.panel.Controls.Add(this.tableLayoutPanel);
            this.panel.Dock = DockStyle.Fill;
            this.panel.Location = new Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new Size(355, 123);
            this.panel.TabIndex = 3;
            // 
            // loadingCircle
            // 
            this.loadingCircle.Active = false;
            this.loadingCircle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.loadingCircle.Color = Color.Maroon;
            this.loadingCircle.InnerCircleRadius = 5;
            this.loadingCircle.Location = new Point(8, 8);
            this.loadingCircle.Name = "loadingCircle";
            this.loadingCircle.NumberSpoke = 12;
            this.loadingCircle.OuterCircleRadius = 11;
            this.loadingCircle.RotationSpeed = 100;
            this.tableLayoutPanel.SetRowSpan(this.loadingCircle, 2);
            this.loadingCircle.Size = new Size(60, 84);
            this.loadingCircle.SpokeThickness = 2;
            this.loadingCircle.StylePreset = LoadingCircle.StylePresets.MacOSX;
            this.loadingCircle.TabIndex = 0;
            this.loadingCircle.Text = "loadingCircle";
            this.loadingCircle.Visible = false;
            // 
            // WaitDialogForm
            // 
            this.ClientSize = new Size(355, 123);
            this.Controls.Add(this.panel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "WaitDialogForm";
            this.ShowInTaskbar = false;
            this.Text = "";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
