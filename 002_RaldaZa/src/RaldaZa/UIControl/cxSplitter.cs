using System.Windows.Forms;

namespace RaldaZa.UIControl
{
    public enum cxSplitterHotZoneStyle
    {
        None,
        MediaPlayer8
    }

    /// <summary>Splitter whose associated control (given by name) it sizes.</summary>
    public class cxSplitter : Splitter
    {
        public string AssociatedControl { get; set; }

        public cxSplitterHotZoneStyle HotZoneStyle { get; set; }

        public int SizePercent { get; set; }
    }
}
