using System;
using System.Linq;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 导出等处的工程计算：项目交其工作区的计算器校算（有时），费用表按项目的计算值重算
    /// </summary>
    public class ProjectCalcHelper : IProjectCalctorHelper
    {
        private readonly FyCxCalctorForYg fyCalctor = new FyCxCalctorForYg(new PrjectRule());

        //工程规模：这里不算规模（工程计算器未在构建中），值为 0
        public InfoItem ProjectScale { get; } = new InfoItem();

        private static ICalcer GetCalcer(Element element)
        {
            Document doc = element?.GetDocument();
            return AppWorkspace1.GoldAppWorkspace?.OfType<IDocumentWorkspace>().FirstOrDefault(w => w.Document == doc)?.Calcer;
        }

        private FyTable Recalc(XmItem xmItem, FyTable table)
        {
            if (table != null)
                fyCalctor.CalcFyCx(table, xmItem.CalcedInfo == null ? null : new VariableProc(xmItem.CalcedInfo.DoOnVariable), null);
            return table;
        }

        public void Jiaosuan(XmItem xmItem, bool force)
        {
            ICalcer calcer = GetCalcer(xmItem);
            if (calcer != null)
                calcer.CalcElement(xmItem, force);
            else
                Recalc(xmItem, xmItem.GetFyTable(false));
        }

        //综合单价表
        public FyTable GetFyTable(XmItem xmItem)
        {
            Jiaosuan(xmItem, false);
            return xmItem.GetFyTable(false);
        }

        public FyTable getFyTable(XmItem xmItem) => GetFyTable(xmItem);

        public FyTable CalcZhdjByXmItem(XmItem xmItem) => GetCalcer(xmItem)?.CalcZhdjByXmItem(xmItem) ?? GetFyTable(xmItem);

        //项目自己的费用表，没有时为综合单价表
        public FyTable CalcFyTable(XmItem xmItem) => xmItem.FyTable == null ? GetFyTable(xmItem) : Recalc(xmItem, xmItem.FyTable);

        public FyTable GetFyItem(XmItem xmItem) => CalcFyTable(xmItem);

        public FyTable GetSjSum_CollectTable(XmItem xmItem) => CalcFyTable(xmItem);

        //重算对象及其下的全部项目
        public void ResetAll(object activeObject, CalcParams calcParams)
        {
            if (!(activeObject is Element element))
                return;
            ICalcer calcer = GetCalcer(element);
            if (calcer != null)
                calcer.CalcElement(element, true);
            else
                element.ForEachXmItems(x => Recalc(x, x.GetFyTable(false)), true, true);
        }

        public void Calc(Document document, CalcParams calcParams) => ResetAll(document, calcParams);

        public double RoundByXmlSet(double value, string key, int defaultDigits)
        {
            int digits = ProjectCalcAccuracyHelper.GetElementAccuracy((Element)null, key, defaultDigits);
            return digits < 0 ? value : Math.Round(value, digits);
        }
    }
}
