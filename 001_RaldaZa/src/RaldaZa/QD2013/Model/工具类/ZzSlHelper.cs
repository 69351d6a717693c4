using RaldaZa.QD2013.DataCenter.DataCache;

namespace RaldaZa.QD2013.Model.工具类
{
    /// <summary>
    /// 增值税率：按材料编号从人材机库取（未给库时用默认库），库中没有时为 0
    /// </summary>
    public static class ZzSlHelper
    {
        public static double GetZzsl(string bh, ClkCache clk)
        {
            IMaterialData mat = (clk ?? DataCenterCache.DefRcj)?.GetMat(bh);
            return mat == null ? 0d : mat.ZZSL;
        }
    }
}
