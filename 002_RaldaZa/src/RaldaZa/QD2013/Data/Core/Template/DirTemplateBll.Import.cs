using System.Xml.Linq;

namespace RaldaZa.QD2013.Data.Core.Template
{
    public partial class DirTemplateBll
    {
        // 导入模板时新建的一节：按序号编号，带一个放文字的 shapes
        private XElement NewElement(int id, string name)
        {
            XElement element = new XElement(name);
            element.SetAttributeValue("id", id);
            element.Add(new XElement("shapes"));
            return element;
        }

        // 导入模板时一节中的一段文字
        private XElement NewContentElement(int id)
        {
            XElement element = new XElement("content");
            element.SetAttributeValue("id", id);
            return element;
        }
    }
}
