namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 信息价材料
    /// </summary>
    public interface IXxClInfo
    {
        string BH { get; }
        string LB { get; }
        string CLINFOBH { get; }
    }
}
