using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.DataCenter.DataCache
{
    /// <summary>
    /// 计价数据缓冲接口
    /// </summary>
    public interface IJjDataCache
    {
        /// <summary>
        /// 获取材料、机械、人工信息
        /// </summary>
        IMaterialData GetMaterialData(string bh, string Jjkmc);
        /// <summary>
        /// 提取基价材料
        /// </summary>
        IMaterialData GetMaterialData(IBaseReadClInfo clInfo);
    }
}
