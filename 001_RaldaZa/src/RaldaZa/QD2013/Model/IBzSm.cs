namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 说明文字（RTF）
    /// </summary>
    public interface IBzSm
    {
        string DataAsRtf { get; set; }

        string TempleteDataAsRtf { get; set; }
    }
}
