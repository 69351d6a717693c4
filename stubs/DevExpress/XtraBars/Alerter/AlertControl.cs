// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Alerter
{
    public enum AlertFormShowingEffect { MoveHorizontal }

    public class AlertInfo
    {
        public AlertInfo(string caption, string text) { Caption = caption; Text = text; }
        public string Caption { get; set; }
        public string Text { get; set; }
    }

    public class AlertFormCore : Form
    {
        public AlertInfo AlertInfo { get; protected set; }
        public double OpacityLevel { get => Opacity; set => Opacity = value; }
    }

    /// <summary>A small window with the caption and text that closes itself.</summary>
    public class AlertForm : AlertFormCore
    {
        readonly Timer timer = new Timer();
        public AlertForm(AlertControl owner, AlertInfo info)
        {
            AlertInfo = info;
            control = owner;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(300, 100);
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = info.Text });
            timer.Interval = 7000;
            timer.Tick += (s, e) => Close();
        }
        readonly AlertControl control;
        public AlertInfo Info => AlertInfo;
        protected override void OnShown(EventArgs e) { base.OnShown(e); timer.Start(); }
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            timer.Dispose();
            control.AlertFormList.Remove(this);
            base.OnFormClosed(e);
        }
    }

    public class AlertEventArgs : EventArgs
    {
        public AlertEventArgs(AlertForm form) { AlertForm = form; }
        public AlertForm AlertForm { get; }
    }

    public class AlertFormEventArgs : AlertEventArgs
    {
        public AlertFormEventArgs(AlertForm form, Point location) : base(form) { Location = location; }
        public Point Location { get; set; }
    }

    public delegate void AlertFormEventHandler(object sender, AlertFormEventArgs e);

    public class AlertControl : Component
    {
        public AlertControl() { }
        public AlertControl(IContainer container) { container?.Add(this); }
        public bool AllowHtmlText { get; set; }
        public bool ShowPinButton { get; set; } = true;
        public AlertFormShowingEffect FormShowingEffect { get; set; }
        public LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new LookAndFeel.UserLookAndFeel(null);
        public List<AlertForm> AlertFormList { get; } = new List<AlertForm>();
        public event AlertFormEventHandler BeforeFormShow;

        public void Show(Form owner, string caption, string text) { Show(owner, new AlertInfo(caption, text)); }
        public void Show(Form owner, AlertInfo info)
        {
            AlertForm f = new AlertForm(this, info);
            Rectangle wa = Screen.PrimaryScreen.WorkingArea;
            AlertFormEventArgs e = new AlertFormEventArgs(f, new Point(wa.Right - f.Width, wa.Bottom - f.Height));
            BeforeFormShow?.Invoke(this, e);
            f.Location = e.Location;
            f.Text = info.Caption;
            AlertFormList.Add(f);
            f.Show(owner);
        }
    }
}
