/*
 * Gives the generic BllCache a factory for CLZCBll objects. Each one is built from the database
 * path and an empty second argument.
 */
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Data.Core.CommonUtility;
using RaldaZa.QD2013.Data.Core;
using RaldaZa.QD2013.Data.Core.Material;

namespace RaldaZa.QD2013.DataCenter.DataCache
{

    /// <summary>
    /// 材料暂存编辑记录数据库的缓存
    /// </summary>
    public class CLZCBllDbCache : BllCache<CLZCBll>
    {
        protected override CLZCBll NewBall(string path)
        {
            return new CLZCBll(path, "");
        }
    }
}
