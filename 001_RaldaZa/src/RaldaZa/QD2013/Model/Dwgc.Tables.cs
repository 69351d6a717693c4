namespace RaldaZa.QD2013.Model
{
    public partial class Dwgc
    {
        public QzzhdjSetting QzzhdjSetting { get; set; }

        public ShGcTable ShGcTable { get; set; }
    }
}
