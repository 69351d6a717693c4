/*
 * Holds one column's display and editing settings as public fields that XmlSerializer writes as
 * attributes of a single element. Flags such as Enabled, ReadOnly and Visible are strings rather
 * than booleans, so turning them into true or false is left to whoever reads them.
 */
using System;
using System.Xml.Serialization;

namespace RaldaZa.QD2013.Data.Common
{
    [Serializable]
    public class Field
    {
        //! \brief 字段类型        
        [XmlAttribute]
        public String ControlType;
        //! 是否可用 1:可用，0：不可用
        [XmlAttribute]
        public String Enabled;//1：true，0:false
                              //! 冻结
        [XmlAttribute]
        public String Frozen;
        //!字段名        
        [XmlAttribute]
        public String Key;
        //!是否主键        
        [XmlAttribute]
        public String Primarykey;
        //字段查询
        [XmlAttribute]
        public String Query;

        //! 只读
        [XmlAttribute]
        public String ReadOnly;    
        //!显示顺序        
        [XmlAttribute]
        public Int32 Sort;
        //! 字段值
        [XmlAttribute]
        public String Value;

        /// <summary>
        /// A null string here leaves the attribute out of the XML entirely.
        /// </summary>
        [XmlAttribute]
        public String Visible;//1：true，0:false
                              //! 字段宽度
        [XmlAttribute]
        public String Width;

    }
}
