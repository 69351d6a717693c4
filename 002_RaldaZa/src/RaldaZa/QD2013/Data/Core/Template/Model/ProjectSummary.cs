/*
 * Maps one ProjectSummary XML element holding nine string attributes; nothing here converts or
 * validates them, so a VarType or SortBM value is kept exactly as the XML text.
 */
using System;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Data.Core.Template.Model
{
    [Serializable]
    public class ProjectSummary
    {
        [XmlAttribute]
        public string ID { get; set; }
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string Alias { get; set; }
        [XmlAttribute]
        public string Var { get; set; }
        [XmlAttribute]
        public string Content { get; set; }
        [XmlAttribute]
        public string SortBM { get; set; }
        [XmlAttribute]
        public string VarType { get; set; }
        [XmlAttribute]
        public string Kind { get; set; }
        [XmlAttribute]
        public string Remark { get; set; }
    }
}
