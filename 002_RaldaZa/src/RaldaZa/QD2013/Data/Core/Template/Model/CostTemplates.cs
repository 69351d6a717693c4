/*
 * Root object for XML serialization of cost templates: a BeginID attribute plus the templates as
 * unwrapped CostTemplate child elements, each carrying its own nested subtree.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Data.Core.Template.Model
{
    /// <summary>
    /// 计价明细模板集合
    /// </summary>
    [Serializable]
    public class CostTemplates
    {
        /// <summary>
        /// Stays null when the root element has no BeginID attribute.
        /// </summary>
        [XmlAttribute]
        public string BeginID { get; set; }
        /// <summary>
        /// 所有模板
        /// </summary>
        [XmlElement]
        public List<CostTemplate> CostTemplate;
       

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public CostTemplates()
        {
            CostTemplate = new List<CostTemplate>();
        }
        #endregion
    }
}
