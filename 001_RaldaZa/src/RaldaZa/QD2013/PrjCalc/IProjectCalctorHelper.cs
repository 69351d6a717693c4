using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 导出等处使用的工程计算帮助
    /// </summary>
    public interface IProjectCalctorHelper
    {
        /// <summary>工程规模</summary>
        InfoItem ProjectScale { get; }
        FyTable CalcFyTable(XmItem xmItem);
        FyTable CalcZhdjByXmItem(XmItem xmItem);
        FyTable GetFyTable(XmItem xmItem);
        FyTable getFyTable(XmItem xmItem);
        FyTable GetFyItem(XmItem xmItem);
        FyTable GetSjSum_CollectTable(XmItem xmItem);
        /// <summary>校算项目</summary>
        void Jiaosuan(XmItem xmItem, bool force);
        /// <summary>按精度设置（xml）中 key 的位数取舍，无设置时用 defaultDigits（负数为不取舍）</summary>
        double RoundByXmlSet(double value, string key, int defaultDigits);
    }
}
