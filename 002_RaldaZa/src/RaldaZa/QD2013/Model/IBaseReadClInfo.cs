namespace RaldaZa.QD2013.Model
{
    public interface IBaseReadClInfo : IClBh
    {
        string MC { get; }
        string GG { get; }
        string DW { get; }
        string LB { get; }
    }
}
