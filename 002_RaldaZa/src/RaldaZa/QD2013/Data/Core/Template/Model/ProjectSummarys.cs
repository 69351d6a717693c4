/*
 * Root wrapper listing ProjectSummary entries as repeated sibling elements with a BeginID
 * attribute.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Data.Core.Template.Model
{
    [Serializable]
    public class ProjectSummarys
    {
        [XmlAttribute]
        public string BeginID { get; set; }
        [XmlElement]
        public List<ProjectSummary> ProjectSummary;
        public ProjectSummarys()
        {
            // Ensures the list exists before deserialization adds entries.
            this.ProjectSummary = new List<ProjectSummary>();
        }
    }
}
