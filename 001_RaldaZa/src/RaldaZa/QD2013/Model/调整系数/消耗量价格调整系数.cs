using System.Xml.Linq;

namespace RaldaZa.QD2013.Model.调整系数
{
    /// <summary>
    /// 消耗量及价格调整系数.xml 中 infos 下的一个 info: 一个可选的系数。
    /// </summary>
    public class 消耗量价格调整系数
    {
        public 消耗量价格调整系数(XElement info)
        {
            Val = (string)info.Attribute("val");
        }

        public string Val { get; private set; }
    }
}
