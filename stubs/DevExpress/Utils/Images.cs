// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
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
        public ImageList ImageList => list;
        public void BeginInit() { }
        public void EndInit() { }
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
}

namespace DevExpress.Utils.Svg
{
    public class SvgImage
    {
        public double Width { get; set; }
        public double Height { get; set; }
    }
}
