using System.Collections.Generic;

namespace RaldaZa.QD2013.DataCenter.DataCache
{
    /// <summary>
    /// Keeps one business object per database path, so repeated lookups share one instance.
    /// </summary>
    public abstract class BllCache<TBll>
    {
        /// <summary>
        /// Keys use the default string comparer, so paths differing only in case are separate
        /// entries.
        /// </summary>
        protected Dictionary<string, TBll> Blls = new Dictionary<string, TBll>();

        public TBll FindOrCreate(string path)
        {
            if (Blls.ContainsKey(path))
            {
                return Blls[path];
            }
            else
            {
                // There is no locking, so concurrent first calls for the same path must be
                // synchronized by the caller, or Add throws on the duplicate key.
                TBll data = NewBall(path);
                Blls.Add(path, data);
                return data;
            }
        }

        /// <summary>
        /// 创建新的对象
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        protected abstract TBll NewBall(string path);
    }
}
