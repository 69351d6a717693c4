/*
 * Root holding top-level fee-condition templates as repeated FeeConditionTemplate elements, plus a
 * BeginID attribute.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Data.Core.Template.Model
{
    [Serializable]
    public class FeeConditionTemplates
    {
        [XmlElement]
        public List<FeeConditionTemplate> FeeConditionTemplate;
        [XmlAttribute]
        public string BeginID { get; set; }
        public FeeConditionTemplates()
        {
            // Keeps the list non-null even when the document has no templates.
            this.FeeConditionTemplate = new List<FeeConditionTemplate>();
        }
    }
}
