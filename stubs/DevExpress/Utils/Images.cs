// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ImageCollection : Component, ISupportInitialize
    {
        readonly ImageList list = new ImageList { ColorDepth = ColorDepth.Depth32Bit };
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }
        public ImageList.ImageCollection Images => list.Images;
        public Size ImageSize { get => list.ImageSize; set => list.ImageSize = value; }
        public Color TransparentColor { get => list.TransparentColor; set => list.TransparentColor = value; }
        public ImageListStreamer ImageStream { get => list.ImageStream; set => list.ImageStream = value; }
        public ImageList ImageList => list;
        public void BeginInit() { }
        public void EndInit() { }
        public static implicit operator ImageList(ImageCollection c) => c?.list;
    }

    public class ImageOptions
    {
        public Image Image { get; set; }
        public Svg.SvgImage SvgImage { get; set; }
        public string Key { get; set; }
    }

    public class ImageCollectionImageOptions : ImageOptions
    {
        public int ImageIndex { get; set; } = -1;
        public object Images { get; set; }
        public object ImageList { get => Images; set => Images = value; }
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta) : base(buttons, clicks, x, y, delta) { }
        public DXMouseEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.Utils.Svg
{
    public class SvgImage
    {
        public double Width { get; set; }
        public double Height { get; set; }
    }
}
