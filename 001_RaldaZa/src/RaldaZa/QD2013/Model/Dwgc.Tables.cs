namespace RaldaZa.QD2013.Model
{
    public partial class Dwgc
    {
        public QzzhdjSetting QzzhdjSetting { get; set; } = new QzzhdjSetting();

        public ShGcTable ShGcTable { get; set; }
    }
}
