using System;
using System.Linq;

namespace RaldaZa.QD2013.Model
{
    /// <summary>
    /// 清单编码：按清单编码的前九位分组，组内按先后给出顺序码 001、002……
    /// </summary>
    public class QdBmHelper
    {
        private readonly GcCatalog catalog;
        private readonly bool onlyEmpty;

        /// <summary>onlyEmpty 为真时只给没有顺序码的清单编码</summary>
        public QdBmHelper(GcCatalog catalog, bool onlyEmpty)
        {
            this.catalog = catalog;
            this.onlyEmpty = onlyEmpty;
        }

        /// <summary>目录下的清单重新编码；编码要改的清单先交给 changing（记备忘），再改</summary>
        public void GenFirstBm(GcCatalog scope, Action<XmItem> changing)
        {
            foreach (var group in (scope ?? catalog).GetXmItems(XmListType.All, true).Where(x => x.IsQdx() && x.BH != null && x.BH.Length >= 9).GroupBy(x => QdBmUtils.GetBh(x.BH)))
            {
                int xh = 0;
                foreach (XmItem qd in group)
                {
                    xh++;
                    if (onlyEmpty && qd.BH.Length >= 12)
                        continue;
                    string bh = group.Key + xh.ToString("000");
                    if (qd.BH == bh)
                        continue;
                    changing?.Invoke(qd);
                    qd.BH = bh;
                }
            }
        }
    }
}
