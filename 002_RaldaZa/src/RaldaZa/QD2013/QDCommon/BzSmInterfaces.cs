using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    /// <summary>
    /// 更新编制说明
    /// </summary>
    public interface IUpdateBzSm
    {
        void UpdateBZSMRTF(IBzSm bzsm);
    }

    /// <summary>
    /// 报表中的编制说明
    /// </summary>
    public interface IDoReportBzSm
    {
    }
}
