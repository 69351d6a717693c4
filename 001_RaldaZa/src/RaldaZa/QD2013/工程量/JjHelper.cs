/*
 * Copies a unit price onto a measure item's price fields.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.工程量
{
    /// <summary>
    /// 措施项目计算的帮助类
    /// </summary>
    public static class JjHelper
    {
        /// <summary>
        /// 同步数据
        /// </summary>
        public static void SynchronizeJj(HLItem firstZcItem, double dj, Document document)
        {
            string bh = firstZcItem.GetYBh();
            string lx = bh.Substring(0, 4);
            string bhNo = bh.Substring(4);

            // The four-letter prefix and the numeric rest of the code decide this case; for
            // example, "QDAQ1001" gives 1001 > 1000, so the JJ fields are set too.
            if ((lx == "QDAQ" && bhNo.TryToInt() > 1000)
                || (lx == "QDSC" && bhNo.TryToInt() > 1000)
                || firstZcItem.LB == "临时设施费")
            {
                firstZcItem.JJ = dj;
                firstZcItem.SQJJ = dj;
                firstZcItem.SHJJ = dj;
            }
            // SQDJ and SHDJ are set in every case.
            firstZcItem.SQDJ = dj;
            firstZcItem.SHDJ = dj;
        }
    }
}
