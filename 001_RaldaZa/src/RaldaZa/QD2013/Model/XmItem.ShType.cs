namespace RaldaZa.QD2013.Model
{
    public partial class XmItem
    {
        public ShType Type { get; set; }
    }

    public partial class HLItem
    {
        public ShType Type { get; set; }
    }

    public partial class GcCatalog
    {
        public ShType Type { get; set; }
    }

    public partial class FyItem
    {
        public ShType Type { get; set; }
    }
}
