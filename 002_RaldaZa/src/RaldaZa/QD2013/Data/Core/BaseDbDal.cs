/*
 * Holds one process-wide static switch, isUseDbCache, that BaseFileDbDal<TDbHelper>.OpenDb reads
 * to decide whether database helpers are cached and reused.
 */
using RaldaZa.QD2013.Data.Common.Utils;

namespace RaldaZa.QD2013.Data.Core
{
    public class BaseDbDal
    {
        // 是否启用缓存-- 目前认为这个参数只适合客户端,否则会导致服务端缓存数量过大
        public static bool isUseDbCache = false;
    }
}
