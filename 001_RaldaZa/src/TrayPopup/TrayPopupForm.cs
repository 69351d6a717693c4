using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TrayPopup {
    internal partial class TrayPopupForm : Form {
        protected enum PopupState
        {
            Hidden,
            Visible,
            Appearing,
            Disappearing
        }

        private PictureBox PicClose;
        private Label label1;
        private Label label2;
        private Timer HideTimer = new Timer();

        private static TrayPopupForm instance;

        /// <summary>
        /// The single shared instance is created before first use, and GetInstance always returns
        /// that same instance.
        /// </summary>
        static TrayPopupForm() {
            instance = new TrayPopupForm();
        }

        public static TrayPopupForm GetInstance() {
            return instance;
        }

        public void ShowPopup() {
            switch (State) {
                case PopupState.Hidden:
                    State = PopupState.Appearing;
                    // The popup starts with zero height at the bottom edge of its target area.
                    // Each 100 ms tick then grows it upward.
                    SetBounds(targetBounds.X, targetBounds.Y + targetBounds.Height, targetBounds.Width, 0);
                    // Command 4 is SW_SHOWNOACTIVATE, which shows the window without taking focus
                    // from the window the user is working in.
                    ShowWindow(this.Handle, 4);
                    HideTimer.Interval = 100;
                    HideTimer.Start();
                    break;
                // Calling this again while the popup is fully shown restarts the 5 s countdown.
                // Calls made while it is appearing or disappearing are ignored.
                case PopupState.Visible:
                    HideTimer.Stop();
                    HideTimer.Interval = 5000;
                    HideTimer.Start();
                    break;
            }
        }

        private void CloseButton_Click(object sender, EventArgs e) {
            if (State == PopupState.Hidden) {
                return;
            }
            // Clicking close hides the popup at once, with no slide.
            HideTimer.Stop();
            State = PopupState.Hidden;
            Hide();
        }

        private void CloseButton_MouseEnter(object sender, EventArgs e) {
            PicClose.Image = null;
            PicClose.Image = Image.FromFile(Resources.StringResources.cp20Ar5uOTg(157206));
        }

        private void CloseButton_MouseLeave(object sender, EventArgs e) {
            PicClose.Image = null;
            PicClose.Image = Image.FromFile(Resources.StringResources.cp20Ar5uOTg(157230));
        }

        private void InitializeComponent() {
            this.PicClose = new PictureBox();
            this.label1 = new Label();
            this.label2 = new Label();
            ((ISupportInitialize)this.PicClose).BeginInit();
            this.SuspendLayout();
            // 
            // PicClose
            // 
            this.PicClose.Location = new Point(247, 5);
            this.PicClose.Name = Resources.StringResources.cp20Ar5uOTg(157254);
            this.PicClose.Size = new Size(17, 17);
            this.PicClose.SizeMode = PictureBoxSizeMode.AutoSize;
            this.PicClose.TabIndex = 1;
            this.PicClose.TabStop = false;
            this.PicClose.Click += new EventHandler(this.CloseButton_Click);
            this.PicClose.MouseEnter += new EventHandler(this.CloseButton_MouseEnter);
            this.PicClose.MouseLeave += new EventHandler(this.CloseButton_MouseLeave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Location = new Point(43, 61);
            this.label1.Name = Resources.StringResources.cp20Ar5uOTg(139212);
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = Resources.StringResources.cp20Ar5uOTg(157280);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Location = new Point(73, 92);
            this.label2.Name = Resources.StringResources.cp20Ar5uOTg(143360);
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = Resources.StringResources.cp20Ar5uOTg(157290);
            // 
            // TrayPopupForm
            // 
            this.BackColor = Color.LightSkyBlue;
            this.ClientSize = new Size(268, 162);
            this.ControlBox = false;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PicClose);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = Resources.StringResources.cp20Ar5uOTg(157304);
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.MouseLeave += new EventHandler(this.TrayPopupForm_MouseLeave);
            this.MouseMove += new MouseEventHandler(this.TrayPopupForm_MouseMove);
            ((ISupportInitialize)this.PicClose).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Animation
        private Rectangle targetBounds;
        private bool isMouseOver;
        private PopupState state;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
		private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

		protected PopupState State {
            get { return state; }
            set { state = value; }
        }

		public TrayPopupForm() {
            InitializeFormBase(this);
            InitializeComponent();
            HideTimer.Stop();
            var workingArea = Screen.GetWorkingArea((Control)this);
            // The target area is taken once, from the working area at construction time, and keeps
            // a 1 px margin from the right and bottom edges.
            targetBounds = new Rectangle(workingArea.Right - Width - 1, workingArea.Bottom - Height - 1, Width, Height);
		}

		// 构造函数开头对基类构造的调用，无事可做
		static void InitializeFormBase(object o)
		{
		}

		private void HideTimer_Tick(object sender, EventArgs e) {
            switch (State) {
                case PopupState.Appearing: {
                    // Height grows by 12 per tick, which rarely lands exactly on the target, so
                    // the last step snaps to targetBounds. For example, with a height of 162 it
                    // grows 0, 12, …, 156 over 13 ticks, then snaps to 162 on the next tick.
                    if (Height > targetBounds.Height - 12) {
                        HideTimer.Stop();
                        SetBounds(targetBounds.X, targetBounds.Y, targetBounds.Width, targetBounds.Height);
                        State = PopupState.Visible;
                        HideTimer.Interval = 5000;
                        HideTimer.Start();
                    } else {
                        SetBounds(targetBounds.X, Top - 12, targetBounds.Width, Height + 12);
                    }
                    break;
                }
                case PopupState.Visible: {
                    // Once the 5 s display time ends, ticks switch to 100 ms. While the mouse
                    // rests on the popup it stays Visible and is checked again every tick.
                    HideTimer.Stop();
                    HideTimer.Interval = 100;
                    if (!isMouseOver) {
                        State = PopupState.Disappearing;
                    }
                    HideTimer.Start();
                    break;
                }
                case PopupState.Disappearing: {
                    // If the mouse comes back while the popup is sliding away, it grows back up
                    // instead of hiding.
                    if (isMouseOver) {
                        State = PopupState.Appearing;
                    } else if (Top > targetBounds.Bottom - 12) {
                        Hide();
                        State = PopupState.Hidden;
                    } else {
                        SetBounds(targetBounds.X, Top + 12, targetBounds.Width, Height - 12);
                    }
                    break;
                }
            }
        }

        private void TrayPopupForm_MouseMove(object sender, MouseEventArgs e) => isMouseOver = true;

        private void TrayPopupForm_MouseLeave(object sender, EventArgs e) => isMouseOver = false;

        #endregion
    }
}
