/*
 * Builds an in-memory configuration from one XML element by reading a fixed set of optional child
 * sections into lists and dictionaries. The constructor creates every collection before parsing,
 * so a missing section or a null element leaves that collection empty rather than null. Parsing
 * happens once, at construction. The lookup section is read after the keyed section because it
 * rejects ids already present there.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using RaldaZa.Framework.Extension;
using DevExpress.XtraEditors;

namespace RaldaZa.QD2013.QDCommon
{
    public class TfConfigItem
    {
        private List<string> _tszItems;
        private List<string> _jklxItems;
        private List<string> _ksItems;
        private List<TfJss> _jssItems;
        private Dictionary<string, TfXm> _tfDeItems;
        private List<TfXm> _tfQdItems;
        private Dictionary<string, string> _varCompares;
        private List<TfJsData> _tfJsDatas;
        /// <summary>
        /// Each collection is assigned before LoadConfig runs, because LoadConfig adds straight to
        /// the backing fields and would fail on a null list.
        /// </summary>
        public TfConfigItem(XElement element)
        {
            TszItems = new List<string>();
            JklxItems = new List<string>();
            KsItems = new List<string>();
            JssItems = new List<TfJss>();
            TfDeItems = new Dictionary<string, TfXm>();
            TfQdItems = new List<TfXm>();
            VarCompares = new Dictionary<string, string>();
            TfJsDatas = new List<TfJsData>();
            LoadConfig(element);
        }

        /// <summary>
        /// A null element returns at once and leaves every collection empty. Each section is looked
        /// up once, and any section that is absent is skipped.
        /// </summary>
        private void LoadConfig(XElement a)
        {
            if (a == null)
                return;
            var e1 = a.Element("公式部件库");
            var e7 = a.Element("接口类型配置");
            var e8 = a.Element("科室配置");
            var e2 = a.Element("工程属性配置");
            var e3 = a.Element("计算向导配置");
            var e9 = a.Element("计算式配置");
            var e4 = a.Element("常量配置");
            var e6 = a.Element("窗体设计数据");
            // These three sections hold one comma-separated content attribute. It is split without
            // trimming or removing duplicates, so "a,,b" gives three entries, the middle one
            // empty.
            if (e1 != null)
            {
                _tszItems.AddRange(e1.AttribAsString("content").Split(','));
            }
            if (e7 != null)
            {
                _jklxItems.AddRange(e7.AttribAsString("content").Split(','));
            }
            if (e8 != null)
            {
                _ksItems.AddRange(e8.AttribAsString("content").Split(','));
            }
            // Entries without an id are skipped. For a repeated id only the first entry is kept,
            // so later duplicates never overwrite it.
            if (e2 != null)
                foreach (var n in e2.Elements("工程属性"))
                {
                    if (string.IsNullOrEmpty(n.AttribAsString("id")))
                        continue;
                    if (_tfDeItems.ContainsKey(n.AttribAsString("id")))
                        continue;
                    _tfDeItems.Add(n.AttribAsString("id"), new TfXm(n));
                }
            // Every matching child is added in document order with no id filtering, so duplicates
            // are kept here and in the next section.
            if (e3 != null)
            {
                foreach (var m in e3.Elements("计算向导"))
                {
                    _tfQdItems.Add(new TfXm(m));
                }
            }
            if (e9 != null)
            {
                foreach (var m in e9.Elements("计算式"))
                {
                    _jssItems.Add(new TfJss(m));
                }
            }
            // An entry is kept only if it has both an id and content, and its id is not already
            // used. The id must be absent from TfDeItems and from earlier entries. Example: if the
            // keyed section already has id "x", a constant "x" is dropped. This is why this
            // section must run after that one.
            if (e4 != null)
                foreach (var m in e4.Elements("常量"))
                {
                    if (string.IsNullOrEmpty(m.AttribAsString("id")))
                        continue;
                    if (string.IsNullOrEmpty(m.AttribAsString("content")))
                        continue;
                    if (TfDeItems.ContainsKey(m.AttribAsString("id")) || VarCompares.ContainsKey(m.AttribAsString("id")))
                        continue;
                    VarCompares.Add(m.AttribAsString("id"), m.AttribAsString("content"));
                }
            if (e6 != null)
            {
                foreach (var m in e6.Elements("窗体设计数据"))
                {
                    TfJsDatas.Add(new TfJsData(m));
                }
            }
        }

        /// <summary>
        /// Each setter replaces the whole collection, and the replacement may be null. Nothing
        /// reloads it from XML afterwards.
        /// </summary>
        public List<string> TszItems
        {
            get { return _tszItems; }
            set { _tszItems = value; }
        }

        public List<string> JklxItems
        {
            get { return _jklxItems; }
            set { _jklxItems = value; }
        }

        public List<string> KsItems
        {
            get { return _ksItems; }
            set { _ksItems = value; }
        }

        public List<TfJss> JssItems
        {
            get { return _jssItems; }
            set { _jssItems = value; }
        }

        public Dictionary<string, TfXm> TfDeItems
        {
            get { return _tfDeItems; }
            set { _tfDeItems = value; }
        }

        public List<TfXm> TfQdItems
        {
            get { return _tfQdItems; }
            set { _tfQdItems = value; }
        }

        public Dictionary<string, string> VarCompares
        {
            get { return _varCompares; }
            set { _varCompares = value; }
        }

        public List<TfJsData> TfJsDatas
        {
            get { return _tfJsDatas; }
            set { _tfJsDatas = value; }
        }


    }

}
