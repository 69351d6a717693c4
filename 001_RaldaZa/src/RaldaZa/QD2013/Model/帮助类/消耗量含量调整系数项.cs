using System.Xml.Linq;

namespace RaldaZa.QD2013.Model.帮助类
{
    /// <summary>
    /// 消耗量含量调整系数.xml 的一项: 编号和一般计税、简易计税下的系数。
    /// </summary>
    public class 消耗量含量调整系数项
    {
        public 消耗量含量调整系数项(XElement element)
        {
            Bh = (string)element.Attribute("Bh");
            YbJsXs = (double?)element.Attribute("YbJsXs") ?? 0;
            JyJsXs = (double?)element.Attribute("JyJsXs") ?? 0;
        }

        public string Bh { get; private set; }

        public double YbJsXs { get; private set; }

        public double JyJsXs { get; private set; }
    }
}
