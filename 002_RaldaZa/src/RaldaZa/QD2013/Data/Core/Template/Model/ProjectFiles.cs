/*
 * Root wrapper listing ProjectFile entries as repeated sibling elements alongside a BeginID
 * attribute.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Data.Core.Template.Model
{
    [Serializable]
    public class ProjectFiles
    {
        [XmlAttribute]
        public string BeginID { get; set; }
        [XmlElement]
        public List<ProjectFile> ProjectFile;
        public ProjectFiles()
        {
            // Pre-created so an empty document deserializes to an empty list, not null.
            this.ProjectFile = new List<ProjectFile>();
        }
    }
}
