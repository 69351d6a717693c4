// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.
using System.IO;
using System.Windows.Forms;

namespace DevExpress.XtraPdfViewer
{
    /// <summary>Holds the loaded PDF bytes; there is no renderer, so Print does nothing.</summary>
    public class PdfViewer : Control
    {
        private byte[] DocumentBytes { get; set; }
        public void LoadDocument(Stream stream) { MemoryStream m = new MemoryStream(); stream.CopyTo(m); DocumentBytes = m.ToArray(); }
        public void Print() { }
    }
}
