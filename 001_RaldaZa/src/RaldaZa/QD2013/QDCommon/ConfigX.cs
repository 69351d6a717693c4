/*
 * Reads and writes settings kept in an XML file whose root holds Sections elements, each named by
 * a Name attribute and holding Items elements with Name and Value attributes, plus Items elements
 * placed directly under the root. The constructor loads the file once into an in-memory element
 * that every method shares. If loading throws, that element stays null, every read returns the
 * caller's default and every write does nothing. Typed reads call the matching ReadString with the
 * default turned into text, then parse the result, falling back to the default when parsing
 * throws. Typed writes turn the value into text and pass it to WriteString, which edits the
 * in-memory tree and saves it back to ConfigPath.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// 用于读写xml配置的类
    /// </summary>
    public class ConfigX : IConfig
    {
        /// <summary>
        /// 操作XML的XElement对象
        /// </summary>
        readonly XElement _XmlElement;
        /// <summary>
        /// 配置文件名称,这里就是指xml对象名
        /// </summary>
        private string _Name;

        /// <summary>
        /// 配置文件的路径
        /// </summary>
        private string _ConfigPath;


        /// <summary>
        /// 构造函数,调取XmlFilePath配置文件路径
        /// </summary>
        /// <param name="filePath">本地xml配置文件的路径</param>
        public ConfigX(string filePath)
        {
            // ConfigPath is set before loading because the write methods save to it, so it must
            // keep naming the file that was loaded.
            this.ConfigPath = filePath;
            try
            {
                // Any exception from loading is caught below, so a missing or unreadable file does
                // not stop construction.
                this._XmlElement = XElementEx.Load(this.ConfigPath);
            }
            catch //如果配置文件操作异常
            {
                // A null element is the state every other method checks: reads then return their
                // default, and writes return without saving.
                _XmlElement = null;
            }
        }

        /// <summary>
        /// 配置文件名称
        /// </summary>
        public string Name
        {
            // Name is only stored here; none of the read or write methods in this class use it.
            set { this._Name = value; }
            get { return this._Name; }
        }

        /// <summary>
        /// 对应文件的物理路径
        /// </summary>
        public string ConfigPath
        {
            set { this._ConfigPath = value; }
            get { return this._ConfigPath; }

        }

        #region - 属性 -

        /// <summary>
        /// 获取配置文件的XElement对象
        /// </summary>
        public XElement XmlElement
        {
            get
            {
                // Callers get the same element the write methods edit, not a copy, so changes made
                // through it are saved by the next write; it is null when loading failed.
                return this._XmlElement;
            }
        }
        #endregion

        #region IConfig 成员

        /// <summary>
        /// 读取节名
        /// </summary>
        public List<string> ReadSections()
        {
            // An empty list, never null, is returned when nothing was loaded or the root has no
            // Sections element.
            List<string> result = new List<string>();
            if (_XmlElement != null)
            {
                var el = _XmlElement.Elements("Sections").Select(p => p);
                // Names come out in document order and duplicates are kept, so a section that
                // appears twice is listed twice.
                result.AddRange(el.Select((item) => ((string)item.Attribute("Name").Value)));
            }
            return result;
        }

        /// <summary>
        /// 根据section名称读取这个section下的所有的key
        /// </summary>
        public List<string> ReadIdentsOfSection(string pSection)
        {
            List<string> result = new List<string>();
            if (_XmlElement != null)
            {
                // Section names are matched exactly, including case; when several Sections share
                // the name, only the first in document order is used.
                IEnumerable<XElement> nLists = from el in _XmlElement.Elements("Sections")
                                               where el.Attribute("Name").Value == pSection //两个变量
                                               select el;

                if (nLists.FirstOrDefault() == null)
                {
                    return result;
                }

                XElement section = nLists.FirstOrDefault();

                if (section != null)
                {
                    var el = section.Elements("Items").Select(p => p);
                    // Item names are returned in document order, duplicates included, and an
                    // unknown section gives an empty list.
                    result.AddRange(el.Select((item) => ((string)item.Attribute("Name").Value)));
                }
            }
            return result;
        }


        /// <summary>
        /// 读取bool值
        /// </summary>
        /// <param name="pSection">section节名</param>
        /// <param name="pIdent">key 子节点</param>
        /// <param name="pDefault">default默认值</param>
        public bool ReadBool(string pSection, string pIdent, bool pDefault)
        {
            // The default goes in as text, so a missing section or item yields
            // pDefault.ToString(), which is then parsed like a stored value; for example, pDefault
            // false with no such item hands the text of false to the parser.
            string defult = ReadString(pSection, pIdent, pDefault.ToString());

            try
            {
                return defult.ToParseBool();
            }
            catch
            {
                // Only a thrown exception reaches this fallback; whatever the parser returns
                // without throwing is passed on unchanged.
                return pDefault;
            }
        }

        /// <summary>
        /// 读取根节点下的bool属性值
        /// </summary>
        public bool ReadBool(string pIdent, bool pDefault)
        {
            // This overload looks only at Items directly under the root, and that lookup ignores
            // the case of the name, unlike the section form.
            string defult = ReadString(pIdent, pDefault.ToString());
            try
            {
                return defult.ToParseBool();
            }
            catch
            {
                return pDefault;
            }
        }

        /// <summary>
        /// 根据section下的key读取对应值int
        /// </summary>
        public int ReadInt(string pSection, string pIdent, int pDefault)
        {
            // Same pattern as ReadBool: pDefault 5 with no such item makes ReadString return "5",
            // which is then parsed.
            string defult = ReadString(pSection, pIdent, pDefault.ToString());

            try
            {
                return defult.ToParseInt();
            }
            catch
            {
                return pDefault;
            }
        }

        /// <summary>
        ///  页节点下的跟节点下的属性值int类型
        /// </summary>
        public int ReadInt(string pIdent, int pDefault)
        {
            // Root-level variant; a name matches regardless of case.
            string defult = ReadString(pIdent, pDefault.ToString());

            try
            {
                return defult.ToParseInt();
            }
            catch
            {
                return pDefault;
            }
        }

        /// <summary>
        /// 根据section下的key,读取对应值double
        /// </summary>
        public double ReadDouble(string pSection, string pIdent, double pDefault)
        {
            // Both the default's text and the text stored by WriteDouble come from ToString under
            // the current culture, so reading and writing on machines with different number
            // formats can disagree.
            string defult = ReadString(pSection, pIdent, pDefault.ToString());
            try
            {
                return defult.ToParseDouble();
            }
            catch
            {
                return pDefault;
            }
        }
        /// <summary>
        /// 页节点下的跟节点下的属性值double类型
        /// </summary>
        public double ReadDouble(string pIdent, double pDefault)
        {
            // Root-level variant of the double read, with the same culture-dependent text.
            string defult = ReadString(pIdent, pDefault.ToString());
            try
            {
                return defult.ToParseDouble();
            }
            catch
            {
                return pDefault;
            }
        }

        /// <summary>
        /// 根据section下的key,读取对应值float类型
        /// </summary>
        public float ReadFloat(string pSection, string pIdent, float pDefault)
        {
            // Float values follow the same text round trip as doubles.
            string defult = ReadString(pSection, pIdent, pDefault.ToString());

            try
            {
                return defult.ToParseFloat();
            }
            catch
            {
                return pDefault;
            }
        }

        /// <summary>
        /// 页节点下的跟节点下的属性值float类型
        /// </summary>
        public float ReadFloat(string pIdent, float pDefault)
        {
            string defult = ReadString(pIdent, pDefault.ToString());
            try
            {
                return defult.ToParseFloat();
            }
            catch
            {
                return pDefault;
            }
        }

        /// <summary>
        /// 根据section下的key,读取对应值时间 
        /// </summary>
        public DateTime ReadDateTime(string pSection, string pIdent, DateTime pDefault)
        {
            // The default is formatted with DateTime.ToString under the current culture, the same
            // format WriteDateTime stores.
            string defult = ReadString(pSection, pIdent, pDefault.ToString());

            try
            {
                return defult.ToParseDateTime();
            }
            catch
            {
                return pDefault;
            }
        }

        /// <summary>
        /// 页节点下的跟节点下的属性值日期time类型
        /// </summary>
        public DateTime ReadDateTime(string pIdent, DateTime pDefault)
        {
            // Root-level variant; a missing item hands the formatted default to the parser.
            string defult = ReadString(pIdent, pDefault.ToString());
            try
            {
                return defult.ToParseDateTime();
            }
            catch
            {
                return pDefault;
            }
        }

        /// <summary>
        /// 读取section下key对应的string值
        /// </summary>
        public string ReadString(string pSection, string pIdent, string pDefault)
        {
            // Lookup runs in two steps, first Sections by Name and then Items by Name within that
            // section; a miss at any step returns pDefault.
            if (_XmlElement != null)
            {
                IEnumerable<XElement> nLists = from el in _XmlElement.Elements("Sections")
                                               where el.Attribute("Name").Value == pSection
                                               select el;

                // The query is deferred, so each FirstOrDefault call runs it again; the answer is
                // the same because the tree does not change in between.
                if (nLists.FirstOrDefault() == null)
                {
                    return pDefault;
                }

                XElement xm = nLists.FirstOrDefault();

                if (xm == null)
                {
                    return pDefault;
                }

                IEnumerable<XElement> fList = from el in xm.Elements("Items")
                                              where el.Attribute("Name").Value == pIdent
                                              select el;


                if (fList.FirstOrDefault() == null)
                {
                    return pDefault;
                }

                XElement element = fList.FirstOrDefault();

                try
                {
                    // An item without a Value attribute makes Attribute return null, so reading
                    // Value throws and the catch returns pDefault.
                    return element.Attribute("Value").Value;
                }
                catch
                {
                    return pDefault;
                }
            }
            return pDefault;
        }

        /// <summary>
        /// 页节点下的跟节点下的string类型的属性
        /// </summary>
        /// <param name="pSection">子节点AreaModels</param>
        /// <param name="pIdent">key属性值AreaModel</param>
        /// <param name="pDefault">默认值</param>
        /// <param name="pAttribute">属性Value</param>
        public string ReadString(string pSection, string pIdent, string pDefault, string pAttribute)
        {
            // Works like the three-argument ReadString but reads the attribute named by pAttribute
            // instead of Value, e.g. section AreaModels, item AreaModel, attribute Value.
            if (_XmlElement != null)
            {
                IEnumerable<XElement> pList = from el in _XmlElement.Elements("Sections")
                                              where el.Attribute("Name").Value == pSection
                                              select el;

                if (pList.FirstOrDefault() == null)
                {
                    return pDefault;
                }
                XElement xm = pList.FirstOrDefault();
                if (xm == null)
                {
                    return pDefault;
                }

                IEnumerable<XElement> fList = from el in xm.Elements("Items")
                                              where el.Attribute("Name").Value == pIdent
                                              select el;


                XElement element;

                if (fList.FirstOrDefault() != null)
                {
                    element = fList.FirstOrDefault();

                }
                else
                {     //not find don't have current Ident
                    element = null;
                }

                try
                {
                    // When the item is missing, element is null, the try falls through, and the
                    // final return gives pDefault.
                    if (element != null)
                    {
                        return element.Attribute(pAttribute).Value;
                    }
                }
                catch
                {
                    // A found item that lacks the requested attribute throws on Value and lands
                    // here.
                    return pDefault;
                }
            }
            return pDefault;

        }

        /// <summary>
        /// 读取string类型的属性值
        /// </summary>
        public string ReadString(string pIdent, string pDefault)
        {
            if (_XmlElement != null)
            {
                // Both sides are upper-cased, so "port" finds an item named "PORT"; the first
                // match in document order wins.
                IEnumerable<XElement> fList = from el in _XmlElement.Elements("Items")
                                              where el.Attribute("Name").Value.ToUpper() == pIdent.ToUpper()
                                              select el;


                XElement element;

                if (fList.FirstOrDefault() != null)
                {
                    element = fList.FirstOrDefault();

                }
                else
                {     //not find don't have current Ident
                    element = null;
                }

                try
                {
                    if (element != null)
                    {
                        // As in the section form, a missing Value attribute throws and the catch
                        // returns pDefault.
                        return element.Attribute("Value").Value;
                    }
                }
                catch
                {
                    return pDefault;
                }
            }
            return pDefault;
        }



        /// <summary>
        /// 写入bool
        /// </summary>
        public void WriteBool(string pSection, string pIdent, bool pValue)
        {
            // Each typed write converts with ToString under the current culture and delegates, so
            // the stored text is what the matching read later parses.
            this.WriteString(pSection, pIdent, pValue.ToString());
        }


        public void WriteBool(string pIdent, bool pValue)
        {
            // The root-level typed writes go to the two-argument WriteString, which matches names
            // exactly.
            this.WriteString(pIdent, pValue.ToString());
        }


        public void WriteInt(string pSection, string pIdent, int pValue)
        {
            this.WriteString(pSection, pIdent, pValue.ToString());
        }

        public void WriteInt(string pIdent, int pValue)
        {
            this.WriteString(pIdent, pValue.ToString());
        }

        public void WriteDouble(string pSection, string pIdent, double pValue)
        {
            this.WriteString(pSection, pIdent, pValue.ToString());
        }
        public void WriteDouble(string pIdent, double pValue)
        {
            this.WriteString(pIdent, pValue.ToString());
        }
        public void WriteFloat(string pSection, string pIdent, float pValue)
        {
            this.WriteString(pSection, pIdent, pValue.ToString());
        }

        public void WriteFloat(string pIdent, float pValue)
        {
            this.WriteString(pIdent, pValue.ToString());
        }

        public void WriteDateTime(string pSection, string pIdent, DateTime pValue)
        {
            this.WriteString(pSection, pIdent, pValue.ToString());
        }

        public void WriteDateTime(string pIdent, DateTime pValue)
        {
            this.WriteString(pIdent, pValue.ToString());
        }

        /// <summary>
        /// 写入section下key对应的string值,不存在时新建节点
        /// </summary>
        public void WriteString(string pSection, string pIdent, string pValue)
        {
            // With no loaded tree, nothing is written and the file is not touched.
            if (_XmlElement == null)
            {
                return;
            }
            try
            {
                var st = from el2 in _XmlElement.Elements("Sections")
                         where el2.Attribute("Name").Value == pSection
                         select el2;

                if (st.FirstOrDefault() == null)
                {
                    // A missing section is created with its first item already inside, so one call
                    // writes both the section and the value.
                    XElement newSectionNode = new XElement("Sections",
                        new XAttribute("Name", pSection),
                        new XElement("Items",
                            new XAttribute("Name", pIdent), new XAttribute("Value", pValue)));

                    var wpList = from wp in _XmlElement.Elements("Sections")
                                 select wp;

                    XElement firstSection = wpList.FirstOrDefault();
                    if (firstSection != null)
                    {
                        // A new section is placed right after the first existing Sections element.
                        // If the root has no Sections element yet, it is appended to the root.
                        firstSection.AddAfterSelf(newSectionNode);
                    }
                    else
                    {
                        _XmlElement.Add(newSectionNode);
                    }
                    // Returning here still runs the finally block, so the new section is saved.
                    return;
                }

                XElement sectionNode = st.FirstOrDefault();
                if (sectionNode == null)
                {
                    return;
                }

                var nList = from el2 in sectionNode.Elements("Items")
                            where el2.Attribute("Name").Value == pIdent
                            select el2;

                // A missing item is appended at the end of the existing section.
                if (nList.FirstOrDefault() == null)
                {
                    XElement newItemNode = new XElement("Items",
                        new XAttribute("Name", pIdent), new XAttribute("Value", pValue));
                    sectionNode.Add(newItemNode);
                    return;
                }

                XElement stNode = nList.FirstOrDefault();

                if (stNode != null)
                {
                    // SetAttributeValue replaces Value if present and adds it if the item lacks
                    // one.
                    stNode.SetAttributeValue("Value", pValue);
                }
            }
            finally
            {
                // Saving sits in finally, so the file is written on every path past the null
                // check, including early returns and exceptions thrown in the try; an exception
                // from Save itself is not caught here, unlike in the root-level WriteString.
                _XmlElement.Save(this.ConfigPath);
            }
        }

        /// <summary>
        /// 保存在根节点的string类型
        /// </summary>
        public void WriteString(string pIdent, string pValue)
        {
            if (_XmlElement == null)
            {
                return;
            }

            // Names are matched exactly here, while the root-level ReadString ignores case;
            // writing "PORT" when only "Port" exists adds a second item, and reads then return
            // whichever comes first.
            var nList = from el in _XmlElement.Elements("Items")
                        where el.Attribute("Name").Value == pIdent
                        select el;

            XElement stNode = null;

            if (nList.FirstOrDefault() != null)
            {

                stNode = nList.FirstOrDefault();
            }

            try
            {
                if (stNode != null)
                {
                    stNode.SetAttributeValue("Value", pValue);
                }
                else
                {
                    // New root items are appended at the end of the root, after any existing
                    // Sections elements.
                    _XmlElement.Add(new XElement("Items",
                        new XAttribute("Name", pIdent), new XAttribute("Value", pValue)));
                }
                // A name not found under the root is added there as a new item. Any exception,
                // including a failed save, is swallowed here.
                _XmlElement.Save(this.ConfigPath);
            }
            catch
            {
            }
        }

        #endregion
    }
}
