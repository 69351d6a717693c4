/*
 * Describes one cost template as a set of XML attributes, with nested templates forming a tree.
 * Each child is written as another CostTemplate element inside its parent, and a new instance
 * starts with an empty child list before InitCostTempltesInfo runs.
 */
using System;
using System.Collections.Generic;

namespace RaldaZa.QD2013.Model
{
    [Serializable]
    public partial class CostTemplate
    {

        /// <summary>
        /// Numeric attribute; the text properties below are left out of the XML when null, since
        /// XmlSerializer omits null attributes.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute()]
        public int ID { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public string BM { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public string XMBM { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public string Name { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public string Var { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public string RateVar { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public string Alias { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public string CalFormula { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public string CExp { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public string CnJSS { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public string CalMethod { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public string RateSrc { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public string LX { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public string Units { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public string LXBS { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public string QDBH { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public string ISHJX { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public string ParentId { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public string Remark { get; set; }
        [System.Xml.Serialization.XmlAttribute()]
        public string FBJJSS { get; set; }
        /// <summary>
        /// Written as "true" or "false", and as a value type it always appears in the XML.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute()]
        public bool Bkjz { get; set; }

        /// <summary>
        /// The element name is given on the list itself, so children appear directly as repeated
        /// CostTemplate elements with no wrapping element.
        /// </summary>
        [System.Xml.Serialization.XmlElement("CostTemplate")]
        public List<CostTemplate> ChildTemplates;

        /// <summary>
        /// XmlSerializer uses this public parameterless constructor to create each template,
        /// including every nested child.
        /// </summary>
        public CostTemplate()
        {
            // The list is created before InitCostTempltesInfo runs, so that method sees a list and
            // not null.
            ChildTemplates = new List<CostTemplate>();
            InitCostTempltesInfo();
        }
    }
}
