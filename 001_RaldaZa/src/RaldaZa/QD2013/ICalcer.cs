using RaldaZa.QD2013.Model;

namespace RaldaZa.QD2013
{
    public enum CalcType
    {
        Project
    }

    /// <summary>工程计算器（IDocumentWorkspace.Calcer）</summary>
    public interface ICalcer
    {
        void Calc(CalcType type, bool force);
        void CalcProject(bool force);
        void CalcActiveCatalog(bool force);
        void CalcRelationActiveCatalog(bool force);
        void CalcElement(Element element, bool force);
        void CalcTopXm();
        double CalcExp(string expression);
        double CalcValue(string formula);
        FyTable CalcZhdjByXmItem(XmItem xmItem);
    }
}
