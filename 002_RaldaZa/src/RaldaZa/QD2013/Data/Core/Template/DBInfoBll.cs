/*
 * Reads and edits the first DBInfo element under the root of an XML file at a fixed path. Each
 * public method reloads the tree from that path before acting, so outside edits to the file are
 * seen, and each update writes the whole tree back to the same path.
 */
using RaldaZa.QD2013.Data.Common;
using RaldaZa.QD2013.Data.Common.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.Data.Core.Template
{
    public class DBInfoBll
    {
        XElement rootElement;
        string path;

        public DBInfoBll(string path)
        {
            rootElement = XElementEx.Load(path);
            this.path = path;
        }

        public void Update(Dictionary<string, string> dictInfo)
        {
            rootElement = XElementEx.Load(path);
            XElement ele = rootElement.Elements("DBInfo").Select(p => p).FirstOrDefault();
            // Nothing is saved when no DBInfo element exists or the dictionary is empty.
            if (ele != null && dictInfo.Count() > 0)
            {
                foreach (var item in dictInfo)
                {
                    // A key naming no existing attribute makes Attribute return null, so the
                    // assignment throws and no changes are saved.
                    ele.Attribute(item.Key).Value = item.Value;
                }
                rootElement.Save(path);
            }
        }

        public void Update(string key, string value)
        {
            rootElement = XElementEx.Load(path);
            XElement ele = rootElement.Elements("DBInfo").Select(p => p).FirstOrDefault();
            if (ele != null)
            {
                ele.Attribute(key).Value = value;
                rootElement.Save(path);
            }
        }

        public DBInfo GetDBInfo()
        {
            rootElement = XElementEx.Load(path);

            XElement ele = rootElement.Elements("DBInfo").Select(p => p).FirstOrDefault();
            if (ele != null)
            {
                // Only the element's own XML text is deserialized, not the whole file.
                return XmlSerialize.DeserializeXML<DBInfo>(ele.ToString());
            }
            return null;
        }

        private void Save()
        {
            rootElement.Save(path);
        }

        private void Load()
        {
            rootElement = XElementEx.Load(path);
        }
    }
}
