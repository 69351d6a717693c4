/*
 * Forms the root of the template XML, holding one DBInfo element and several lists whose items
 * appear as repeated child elements without wrappers.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using RaldaZa.QD2013.Data.Common;
using RaldaZa.QD2013.Data.Common.Utils;
namespace RaldaZa.QD2013.Data.Core.Template.Model
{
    [System.Serializable]
    public class Template
    {
        [XmlElement]
        public DBInfo DBInfo;
        [XmlElement]
        public List<BigTemplates> BigTemplates;
        [XmlElement]
        public List<ProjectSummarys> ProjectSummarys;
        [XmlElement]
        public List<ProjectFiles> ProjectFiles;
        [XmlElement]
        public List<DirTemplates> DirTemplates;
        [XmlElement]
        public List<CostRationTemplates> CostRationTemplates;
        [XmlElement]
        public List<CostTemplates> CostTemplates;
        /// <summary>
        /// Unlike the container classes, this constructor leaves every field null, so code building
        /// a Template must assign each list before adding to it.
        /// </summary>
        public Template()
        { }
    }
}
