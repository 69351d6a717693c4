/*
 * Reads key-value settings from configTest.xml in the application's startup folder into a
 * caller-supplied dictionary. One reader takes the Config entries under ConfigList, one takes the
 * SubConfig entries of a single ConfigList entry chosen by code, and one takes the Config entries
 * under XXJConfig. Each clears the dictionary before reading and keeps the first value for a
 * repeated Code. Each also swallows every exception, so a malformed file or an entry missing its
 * Code or Value attribute stops reading, keeping only the entries added before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace 信息价维护.OtherClass
{
    /// <summary>
    /// Holds only static methods and keeps no state between calls, so each call loads and parses
    /// the file again.
    /// </summary>
    internal class ConfigFileReader
    {
        /// <summary>
        /// Fills the dictionary with Code to Value for each Config under ConfigList. A null
        /// dictionary returns without doing anything; a missing file, root or ConfigList leaves the
        /// dictionary empty.
        /// </summary>
        internal static void ReadConfigFile(Dictionary<string, string> dictionary)
        {
            if (dictionary == null)
            {
                return;
            }

            dictionary.Clear();
            string path = Path.Combine(System.Windows.Forms.Application.StartupPath, "configTest.xml");
            if (File.Exists(path))
            {
                try
                {
                    XElement root = XDocument.Load(path).Root;
                    if (root != null)
                    {
                        XElement element = root.Element("ConfigList");
                        if (element != null)
                        {
                            foreach (XElement element2 in element.Elements("Config"))
                            {
                                // Attribute returns null when the attribute is missing, so .Value
                                // throws NullReferenceException. The catch swallows it after the
                                // preceding entries were already added.
                                string key = element2.Attribute("Code").Value;
                                string str3 = element2.Attribute("Value").Value;
                                if (!dictionary.ContainsKey(key))
                                {
                                    dictionary.Add(key, str3);
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Fills the dictionary from the SubConfig children of the first Config whose Code equals
        /// code. code must be a non-empty string; anything else, including a non-string object,
        /// returns before the dictionary is cleared and leaves its old contents.
        /// </summary>
        internal static void ReadConfigFile(object code, Dictionary<string, string> configDictionary)
        {
            if (string.IsNullOrEmpty(code as string))
            {
                return;
            }
            if (configDictionary == null)
            {
                return;
            }
            configDictionary.Clear();
            string path = Path.Combine(System.Windows.Forms.Application.StartupPath, "configTest.xml");
            if (File.Exists(path))
            {
                try
                {
                    XElement element = XDocument.Load(path).Root;
                    if (element != null)
                    {
                        XElement element2 = element.Element("ConfigList");
                        if (element2 != null)
                        {
                            foreach (XElement element3 in element2.Elements("Config"))
                            {
                                // A Config without a Code attribute before the match throws here
                                // and ends the search with the dictionary empty.
                                if (element3.Attribute("Code").Value == ((string)code))
                                {
                                    foreach (XElement element4 in element3.Elements("SubConfig"))
                                    {
                                        string key = element4.Attribute("Code").Value;
                                        string str3 = element4.Attribute("Value").Value;
                                        if (!configDictionary.ContainsKey(key))
                                        {
                                            configDictionary.Add(key, str3);
                                        }
                                    }
                                    // Only the first matching Config is read; later ones with the
                                    // same Code are ignored.
                                    break;
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same as the first reader, but reads the Config entries under XXJConfig rather than
        /// ConfigList, so the two sets of codes come from separate sections.
        /// </summary>
        internal static void ReadConfigFileXXJ(Dictionary<string, string> dictionary)
        {
            if (dictionary == null)
            {
                return;
            }
            dictionary.Clear();
            string path = Path.Combine(System.Windows.Forms.Application.StartupPath, "configTest.xml");
            if (File.Exists(path))
            {
                try
                {
                    XElement element = XDocument.Load(path).Root;
                    if (element != null)
                    {
                        XElement element2 = element.Element("XXJConfig");
                        if (element2 != null)
                        {
                            foreach (XElement element3 in element2.Elements("Config"))
                            {
                                string key = element3.Attribute("Code").Value;
                                string str3 = element3.Attribute("Value").Value;
                                if (!dictionary.ContainsKey(key))
                                {
                                    dictionary.Add(key, str3);
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
            }
        }
    }
}
