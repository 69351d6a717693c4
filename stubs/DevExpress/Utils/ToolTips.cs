// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipLocation { }
    public enum ToolTipAnchor { }
    public enum ToolTipStyle { }
    public enum ToolTipType { }

    public class ToolTipItem
    {
        public string Text { get; set; }
        public Image Image { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
    }
    public class ToolTipTitleItem : ToolTipItem { }

    public class ToolTipItemCollection : List<ToolTipItem>
    {
        public ToolTipItem Add(string text) { var i = new ToolTipItem { Text = text }; Add(i); return i; }
    }

    public class SuperToolTipSetupArgs
    {
        public ToolTipItem Title { get; set; } = new ToolTipTitleItem();
        public ToolTipItem Contents { get; set; } = new ToolTipItem();
        public ToolTipItem Footer { get; set; } = new ToolTipItem();
    }

    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        public bool IsEmpty => Items.Count == 0;
        public void Setup(SuperToolTipSetupArgs info)
        {
            Items.Clear();
            if (!string.IsNullOrEmpty(info.Title.Text)) Items.Add(info.Title);
            if (!string.IsNullOrEmpty(info.Contents.Text)) Items.Add(info.Contents);
            if (!string.IsNullOrEmpty(info.Footer.Text)) Items.Add(info.Footer);
        }
        public override string ToString() => string.Join(Environment.NewLine, Items.ConvertAll(i => i.Text));
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text) { Object = obj; Text = text; }
        public object Object { get; set; }
        public string Text { get; set; }
    }

    public class ToolTipControllerEventArgsBase : EventArgs
    {
        public Control SelectedControl { get; protected set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : ToolTipControllerEventArgsBase
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, ToolTipControlInfo info, Point controlMousePosition)
        { SelectedControl = control; Info = info; ControlMousePosition = controlMousePosition; }
        public ToolTipControlInfo Info { get; set; }
        public Point ControlMousePosition { get; }
    }
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }
        public int InitialDelay { get => tip.InitialDelay; set => tip.InitialDelay = value; }
        public int ReshowDelay { get => tip.ReshowDelay; set => tip.ReshowDelay = value; }
        public bool Rounded { get; set; }
        public bool ShowBeak { get; set; }
        public ToolTipAnchor ToolTipAnchor { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public ToolTipStyle ToolTipStyle { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }
}
