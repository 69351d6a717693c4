/*
 * Turns report configuration objects into XML elements: a ReportItem becomes an "Item" element
 * with eight attributes, and a ReportGroup becomes a "Group" element with two. Each value is
 * converted to text with ToStr. The two extension methods are independent and neither adds child
 * elements, so nesting items under their group is left to the caller.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Report.GenerateData;
using System.Xml.Linq;

namespace RaldaZa.QD2013.Report.GenerateNewData
{
    public static class ReportConfigExtend
    {

        public static XElement GenReportItemXElement(this ReportItem reportItem)
        {
            XElement itemElement = new XElement("Item");
            itemElement.Add(
                new XAttribute("Name", reportItem.Name.ToStr()),
                new XAttribute("Path", reportItem.Path.ToStr()),
                new XAttribute("IsSelected", reportItem.Cy.ToStr()),
                new XAttribute("IsSelectedOn1", reportItem.Hxb.ToStr()),
                new XAttribute("Checked", reportItem.Checked.ToStr()),
                new XAttribute("Remark", reportItem.Remark.ToStr()),
                new XAttribute("FreezeRowNum", reportItem.FreezeRowNum.ToStr()),
                new XAttribute("FreezeColNum", reportItem.FreezeColNum.ToStr())
                );
            return itemElement;
        }

        public static XElement GenReportGroupXElement(this ReportGroup reportGroup)
        {
            XElement groupElement = new XElement("Group");
           
            groupElement.Add(
                new XAttribute("Name", reportGroup.GroupName.ToStr()),                
                new XAttribute("Diretory", reportGroup.Directory.ToStr())               
                );
            return groupElement;
        }
    }
}
