using System;
using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 导出等处的工程计算帮助：计算交给当前文档工作区的计算器（ICalcer），费用表取项目自己的
    /// </summary>
    public class ProjectCalcHelper : IProjectCalctorHelper
    {
        private static ICalcer Calcer => AppWorkspace1.GoldAppWorkspace?.ActiveDocumentWorkspace?.Calcer;

        //工程规模
        public InfoItem ProjectScale { get; } = new InfoItem();

        //校算项目
        public void Jiaosuan(XmItem xmItem, bool force)
        {
            Calcer?.CalcElement(xmItem, force);
        }

        public FyTable CalcZhdjByXmItem(XmItem xmItem) => Calcer?.CalcZhdjByXmItem(xmItem) ?? GetFyTable(xmItem);

        public FyTable CalcFyTable(XmItem xmItem)
        {
            Jiaosuan(xmItem, false);
            return xmItem.FyTable ?? GetFyTable(xmItem);
        }

        //综合单价表
        public FyTable GetFyTable(XmItem xmItem) => xmItem.GetFyTable(false);

        public FyTable getFyTable(XmItem xmItem) => GetFyTable(xmItem);

        public FyTable GetFyItem(XmItem xmItem) => GetFyTable(xmItem);

        public FyTable GetSjSum_CollectTable(XmItem xmItem) => GetFyTable(xmItem);

        public double RoundByXmlSet(double value, string key, int defaultDigits)
        {
            return defaultDigits < 0 ? value : Math.Round(value, defaultDigits);
        }

        //重算：文档算整个工程，其他元素算它自己
        public void Calc(object element, CalcParams param)
        {
            if (element is Document)
                Calcer?.CalcProject(true);
            else if (element is Element)
                Calcer?.CalcElement((Element)element, true);
        }
    }
}
