using System.Xml.Linq;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.QDBusiness.exports
{
    /// <summary>
    /// 导则导出的公共基类：写 XML 节点、属性，读费用项、计算值
    /// </summary>
    public abstract class DzExportBase
    {
        public IDocumentWorkspace Workspace { get; set; }

        // 0 写 "0"；科学计数法改写为小数
        protected static string NumText(double value)
        {
            string s = value == 0 ? "0" : value.ToString("G");
            if (s.Contains("E") || s.Contains("e"))
            {
                s = ((decimal)value).ToString("G");
            }
            return s;
        }

        static string Cut(string value, int maxLength)
        {
            value = value ?? "";
            return maxLength > 0 && value.Length > maxLength ? value.Substring(0, maxLength) : value;
        }

        protected XElement AddChildElement(XElement parent, string name)
        {
            XElement element = new XElement(name);
            parent.Add(element);
            return element;
        }

        protected XElement CreateElement(XElement parent, string name) => AddChildElement(parent, name);

        // 每次调用新增一个子节点

        // 子节点的值
        protected void SetNodeValue(XElement element, string name, object value)
        {
            element.SetElementValue(name, value is double d ? NumText(d) : (value ?? "").ToString());
        }

        protected void SetNodeNumber(XElement element, string name, object value) => SetNodeValue(element, name, value is string s ? ToDouble(s) : value);

        protected XElement addChildNode(XElement parent, string name, object value = null)
        {
            XElement element = AddChildElement(parent, name);
            if (value != null)
            {
                element.Value = value is double d ? NumText(d) : value.ToString();
            }
            return element;
        }

        protected void SetAttr(XElement element, string name, object value) => SetAttribute(element, name, value);

        protected void SetAttribute(XElement element, string name, object value)
        {
            element.SetAttributeValue(name, value is double d ? NumText(d) : (value ?? "").ToString());
        }

        protected void AddAttribute(XElement element, string name, object value) => SetAttribute(element, name, value);

        protected void SetValue(XElement element, string name, object value, int maxLength = 0)
        {
            SetAttribute(element, name, value is string s ? Cut(s, maxLength) : value);
        }

        protected void SetXmlValue(XElement element, string name, object value) => SetAttribute(element, name, value);

        protected void SetString(XElement element, string name, string value, int maxLength = 0)
        {
            element.SetAttributeValue(name, Cut(value, maxLength));
        }

        protected void SetNumber(XElement element, string name, double value, int digits = -1)
        {
            element.SetAttributeValue(name, NumText(digits < 0 ? value : RoundValue(value, digits)));
        }

        protected void SetInt(XElement element, string name, int value)
        {
            element.SetAttributeValue(name, value);
        }

        protected void SetBool(XElement element, string name, bool value)
        {
            element.SetAttributeValue(name, value);
        }

        protected double RoundValue(double value, int digits = 2) => GcMathEx.Round(value, digits);

        protected bool IsZero(double value) => value.IsEqZero();

        protected double ToDouble(object value)
        {
            double d;
            return value != null && double.TryParse(value.ToString(), out d) ? d : 0d;
        }

        protected string GetFyName(object fyItem) => ((FyItem)fyItem).MC;

        protected string GetFyCode(object fyItem) => ((FyItem)fyItem).BH;

        protected double GetFyRate(object fyItem) => ((FyItem)fyItem).FL;

        protected double GetFyAmount(object fyItem) => ((FyItem)fyItem).HJ;

        protected FyList GetFyChildren(object fyItem) => ((FyItem)fyItem).FyItems;

        protected object GetFyItems(object table) => ((FyTable)table).FyItems;

        protected object GetXmItems(object catalog) => ((GcCatalog)catalog).XmItems;

        protected double GetInfoValue(object infoItem) => ((IInfoItem)infoItem).Value;

        protected double GetCalcedValue(ICalcedInfo info, string name) => info == null ? 0d : info.GetFyValue(name);

        // 当前省份配置文件
        protected object GetResource(object fileName) => QdPath.GetCurProvinceConfigFile((string)fileName);

        protected string LookupString(int id) => HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(id);

        protected string xStr(int id) => HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(id);
    }
}
