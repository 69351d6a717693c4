using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    /// <summary>
    /// 重庆指标导则导出
    /// </summary>
    public partial class 重庆指标导则导出
    {
    }
}
