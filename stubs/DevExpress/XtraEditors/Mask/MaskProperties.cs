// Stand-in for the DevExpress UI suite: a plain Windows Forms replacement, not the real library.

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { Regular }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = string.Empty;
        public bool UseMaskAsDisplayFormat { get; set; }
        public void Assign(MaskProperties m) { MaskType = m.MaskType; EditMask = m.EditMask; UseMaskAsDisplayFormat = m.UseMaskAsDisplayFormat; }
    }
}
