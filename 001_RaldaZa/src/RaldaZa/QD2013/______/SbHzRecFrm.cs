namespace RaldaZa.QD2013.设备汇总扩展
{
    /// <summary>
    /// 设备汇总扩展's record page, written from its band helper (SbHzRecBandHelper), which reads
    /// only its workspace to refresh it.
    /// </summary>
    public class SbHzRecFrm : BaseDocumentExpansionView
    {
    }
}
