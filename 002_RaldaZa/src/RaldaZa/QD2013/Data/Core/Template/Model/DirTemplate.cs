/*
 * Describes one node of a directory template tree for XML serialization: scalar settings become
 * attributes, PropertyTables and SelectTables become child elements, and ChildTemplates nests
 * further DirTemplate elements directly inside this one, so a whole tree round-trips through a
 * single root element.
 */
using System;
using System.Collections.Generic;

using System.Xml;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Data.Core.Template.Model
{
    /// <summary>
    /// 目录模板
    /// </summary>
    [Serializable]
    public class DirTemplate
    {
        #region Public Properties


        /// <summary>
        /// Each of these string attributes keeps the property name as its XML name and stays null
        /// when the element lacks it.
        /// </summary>
        [XmlAttribute]
        public string ID { get; set; }
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string Alias { get; set; }
        [XmlAttribute]
        public string Type { get; set; }
        [XmlAttribute]
        public string Var { get; set; }
        [XmlAttribute]
        public string SID { get; set; }
        [XmlAttribute]
        public string DW { get; set; }


        /// <summary>
        /// 编号
        /// </summary>
        [XmlAttribute]
        public string MLBM { get; set; }


        /// <summary>
        /// 是否干扰计算
        /// </summary>
        [XmlAttribute]
        public string Visible { get; set; }
        
        
        /// <summary>
        /// 父模板Id
        /// </summary>
        [XmlAttribute]
        public string ParentId { get; set; }
        [XmlAttribute]
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 属性表
        /// </summary>
        [XmlElement]
        public PropertyTables PropertyTables { get; set; }


        /// <summary>
        /// Serialized as a child element named SelectTables, and left null when that element is
        /// absent, as PropertyTables is.
        /// </summary>
        [XmlElement]
        public SelectTables SelectTables { get; set; }
        /// <summary>
        /// 储存子模板
        /// </summary>
        [XmlElement(ElementName = "DirTemplate")]
        public List<DirTemplate> ChildTemplates;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public DirTemplate()
        {
            // Starting with an empty list lets callers add or iterate children without a null
            // check.
            ChildTemplates = new List<DirTemplate>();

        }
        #endregion
    }
}
