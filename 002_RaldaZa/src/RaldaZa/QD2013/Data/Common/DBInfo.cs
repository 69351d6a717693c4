/*
 * Describes one data-library entry as a serializable record. XmlSerializer maps most of its public
 * properties to attributes of a single element, while ReleDate and PayTaxMode become child
 * elements. FileName and Path are public fields rather than properties, and they carry
 * [NonSerialized].
 */
using System;

using System.IO;


using RaldaZa.QD2013.Data.Common.Utils;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Data.Common
{
    [Serializable]
    public class DBInfo
    {
        /// <summary>
        /// [NonSerialized] is honoured by runtime formatters such as BinaryFormatter, which leave
        /// this field and Path out of the stored state.
        /// </summary>
        [NonSerialized]
        public String FileName;
        [NonSerialized]
        public String Path;

        [XmlAttribute]
        public String ID { get; set; }
        [XmlAttribute]
        public String BH { get; set; }
        [XmlAttribute]
        public String DataName { get; set; }
        [XmlAttribute]
        public String ProjectName { get; set; }
        [XmlAttribute]
        public String Specialty { get; set; }

        [XmlAttribute]
        public String TypeName { get; set; }
        [XmlAttribute]
        public String ResourceType { get; set; }
        [XmlAttribute]
        public String ValuModel { get; set; }
        [XmlAttribute]
        public String Ver { get; set; }

        /// <summary>
        /// XmlSerializer cannot write a nullable value type as an attribute, so it is written
        /// as an element.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public DateTime? ReleDate { get; set; }

        /// <summary>
        /// Int32 attributes are always written, so an unset State appears as 0, and a missing
        /// attribute reads back as 0.
        /// </summary>
        [XmlAttribute]
        public Int32 State { get; set; }
        [XmlAttribute]
        public Int32 IsUserAdded { get; set; }//数据是否用户自己添加  

        [XmlAttribute]
        public Int32 TypeSort { get; set; }
        [XmlAttribute]
        public String TemplateKind { get; set; }


        [XmlAttribute]
        public Int32 DataSort { get; set; }

        /// <summary>
        /// The three library references are plain strings. PayTaxMode below has no XmlAttribute, so
        /// it is written as a child element instead.
        /// </summary>
        [XmlAttribute]
        public String ListingDB { get; set; }//清单库 1
        [XmlAttribute]
        public String RationDB { get; set; }//定额库 2
        [XmlAttribute]
        public String MaterialDB { get; set; }//费率库 3

        /// <summary>
        /// 两种计税方式：简易法和一般法
        /// </summary>
        public String PayTaxMode { get; set; }

    }

}
