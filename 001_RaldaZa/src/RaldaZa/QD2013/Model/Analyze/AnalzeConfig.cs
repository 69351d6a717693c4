using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.Model.Analyze
{
    /// <summary>
    /// 分析变量配置文件：数据准备项(PrepareCalcItem)与变量规则(GsRule)
    /// </summary>
    public class AnalzeConfig
    {
        public AnalzeConfig(string fileName)
        {
            XElement root = XElement.Load(fileName);
            PrepareCalcItems = root.DescendantsAndSelf("PrepareCalcItem").Select(x => new PrepareCalcItem(x)).ToList();
            GsRuleList = root.DescendantsAndSelf("GsRule").Select(x => new GsRule(x)).ToList();
        }

        public List<PrepareCalcItem> PrepareCalcItems { get; private set; }
        public List<GsRule> GsRuleList { get; private set; }
    }

    /// <summary>数据准备项：变量及其表达式</summary>
    public class PrepareCalcItem
    {
        public PrepareCalcItem(XElement element)
        {
            Element = element;
            Var = (string)element.Attribute("Var");
            Exp = (string)element.Attribute("Exp");
        }

        public XElement Element { get; private set; }
        public string Var { get; set; }
        public string Exp { get; set; }
    }

    /// <summary>变量规则</summary>
    public class GsRule
    {
        public GsRule(XElement element)
        {
            Element = element;
            Group = (string)element.Attribute("kscGroup");
            Name = (string)element.Attribute("kscName");
            Var = (string)element.Attribute("kscVar");
            Match = (string)element.Attribute("kscMatch");
            Dw = (string)element.Attribute("kscDW");
            Ljsd = (string)element.Attribute("Ljsd");
        }

        public XElement Element { get; private set; }
        public string Group { get; set; }
        public string Name { get; set; }
        public string Var { get; set; }
        public string Match { get; set; }
        public string Dw { get; set; }
        public string Ljsd { get; set; }
    }
}
