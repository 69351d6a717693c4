/*
 * Maps one ProjectFile XML element whose six values are all string attributes, read and written as
 * text with no parsing; an attribute absent from the XML leaves its property null.
 */
using System;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Data.Core.Template.Model
{
    [Serializable]
    public class ProjectFile
    {
        [XmlAttribute]
        public string ID { get; set; }
        [XmlAttribute]
        public string JDLX { get; set; }
        [XmlAttribute]
        public string DirExpanded { get; set; }
        [XmlAttribute]
        public string CRTPTINF { get; set; }
        [XmlAttribute]
        public string ParentId { get; set; }
        [XmlAttribute]
        public string Remark { get; set; }
    }
}
