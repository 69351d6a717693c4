namespace RaldaZa.QD2013.Model
{
    public interface IClBh
    {
        string BH { get; }
    }
}
