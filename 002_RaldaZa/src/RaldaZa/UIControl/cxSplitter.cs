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
        // The designers give it a transparent back colour, which a control takes only with this style.
        public cxSplitter()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public string AssociatedControl { get; set; }

        public cxSplitterHotZoneStyle HotZoneStyle { get; set; }

        public int SizePercent { get; set; }
    }
}
