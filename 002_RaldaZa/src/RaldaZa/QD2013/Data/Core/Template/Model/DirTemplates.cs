/*
 * Root object for XML serialization of directory templates, holding a BeginID attribute and the
 * top-level templates as unwrapped DirTemplate child elements.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Data.Core.Template.Model
{
    /// <summary>
    /// 目录模板集合
    /// </summary>
    [Serializable]
    public class DirTemplates
    {
        /// <summary>
        /// Stays null when the root element has no BeginID attribute.
        /// </summary>
        [XmlAttribute]
        public string BeginID { get; set; }
        /// <summary>
        /// 所有目录模板
        /// </summary>
        [XmlElement]
        public List<DirTemplate> DirTemplate;


        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public DirTemplates()
        {
            DirTemplate = new List<DirTemplate>();
        }
        #endregion
    }
}
