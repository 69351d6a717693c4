/*
 * Decides whether a code bh falls in a configured set and, if it does, returns a comma-separated
 * list of values for it. Both come from an XML file under the current province path, read on first
 * use. The file is read into one static key/value pair. IsChangeFl matches bh against the key's
 * comma-separated entries, either exactly or by an inclusive numeric range. StrArrForChangeFl
 * splits the pair's value only when that match succeeds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Linq;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.Model.工具类
{
    public class DxjxDeHelper
    {
        const string 区间标记 = "<区间标记>";

        /// <summary>
        /// Set only after the file exists and has a root; while it stays false, each call to
        /// IsChangeFl tries Load again.
        /// </summary>
        static bool loaded;

        static KeyValuePair<string, string> config;

        static bool IsChangeFl(string bh)
        {
            if (!loaded)
            {
                Load();
            }
            KeyValuePair<string, string> pair = config;
            if (pair.Key == null || pair.Value == null)
            {
                return false;
            }
            string[] keys = pair.Key.Split(new char[] { ',' });
            if (keys.Contains(bh))
            {
                return true;
            }
            // Entries that hold the range marker are read as min~max. For example, an entry whose
            // ends parse to 10 and 20 accepts a bh of 10 through 20, both ends included.
            List<string> ranges = keys.ToList().FindAll(s => s.Contains(区间标记));
            if (ranges.Count <= 0)
            {
                return false;
            }
            foreach (string range in ranges)
            {
                int min = StringExtension.ToInt(range.Split(new char[] { '~' }).First());
                int max = StringExtension.ToInt(range.Split(new char[] { '~' }).Last());
                int value = StringExtension.ToInt(bh);
                if (value < min)
                {
                    continue;
                }
                if (value > max)
                {
                    continue;
                }
                return true;
            }
            return false;
        }

        public static string[] StrArrForChangeFl(string bh)
        {
            if (IsChangeFl(bh))
            {
                return config.Value.Split(new char[] { ',' });
            }

            return null;
        }

        static void Load()
        {
            try
            {
                string path = GetFilePath();
                if (File.Exists(path))
                {
                    XDocument doc = XDocument.Load(path);
                    if (doc.Root != null)
                    {
                        ReadItems(doc.Root.Elements("Item"));
                        loaded = true;
                    }
                }
            }
            catch
            {
            }
        }

        static void ReadItems(IEnumerable<XElement> elements)
        {
            if(elements != null)
            {
                foreach(var i in elements)
                {
                    if(i.Attribute("Key") != null && i.Attribute("Value") != null)
                    {
                        // Each qualifying Item overwrites the pair, so only the last Item with
                        // both attributes is used.
                        config = new KeyValuePair<string, string>(i.Attribute("Key").Value, i.Attribute("Value").Value);
                    }
                }
            }
        }

        static string GetFilePath()
        {
            return Path.Combine(QdPath.GetCurrentProvincePath(), "大小井底.xml");
        }
    }
}
