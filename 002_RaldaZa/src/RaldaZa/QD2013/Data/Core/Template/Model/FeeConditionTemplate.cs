/*
 * Describes one node of a fee-condition template tree for XmlSerializer: each scalar is a string
 * XML attribute, and child nodes nest as repeated FeeConditionTemplate elements, so a document can
 * hold any depth of nesting.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Data.Core.Template.Model
{
    [Serializable]
    public class FeeConditionTemplate
    {
        [XmlAttribute]
        public string ID { get; set; }
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string Var { get; set; }
        [XmlAttribute]
        public string EditorType { get; set; }
        [XmlAttribute]
        public string Content { get; set; }
        [XmlAttribute]
        public string ContentValue { get; set; }
        [XmlAttribute]
        public string FeeRange { get; set; }
        [XmlAttribute]
        public string FeeRangeValue { get; set; }
        [XmlAttribute]
        public string ParentId { get; set; }
        [XmlAttribute]
        public string Remark { get; set; }
        /// <summary>
        /// 子模板
        /// </summary>
        [XmlElement(ElementName = "FeeConditionTemplate")]
        public List<FeeConditionTemplate> ChildTemplates;
        public FeeConditionTemplate()
        {
            // Starting with an empty list means a node built in code or read without child
            // elements has an empty list rather than null.
            ChildTemplates = new List<FeeConditionTemplate>();
        }
    }
}
