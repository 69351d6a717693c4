/*
 * Holds report schemes parsed from an XML file in a process-wide static list, and picks one by
 * condition or by document type. GetSchemeByCondition loads the current province's scheme file
 * first, then scans the list. The QdJj and DeJj filters and the default-scheme lookups read only
 * whatever list an earlier Load left. Load parses once per process unless reLoad is passed.
 * Parsing descends from Scheme to Group elements, then into nested Groups and Items, filling each
 * object's child lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.Report.FastReport1
{
    public class ReportSchemesHelper
    {
        /// <summary>
        /// Becomes true only after a parse finishes without an exception; while true, Load skips
        /// parsing unless reLoad is set.
        /// </summary>
        static bool AutoReload { get; set; }
        /// <summary>
        /// Set only after the whole tree has been parsed, so it holds the last file read in full.
        /// </summary>
        static string loadfn = "";
        static System.Xml.Linq.XDocument doc;
        static List<ReportScheme> _schemes;
        public static List<ReportScheme> Schemes
        {
            get
            {
                return _schemes;
            }
            set { _schemes = value; }
        }


        /// <summary>
        /// Returns an empty string both when no scheme matches and when no scheme file could be
        /// loaded.
        /// </summary>
        public static string GetSchemeNameByCondition(Dictionary<string, string> key_values)
        {
            var scheme = GetSchemeByCondition(key_values);
            if (scheme != null)
                return scheme.Name;

            return "";
        }

        public static ReportScheme GetSchemeByCondition(Dictionary<string, string> key_values)
        {
            // Cheap after the first successful parse, because Load returns without reading the
            // file again.
            Load(getSchemeFileName());
            if (Schemes == null)
                return null;
            // The first match wins, so the order of Scheme elements in the file decides between
            // overlapping conditions.
            foreach (var item in Schemes)
            {
                if (item.IsMatch(key_values))
                    return item;
            }
            return null;
        }

        internal static string getSchemeFileName()
        {
            // Gives <province path>/Model/ReportsScheme.xml, a fixed file name under the province
            // folder.
            return Path.Combine(QdPath.GetCurrentProvincePath(), @"Model", "ReportsScheme.xml");
        }

        public static List<ReportScheme> GetSchemesOfQdJj()
        {
            List<ReportScheme> list = new List<ReportScheme>();
            // Does not load the file itself; it relies on an earlier Load, and with none (or no
            // scheme file) the list stays empty.
            if (Schemes == null)
                return list;
            foreach (ReportScheme item in Schemes)
            {
                if (item.IsQdJj())
                {
                    list.Add(item);
                }
            }
            return list;
        }
        public static List<ReportScheme> GetSchemesOfDeJj()
        {
            List<ReportScheme> list = new List<ReportScheme>();
            if (Schemes == null)
                return list;
            foreach (ReportScheme item in Schemes)
            {
                if (item.IsDeJj())
                {
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns null only for a null document; otherwise returns a list, which may be empty.
        /// </summary>
        public static List<ReportScheme> GetDefaultSchemes(RaldaZa.QD2013.Model.Document doc)
        {
            if (doc == null)
                return null;
            if (doc.IsQdjj())
                return GetSchemesOfQdJj();
            else
                return GetSchemesOfDeJj();
        }
        public static ReportScheme GetDefaultScheme(RaldaZa.QD2013.Model.Document doc,bool firstAsDef=true)
        {
            if (doc == null)
                return null;

            List<ReportScheme> schemes;
            if (doc.IsQdjj())
            {
                schemes = ReportSchemesHelper.GetSchemesOfQdJj();
            }
            else
            {
                schemes = ReportSchemesHelper.GetSchemesOfDeJj();
            }

            ReportScheme result;
            // With no scheme named on the document, the first scheme flagged Def is used.
            // Otherwise the exact name is matched. Either lookup gives null when nothing fits.
            if (string.IsNullOrEmpty(doc.ReportScheme))
            {
                result = (schemes == null) ? null : schemes.FirstOrDefault( x => x.Def);
            }
            else
            {
                if (schemes != null)
                {
                    result = schemes.FirstOrDefault(x => x.Name == doc.ReportScheme);
                }
                else
                {
                    result = null;
                }
            }

            return result;
        }

        public static void Load(string filename, bool reLoad = false)
        {
            // A missing file leaves the current Schemes list and the AutoReload flag unchanged.
            if (!File.Exists(filename))
                return;
            try
            {
                if (!AutoReload | reLoad)
                {
                    // The list is replaced before reading the file. If parsing throws, Schemes
                    // holds only the schemes added before the failure, and AutoReload stays false,
                    // so the next call tries again.
                    Schemes = new List<ReportScheme>();
                    doc = System.Xml.Linq.XDocument.Load(filename);

                    Load(doc.Root, Schemes);
                    loadfn = filename;
                    AutoReload = true;
                }
            }
            catch
            {
            }
        }

        static void Load(object xml, List<ReportScheme> schemes)
        {
            if (xml == null) throw new ArgumentNullException("xml");
            if (schemes == null) throw new ArgumentNullException("schemes");

            // Only direct Scheme children of the root are read; each scheme's Group children go
            // into its own Groups list.
            foreach (var item in (xml as System.Xml.Linq.XContainer).Elements("Scheme"))
            {
                var e = new ReportScheme(item);
                schemes.Add(e);

                Load(item, e.Groups);
            }
        }

        static void Load(object xml, List<ReportGroup> groups)
        {
            if (xml == null) throw new ArgumentNullException("xml");
            if (groups == null) throw new ArgumentNullException("groups");

            // Items of a group are loaded before its nested groups, and recursion follows the XML
            // nesting to any depth.
            foreach (var item in (xml as System.Xml.Linq.XContainer).Elements("Group"))
            {
                var e = new ReportGroup(item);
                groups.Add(e);

                Load(item, e.Items);

                Load(item, e.Groups);
            }
        }

        static void Load(object xml, List<ReportItem> items)
        {
            if (xml == null) throw new ArgumentNullException("xml");
            if (items == null) throw new ArgumentNullException("items");

            // Items are leaves: only direct Item children are read, with no further descent.
            foreach (var item in (xml as System.Xml.Linq.XContainer).Elements("Item"))
            {
                var e = new ReportItem(item);
                items.Add(e);
            }
        }
    }
}
