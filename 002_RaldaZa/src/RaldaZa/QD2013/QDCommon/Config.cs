/*
 * Reads and writes typed settings in an XML file that is loaded once into memory. The root element
 * holds "node" sections, each with an "identifier" attribute and "item" children carrying "key"
 * and "value" attributes, and it may also hold "item" elements directly. The three-argument
 * methods work inside a section and the two-argument methods work on root-level items. Every typed
 * read goes through a ReadString overload and every typed write goes through a WriteString
 * overload, which changes the in-memory tree and then saves the whole file back to ConfigPath. If
 * loading fails, reads return their defaults and writes do nothing.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDCommon
{
    /// <summary>
    /// Implements IConfig over a single XElement tree that is shared by all reads and writes of one
    /// instance and is not reloaded after construction.
    /// </summary>
    public class Config : IConfig
    {
        /// <summary>
        /// Root element of the loaded file, or null if loading threw. Every read and write checks
        /// it first, and writes change this tree in place before saving it.
        /// </summary>
        private readonly XElement _xml;
        /// <summary>
        /// Backing field for Name; nothing in this class assigns it, so it stays null until a
        /// caller sets Name.
        /// </summary>
        private string _name;
        private string _configPath;

        /// <summary>
        /// ConfigPath is set before the load so that later saves go back to the same file even when
        /// the load fails.
        /// </summary>
        public Config(string filePath)
        {
            ConfigPath = filePath;
            try
            {
                _xml = XElementEx.Load(ConfigPath);
            }
            catch
            {
                // With a null tree no exception leaves the constructor, every read returns its
                // supplied default and every write returns without touching the file.
                _xml = null;
            }
        }
        /// <summary>
        /// 获取配置文件名称
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        /// <summary>
        /// 获取配置文件路径
        /// </summary>
        public string ConfigPath
        {
            get
            {
                return _configPath;
            }
            set
            {
                _configPath = value;
            }
        }
        /// <summary>
        /// 获取Xml信息
        /// </summary>
        public System.Xml.Linq.XElement XmlElement
        {
            get
            {
                // Returns the same element instance held in _xml, so edits made through it are
                // written to disk by the next successful write call.
                return this._xml;
            }
        }

        /// <summary>
        /// 读取配置信息(节点)
        /// </summary>
        public List<string> ReadSections()
        {
            // Returns an empty list when no file was loaded. Otherwise it returns one identifier
            // per "node" element in document order, with duplicates kept.
            List<string> sections = new List<string>();
            if (_xml != null)
            {
                var nodes = _xml.Elements("node").Select(el => el);
                sections.AddRange(nodes.Select(item => item.Attribute("identifier").Value));
            }
            return sections;
        }
        /// <summary>
        /// 读取配置信息(指定节点的属性)
        /// </summary>
        /// <param name="pSection">节标识</param>
        public List<string> ReadIdentsOfSection(string pSection)
        {
            // Only the first section whose identifier matches exactly (case-sensitive) is used. A
            // missing section or an unloaded file gives an empty list.
            List<string> identitys = new List<string>();
            if (_xml != null)
            {
                var nodes = _xml.Elements("node").Where(el => el.Attribute("identifier").Value == pSection);
                if (nodes.FirstOrDefault() == null) return identitys;
                var node = nodes.FirstOrDefault();
                if (node != null)
                {
                    var items = node.Elements("item").Select(el => el);
                    // Keys come back in document order, and duplicate keys are listed once for
                    // each item.
                    identitys.AddRange(items.Select(item => item.Attribute("key").Value));
                }
            }
            return identitys;
        }
        /// <summary>
        /// 读取配置信息(Bool类型)
        /// </summary>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pDefault">默认值</param>
        public bool ReadBool(string pSection, string pIdent, bool pDefault)
        {
            // The default is handed to ReadString as text, so a missing key returns
            // pDefault.ToString(), which is then parsed back. Any exception thrown by the parse
            // returns pDefault itself.
            var value = ReadString(pSection, pIdent, pDefault.ToString());
            try
            {
                return value.ToParseBool();
            }
            catch
            {
                return pDefault;
            }
        }
        /// <summary>
        /// 读取配置信息(Bool类型)
        /// </summary>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pDefault">默认值</param>
        public bool ReadBool(string pIdent, bool pDefault)
        {
            // Reads a root-level item. The key is matched without regard to case by the
            // two-argument ReadString.
            var value = ReadString(pIdent, pDefault.ToString());
            try
            {
                return value.ToParseBool();
            }
            catch
            {
                return pDefault;
            }
        }
        /// <summary>
        /// 读取配置信息(Integer类型)
        /// </summary>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pDefault">默认值</param>
        public int ReadInt(string pSection, string pIdent, int pDefault)
        {
            // Same shape as ReadBool: a missing key yields "5" for a default of 5, which is parsed
            // back to 5, and unparsable text falls back to pDefault.
            var value = ReadString(pSection, pIdent, pDefault.ToString());
            try
            {
                return value.ToParseInt();
            }
            catch
            {
                return pDefault;
            }
        }
        /// <summary>
        /// 读取配置信息(Integer类型)
        /// </summary>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pDefault">默认值</param>
        public int ReadInt(string pIdent, int pDefault)
        {
            var value = ReadString(pIdent, pDefault.ToString());
            try
            {
                return value.ToParseInt();
            }
            catch
            {
                return pDefault;
            }
        }
        /// <summary>
        /// 读取配置信息(Double类型)
        /// </summary>
        /// <param name="pSection">节标识</param>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pDefault">默认值</param>
        public double ReadDouble(string pSection, string pIdent, double pDefault)
        {
            // Both the stored text and the default's ToString() are culture-dependent, and parsing
            // is left to ToParseDouble. A parse failure returns pDefault.
            var value = ReadString(pSection, pIdent, pDefault.ToString());
            try
            {
                return value.ToParseDouble();
            }
            catch
            {
                return pDefault;
            }
        }
        /// <summary>
        /// 读取配置信息(Double类型)
        /// </summary>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pDefault">默认值</param>
        public double ReadDouble(string pIdent, double pDefault)
        {
            var value = ReadString(pIdent, pDefault.ToString());
            try
            {
                return value.ToParseDouble();
            }
            catch
            {
                return pDefault;
            }
        }
        /// <summary>
        /// 读取配置信息(float类型)
        /// </summary>
        /// <param name="pSection">节标识</param>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pDefault">默认值</param>
        public float ReadFloat(string pSection, string pIdent, float pDefault)
        {
            // Same fallback path as ReadDouble, but through ToParseFloat.
            var value = ReadString(pSection, pIdent, pDefault.ToString());
            try
            {
                return value.ToParseFloat();
            }
            catch
            {
                return pDefault;
            }
        }
        /// <summary>
        /// 读取配置信息(float类型)
        /// </summary>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pDefault">默认值</param>
        public float ReadFloat(string pIdent, float pDefault)
        {
            var value = ReadString(pIdent, pDefault.ToString());
            try
            {
                return value.ToParseFloat();
            }
            catch
            {
                return pDefault;
            }
        }
        /// <summary>
        /// 读取配置信息(DateTime类型)
        /// </summary>
        /// <param name="pSection">节标识</param>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pDefault">默认值</param>
        public DateTime ReadDateTime(string pSection, string pIdent, DateTime pDefault)
        {
            // The default DateTime is first turned into text with the current culture's format and
            // parsed back when the key is missing. Any parse exception returns the original
            // pDefault.
            var value = ReadString(pSection, pIdent, pDefault.ToString());
            try
            {
                return value.ToParseDateTime();
            }
            catch
            {
                return pDefault;
            }
        }
        /// <summary>
        /// 读取配置信息(DateTime类型)
        /// </summary>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pDefault">默认值</param>
        public DateTime ReadDateTime(string pIdent, DateTime pDefault)
        {
            var value = ReadString(pIdent, pDefault.ToString());
            try
            {
                return value.ToParseDateTime();
            }
            catch
            {
                return pDefault;
            }
        }
        /// <summary>
        /// 读取配置信息(强制类型转换)
        /// </summary>
        /// <param name="pSection">节标识</param>
        /// <param name="pIdent">属性名称</param>
        /// <param name="pDefault">默认值</param>
        public string ReadString(string pSection, string pIdent, string pDefault)
        {
            // Finds the first "node" whose identifier equals pSection, then the first "item" in it
            // whose key equals pIdent, and returns its "value" attribute. Both comparisons are
            // exact string equality. For example, section "db" with key "port" returns the text of
            // value="3306" from the first match.
            if (_xml != null)
            {
                var nodes = _xml.Elements("node").Where(el => el.Attribute("identifier").Value == pSection);
                if (nodes.FirstOrDefault() == null) return pDefault;
                var node = nodes.FirstOrDefault();
                if (node != null)
                {
                    var items = node.Elements("item").Where(el => el.Attribute("key").Value == pIdent);
                    if (items.FirstOrDefault() == null) return pDefault;
                    XElement xe = items.FirstOrDefault();
                    try
                    {
                        // Attribute returns null when the item has no "value" attribute, so .Value
                        // throws, and the catch turns that into pDefault.
                        if (xe != null) return xe.Attribute((XName)"value").Value;
                    }
                    catch
                    {
                        return pDefault;
                    }
                }
            }
            return pDefault;
        }
        /// <summary>
        /// 读取配置信息(强制类型转换)
        /// </summary>
        /// <param name="pSection">节标识</param>
        /// <param name="pIdent">属性名称</param>
        /// <param name="pDefault">默认值</param>
        /// <param name="pAttribute">属性</param>
        public string ReadString(string pSection, string pIdent, string pDefault, string pAttribute)
        {
            if (_xml != null)
            {
                var nodes = _xml.Elements("node").Where(el => el.Attribute("identifier").Value == pSection);
                if (nodes.FirstOrDefault() == null) return pDefault;
                var node = nodes.FirstOrDefault();
                if (node != null)
                {
                    var items = node.Elements("item").Where(el => el.Attribute("key").Value == pIdent);
                    if (items.FirstOrDefault() == null) return pDefault;
                    XElement xe = items.FirstOrDefault();
                    try
                    {
                        // Same lookup as the three-argument overload, but returns any named
                        // attribute of the item. Passing "value" as pAttribute gives the same
                        // result as the three-argument overload.
                        if (xe != null) return xe.Attribute((XName)pAttribute).Value;
                    }
                    catch
                    {
                        return pDefault;
                    }
                }
            }
            return pDefault;
        }
        /// <summary>
        /// 读取配置信息(强制类型转换)
        /// </summary>
        /// <param name="pIdent">属性名称</param>
        /// <param name="pDefault">默认值</param>
        public string ReadString(string pIdent, string pDefault)
        {
            if (_xml != null)
            {
                // Only direct "item" children of the root are searched, so items inside sections
                // are not seen. Keys are compared after ToUpper, so "Port" matches key="PORT", and
                // the first match in document order wins.
                var nodes = _xml.Elements("item").Where(el => el.Attribute("key").Value.ToUpper() == pIdent.ToUpper());
                if (nodes.FirstOrDefault() == null) return pDefault;
                var node = nodes.FirstOrDefault();
                try
                {
                    // A matching item without a "value" attribute makes .Value throw, and that
                    // exception is turned into pDefault.
                    if (node != null) return node.Attribute((XName)"value").Value;
                }
                catch
                {
                    return pDefault;
                }
            }
            return pDefault;
        }
        /// <summary>
        /// 写入配置信息(Bool类型)
        /// </summary>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pValue">标识值</param>
        public void WriteBool(string pSection, string pIdent, bool pValue)
        {
            // Booleans are stored as their ToString() text, "True" or "False".
            this.WriteString(pSection, pIdent, pValue.ToString());
        }
        /// <summary>
        /// 写入配置信息(Bool类型)
        /// </summary>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pValue">标识值</param>
        public void WriteBool(string pIdent, bool pValue)
        {
            this.WriteString(pIdent, pValue.ToString());
        }
        /// <summary>
        /// 写入配置信息(Integer类型)
        /// </summary>
        /// <param name="pSection">节标识</param>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pValue">标识值</param>
        public void WriteInt(string pSection, string pIdent, int pValue)
        {
            // All typed writers only convert with ToString() and delegate. Any save or lookup
            // behaviour comes from WriteString.
            this.WriteString(pSection, pIdent, pValue.ToString());
        }
        /// <summary>
        /// 写入配置信息(Integer类型)
        /// </summary>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pValue">标识值</param>
        public void WriteInt(string pIdent, int pValue)
        {
            this.WriteString(pIdent, pValue.ToString());
        }
        /// <summary>
        /// 写入配置信息(Double类型)
        /// </summary>
        /// <param name="pSection">节标识</param>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pValue">属性值</param>
        public void WriteDouble(string pSection, string pIdent, double pValue)
        {
            this.WriteString(pSection, pIdent, pValue.ToString());
        }
        /// <summary>
        /// 写入配置信息(Double类型)
        /// </summary>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pValue">属性值</param>
        public void WriteDouble(string pIdent, double pValue)
        {
            this.WriteString(pIdent, pValue.ToString());
        }
        /// <summary>
        /// 写入配置信息(float类型)
        /// </summary>
        /// <param name="pSection">节标识</param>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pValue">属性值</param>
        public void WriteFloat(string pSection, string pIdent, float pValue)
        {
            this.WriteString(pSection, pIdent, pValue.ToString());
        }
        /// <summary>
        /// 写入配置信息(float类型)
        /// </summary>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pValue">属性值</param>
        public void WriteFloat(string pIdent, float pValue)
        {
            this.WriteString(pIdent, pValue.ToString());
        }
        /// <summary>
        /// 写入配置信息(DateTime类型)
        /// </summary>
        /// <param name="pSection">节标识</param>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pValue">属性值</param>
        public void WriteDateTime(string pSection, string pIdent, DateTime pValue)
        {
            // The DateTime is stored in the current culture's default string format, which is the
            // same form the matching ReadDateTime default path produces.
            this.WriteString(pSection, pIdent, pValue.ToString());
        }
        /// <summary>
        /// 写入配置信息(DateTime类型)
        /// </summary>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pValue">属性值</param>
        public void WriteDateTime(string pIdent, DateTime pValue)
        {
            this.WriteString(pIdent, pValue.ToString());
        }
        /// <summary>
        /// 写入配置信息(字符串类型)
        /// </summary>
        /// <param name="pSection">节标识</param>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pValue">属性值</param>
        public void WriteString(string pSection, string pIdent, string pValue)
        {
            // Handles three cases. A missing section is created holding just this one item, a
            // missing key is appended to the end of an existing section, and an existing item has
            // its value replaced. Section and key matches are exact. Only the first matching
            // section and item are touched.
            if (_xml != null)
            {
                try
                {
                    var nodes = _xml.Elements("node").Where(el => el.Attribute("identifier").Value == pSection);
                    if (nodes.FirstOrDefault() == null)
                    {
                        // XAttribute rejects a null value, so a null pValue throws here. That
                        // exception still passes through the finally block, which saves the
                        // unchanged tree.
                        var element = new XElement("node",
                            new XAttribute((XName)"identifier", pSection),
                            new XElement("item",
                                new XAttribute((XName)"key", pIdent),
                                new XAttribute((XName)"value", pValue))
                        );
                        // A new section is placed directly after the first existing "node"
                        // element, not at the end. If the file holds no "node" element yet, it is
                        // appended to the root.
                        var sections = _xml.Elements("node").Select(el => el);
                        var first = sections.FirstOrDefault();
                        if (first != null) first.AddAfterSelf(element);
                        else _xml.Add(element);
                        return;
                    }
                    var node = nodes.FirstOrDefault();
                    if (node == null) return;
                    var items = node.Elements("item").Where(el => el.Attribute("key").Value == pIdent);
                    if (items.FirstOrDefault() == null)
                    {
                        var element = new XElement("item",
                            new XAttribute((XName)"key", pIdent),
                            new XAttribute((XName)"value", pValue));
                        // The new item goes after any items already in that section, so document
                        // order is the order of insertion.
                        node.Add(element);
                        return;
                    }
                    var item = items.FirstOrDefault();
                    // SetAttributeValue adds the "value" attribute if the item lacks one. Given a
                    // null pValue, it removes the attribute instead.
                    if (item != null) item.SetAttributeValue((XName)"value", pValue);
                }
                finally
                {
                    // This save runs in the finally block, so the file is rewritten on every call,
                    // including the early returns. An exception from the lookups still reaches the
                    // caller, after the save.
                    _xml.Save(ConfigPath);
                }
            }
        }
        /// <summary>
        /// 写入配置信息(字符串类型)
        /// </summary>
        /// <param name="pIdent">标识名称</param>
        /// <param name="pValue">属性值</param>
        public void WriteString(string pIdent, string pValue)
        {
            // Works only on root-level items and matches the key with exact, case-sensitive
            // equality. A new item is added at the end of the root, after any existing sections.
            if (_xml != null)
            {
                var nodes = _xml.Elements("item").Where(el => el.Attribute("key").Value == pIdent);
                XElement node = null;
                // Only the first item with this key is changed, and later duplicates keep their
                // old values.
                if (nodes.FirstOrDefault() != null) node = nodes.FirstOrDefault();
                try
                {
                    // A key that is not found is added as a new item under the root. The file is
                    // then saved, and every exception, including a failed save, is swallowed.
                    if (node != null) node.SetAttributeValue((XName)"value", pValue);
                    else _xml.Add(new XElement("item", new XAttribute((XName)"key", pIdent), new XAttribute((XName)"value", pValue)));
                    _xml.Save(ConfigPath);
                }
                catch
                {
                }
            }
        }
    }
}
