using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Data.Core.Template.Model
{
    /// <summary>
    /// 计价明细模板
    /// </summary>
    [Serializable]
    public class CostTemplate
    {
        #region Public Properties

        #region XML 属性
        /// <summary>
        /// ID is an int attribute: an absent attribute leaves it at 0, and a value that is not an
        /// integer makes the XML load fail.
        /// </summary>
        [XmlAttribute]
        /// <summary>
        /// ID
        /// </summary>
        public int ID { get; set; }

        [XmlAttribute]
        /// <summary>
        /// 编码
        /// </summary>
        public string BM { get; set; }

        [XmlAttribute]
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        [XmlAttribute]
        /// <summary>
        /// 变量
        /// </summary>
        public string Var { get; set; }

        [XmlAttribute]
        /// <summary>
        /// 费率变量
        /// </summary>
        public string RateVar { get; set; }

        [XmlAttribute]
        /// <summary>
        /// 别名
        /// </summary>
        public string Alias { get; set; }

        [XmlAttribute]
        /// <summary>
        /// 计算公式
        /// </summary>
        public string CalFormula { get; set; }

        [XmlAttribute]
        /// <summary>
        /// CnJSS
        /// </summary>
        public string CnJSS { get; set; }
        
        [XmlAttribute]
        /// <summary>
        /// 计算方法
        /// </summary>
        public string CalMethod { get; set; }

        [XmlAttribute]
        /// <summary>
        /// 费率来源
        /// </summary>
        public string RateSrc { get; set; }

        [XmlAttribute]
        /// <summary>
        /// 类型
        /// </summary>
        public string LX { get; set; }

        [XmlAttribute]
        /// <summary>
        /// 单位
        /// </summary>
        public string Units { get; set; }

        [XmlAttribute]
        /// <summary>
        /// 类型编号
        /// </summary>
        public string LXBS { get; set; }

        [XmlAttribute]
        /// <summary>
        /// QDBH
        /// </summary>
        public string QDBH { get; set; }

        [XmlAttribute]
        /// <summary>
        /// 分部分项
        /// </summary>
        public string ISHJX { get; set; }

        /// <summary>
        /// ParentId is a string, while ID is an int, so matching a child to its parent needs a
        /// conversion between the two.
        /// </summary>
        [XmlAttribute]
        /// <summary>
        /// 父模板Id
        /// </summary>
        public string ParentId { get; set; }
        [XmlAttribute]
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        public int Sort { get; set; }

        /// <summary>
        /// Sort, just above, has no XmlAttribute, so it is written as a child &lt;Sort&gt; element
        /// instead of an attribute. Bkjz is written as "true" or "false", and reading needs an XML
        /// boolean value.
        /// </summary>
        [XmlAttribute]
        /// <summary>
        /// 不可计价
        /// </summary>
        public bool Bkjz { get; set; }
        #endregion


        /// <summary>
        /// 储存子模板
        /// </summary>
        [XmlElement(ElementName = "CostTemplate")]
        public List<CostTemplate> ChildTemplates;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public CostTemplate()
        {
            // Children are written with the same element name as the top-level entries, so one
            // element shape serves every depth of the tree. Starting empty means a leaf needs no
            // null check when it is built in code.
            ChildTemplates = new List<CostTemplate>();
        }
        #endregion
    }
}
