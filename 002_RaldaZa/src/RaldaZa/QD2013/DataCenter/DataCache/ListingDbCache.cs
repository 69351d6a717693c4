/*
 * Gives the generic BllCache a factory for ListingBll objects, built from the database path and an
 * empty second argument. It holds no caching logic of its own.
 */
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Data.Core.CommonUtility;
using RaldaZa.QD2013.Data.Core;
using RaldaZa.QD2013.Data.Core.Listing;

namespace RaldaZa.QD2013.DataCenter.DataCache
{

    /// <summary>
    /// 清单数据库的缓存，除了定时更新库超时外，用修改库文件最后操作时间判断是否需要重新打开库
    /// </summary>
    public class ListingDbCache : BllCache<ListingBll>
    {
        protected override ListingBll NewBall(string path)
        {
            return new ListingBll(path, "");
        }
    }
}
