using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.PrjCalc;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QDBusiness.自动调价
{
    /// <summary>
    /// 目标值：目录（工程）的金额
    /// </summary>
    public class CatalogJeTargetValue
    {
        private ProjectCalctorOfDw calctor;

        public CatalogJeTargetValue(GcCatalog catalog, double target)
        {
            Catalog = catalog;
            Target = target;
        }

        public GcCatalog Catalog { get; private set; }

        public double Target { get; private set; }

        //重算目录所在的工程（如工作区的计算器：先算工程，再由下而上算各目录），返回目录的金额
        public double Calc()
        {
            Document document = Catalog.GetDocument() ?? Catalog as Document;
            if (document != null)
            {
                if (calctor == null)
                    calctor = new ProjectCalctorOfDw(new PrjectRule(), new HlTotalRuleTable());
                Global.CurDocument = document;
                calctor.Calc(document, true);
                calctor.DoCalcGcCatalog(document);
            }
            return Catalog.JE;
        }
    }

    /// <summary>
    /// 把各调整项的值写到其对象上
    /// </summary>
    public class TargetValueAdjuster
    {
        public void AdjustTo(TargetValueAdjustItem item, double value)
        {
            if (item.AdjustObject != null)
                item.AdjustObject.AdjustValueTo(item.ValueType, value);
        }

        //有新值的各项取其新值
        public void AdjustTo(List<TargetValueAdjustItem> items)
        {
            foreach (TargetValueAdjustItem item in items)
            {
                if (item.NewValue.HasValue)
                    AdjustTo(item, item.NewValue.Value);
            }
        }
    }

    /// <summary>
    /// 自动调价：各调整项在其范围内按同一比例调整，使目标目录的金额达到目标值
    /// </summary>
    public class AutoAdjustPriceHelper
    {
        private readonly CatalogJeTargetValue target;

        public readonly TargetValueAdjuster adjuster = new TargetValueAdjuster();

        public AutoAdjustPriceHelper(CatalogJeTargetValue target)
        {
            this.target = target;
            CatalogIdJeDict = new Dictionary<long, double>();
        }

        //调整后目标目录及其下各目录的金额，按目录标识
        public Dictionary<long, double> CatalogIdJeDict { get; private set; }

        /// <summary>
        /// 求各选中项的新值（NewValue）：比例 t 从 0（各项取下限）到 1（各项取上限），金额随 t 增减，
        /// 用割线法（Illinois）求金额等于目标值的 t，至多试算 maxCount 次；目标在范围外时取最近的一端。
        /// 试算时改动工程，算完恢复各含量原来的值并重算，工程不变；调整后的各目录金额记在 CatalogIdJeDict。
        /// </summary>
        public OneKeyResult BatchAdjust(List<TargetValueAdjustItem> items, int maxCount)
        {
            List<TargetValueAdjustItem> list = items.Where(i => i.XZ && i.Limit != null).ToList();
            CatalogIdJeDict.Clear();
            //各含量原来的单价、数量，试算后逐条恢复
            var saved = list.Where(i => i.AdjustObject != null).SelectMany(i => i.AdjustObject.Lines).Distinct()
                .Select(h => new { Line = h, h.DJ, h.SL, h.JcSl }).ToList();
            try
            {
                Func<double, double> f = t =>
                {
                    list.ForEach(i => adjuster.AdjustTo(i, i.ValueAt(t)));
                    return target.Calc() - target.Target;
                };
                double lo = 0, hi = 1;
                double fLo = f(lo), fHi = f(hi);
                double t0;
                if (fHi <= 0)
                    t0 = hi;
                else if (fLo >= 0)
                    t0 = lo;
                else
                {
                    t0 = hi;
                    int side = 0;
                    for (int n = 2; n < maxCount; n++)
                    {
                        t0 = (lo * fHi - hi * fLo) / (fHi - fLo);
                        double f0 = f(t0);
                        if (Math.Abs(f0) < 1e-6 || hi - lo < 1e-12)
                            break;
                        if (f0 < 0)
                        {
                            lo = t0;
                            fLo = f0;
                            if (side == -1)
                                fHi /= 2;
                            side = -1;
                        }
                        else
                        {
                            hi = t0;
                            fHi = f0;
                            if (side == 1)
                                fLo /= 2;
                            side = 1;
                        }
                    }
                }
                list.ForEach(i => i.NewValue = i.ValueAt(t0));
                f(t0);
                target.Catalog.ForEachCatalogs<GcCatalog>(c => CatalogIdJeDict[c.Ident] = c.JE, true, true);
                CatalogIdJeDict[target.Catalog.Ident] = target.Catalog.JE;
            }
            finally
            {
                list.ForEach(i => adjuster.AdjustTo(i, i.OriValue));
                foreach (var x in saved)
                {
                    x.Line.DJ = x.DJ;
                    x.Line.SL = x.SL;
                    x.Line.JcSl = x.JcSl;
                    x.Line.SetCalced(false, true);
                }
                target.Calc();
            }
            return new OneKeyResult();
        }
    }
}
