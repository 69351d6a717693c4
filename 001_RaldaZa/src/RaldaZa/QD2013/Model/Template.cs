/*
 * XML-serializable template tree: a Template holds one CostTemplates, whose BeginID and Name
 * become attributes and whose list becomes repeated CostTemplate elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace RaldaZa.QD2013.Model
{
    [System.Serializable]
    public class Template
    {
        public Template()
        {
            // Created up front so a new Template serializes with a CostTemplates element rather
            // than omitting it.
            CostTemplates = new CostTemplates();
        }

        [System.Xml.Serialization.XmlElement()]
        public CostTemplates CostTemplates { get; set; }
    }

    [System.Serializable]
    public class CostTemplates
    {

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BeginID { get; set; }

        /// <summary>模板列表的名称（如“标准表”）</summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Name { get; set; }

        /// <summary>
        /// Items are written directly under CostTemplates without a wrapper element; the
        /// initializer keeps the list non-null when none exist.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CostTemplate")]
        public List<CostTemplate> CostTemplate = new List<CostTemplate>();



    }
}
