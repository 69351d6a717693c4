/*
 * Defines the shapes that XmlSerializer reads and writes for two template sets: a flat list of big
 * templates and a tree of cost ration templates. Each root class carries a BeginID attribute and a
 * list of item elements. Every scalar field is stored as an XML attribute, and cost ration
 * templates nest their children recursively.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Data.Core.Template.Model
{
    /// <summary>
    /// Every property maps to an attribute, so a big template element has no child content.
    /// </summary>
    [Serializable()]
    public class BigTemplate
    {
        /// <summary>
        /// ID
        /// </summary>
        [XmlAttribute]  
        public string ID { get;set;}

        /// <summary>
        /// 名称
        /// </summary>
        [XmlAttribute]  
        public string Name {get;set;}

        /// <summary>
        /// 简称
        /// </summary>
        [XmlAttribute]
        public string Alias { get; set; }

        /// <summary>
        /// 子模板ID
        /// </summary>
        [XmlAttribute]  
        public string SubTemplate {get;set;}

        /// <summary>
        /// 资源ID
        /// </summary>
        [XmlAttribute]  
        public string ResourceId {get;set;}

        /// <summary>
        /// 变量ID
        /// </summary>
        [XmlAttribute]  
        public string Var { get; set; }


        /// <summary>
        /// 备注
        /// </summary>
        [XmlAttribute]
        public string Remark { get; set; }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances during
        /// deserialization.
        /// </summary>
        public BigTemplate() { }
    }

    [Serializable()]
    public class BigTemplates
    {
        /// <summary>
        /// 初始ID
        /// </summary>
         [XmlAttribute]  
        public string BeginID {get;set;}

        /// <summary>
        /// 大模板列表
        /// </summary>
         [XmlElement]  
        public List<BigTemplate> BigTemplate;

        public BigTemplates()
        {
            // Starting with an empty list means a document with no BigTemplate elements yields an
            // empty list rather than null.
            BigTemplate = new List<BigTemplate>();
        }
    }

    [Serializable()]
    public class CostRationTemplate
    {
        /// <summary>
        /// ID
        /// </summary>
         [XmlAttribute]  
        public string ID {get;set;}

        /// <summary>
        /// 名称
        /// </summary>
         [XmlAttribute]  
        public string Name {get;set;}

        /// <summary>
        /// 简称
        /// </summary>
         [XmlAttribute]  
        public string Alias { get; set; }

        /// <summary>
        /// 变量ID
        /// </summary>
         [XmlAttribute]  
        public string Var { get; set; }

        /// <summary>
        /// 费率
        /// </summary>
         [XmlAttribute]  
        public string Rate {get;set;}

        /// <summary>
        /// 计算表达式
        /// </summary>
         [XmlAttribute]  
        public string Expression { get; set; }

        /// <summary>
        /// 父模板ID
        /// </summary>
         [XmlAttribute]  
        public string ParentId { get; set; }

        /// <summary>
        /// 子模板
        /// </summary>
         [XmlElement(ElementName="CostRationTemplate")]  
        public List<CostRationTemplate> ChildTemplates;

        /// <summary>
        /// 备注
        /// </summary>
        [XmlAttribute]
        public string Remark { get; set; }


        /// <summary>
        /// ChildTemplates is written as repeated CostRationTemplate elements nested inside their
        /// parent, the same name used at the top level, so a tree of any depth can be stored.
        /// </summary>
        public CostRationTemplate()
        {
            // A leaf template therefore has an empty child list, not null.
            ChildTemplates = new List<CostRationTemplate>();
        }
    }

    [Serializable()]
    public class CostRationTemplates
    {
        /// <summary>
        /// 初始化id
        /// </summary>
         [XmlAttribute]  
        public string BeginID {get;set;}

         /// <summary>
         /// With no element name given, each item takes the member's name and appears as a repeated
         /// CostRationTemplate element directly under the root, with no wrapper element.
         /// </summary>
         [XmlElement]  
        public List<CostRationTemplate> CostRationTemplate;
        public CostRationTemplates()
        {
            CostRationTemplate = new List<CostRationTemplate>();
        }
    }

   
}
