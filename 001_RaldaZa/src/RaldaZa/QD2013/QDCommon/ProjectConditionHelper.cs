/*
 * Loads key/value pairs from projectCondition.xml in the current province folder into a static
 * dictionary, one entry per item element. Each call to InitProCond starts from a fresh dictionary.
 * isExecute becomes true only once the file exists and every item has been read without an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Core;

namespace RaldaZa.QD2013.QDCommon
{
    public partial class ProjectConditionHelper
    {
        private static bool isExecute = false;
        /// <summary>
        /// Keys are unique and never empty; an item with no value attribute is stored with an empty
        /// string.
        /// </summary>
        private static Dictionary<string, string> cond;
        private static void InitProCond()
        {
            // Any exception is swallowed, so cond keeps the items added before it and isExecute
            // keeps its earlier value.
            try
            {
                cond = new Dictionary<string, string>();
                string file = Path.Combine(QdPath.GetCurrentProvincePath(), "projectCondition.xml");
                // When the file is absent, cond stays empty and isExecute is not set.
                if (File.Exists(file))
                {
                    XDocument doc = XDocument.Load(file);
                    XElement root = doc.Root;
                    foreach (XElement item in root.Elements("item"))
                    {
                        string key = string.Empty;
                        string value = string.Empty;
                        XAttribute key_Xa = item.Attribute("key");
                        if (key_Xa != null)
                        {
                            key = (string)key_Xa;
                        }
                        XAttribute value_Xa = item.Attribute("value");
                        if (value_Xa != null)
                        {
                            value = (string)value_Xa;
                        }
                        if (string.IsNullOrEmpty(key))
                        {
                            continue;
                        }
                        // For a repeated key the first item wins and later ones are skipped.
                        if (cond.ContainsKey(key))
                        {
                            continue;
                        }
                        else
                        {
                            cond.Add(key, value);
                        }
                    }
                    isExecute = true;
                }
            }
            catch { }
        }
    }
}
