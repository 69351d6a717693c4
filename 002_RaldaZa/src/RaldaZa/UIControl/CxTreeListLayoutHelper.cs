/*
 * Extends the base tree list layout helper so a saved layout also carries cxTreeList settings: the
 * column move and resize flags go into a "CustomTreeListViewExtAtt" variable under
 * LayoutRoot/TreeListLayout, and an empty "CustomTreeListBandExtAtt" variable is added if missing.
 * The file and string saves start from the control's cached XmlLayout unless isYg is true, then
 * write these nodes on top. Restore runs the base restore and caches the whole document back into
 * XmlLayout, so the next save merges onto it. Exceptions are caught and reported as false or a
 * fallback result.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DevExpress.XtraTreeList;

namespace RaldaZa.UIControl
{
    public class CxTreeListLayoutHelper<T> : TreeListLayoutHelper<T>
        where T : cxTreeList
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="grid">treelist</param>
        public CxTreeListLayoutHelper(T grid) : base(grid)
        {
        }

        /// <summary>
        /// Runs after base.SaveLayout has written its own content, then appends the custom
        /// variables into the same document.
        /// </summary>
        public override bool SaveLayout(XmlDocument document)
        {
            try
            {
                base.SaveLayout(document);
                XmlNode noteNode;
                XmlNode rootNode = XmlNodeHelper.GetOrCreateNode(document, "LayoutRoot", null);
                XmlNode node = XmlNodeHelper.GetOrCreateNode(document, "TreeListLayout", rootNode);

                // The extension container node is created only once; when it already exists its
                // previous move and resize entries are replaced by the ones below.
                noteNode = node.SelectSingleNode("Variable[@Var='CustomTreeListViewExtAtt']");
                if (noteNode == null)
                {
                    noteNode = document.AppendNode(node, "Variable", "Var",
                        new[] { new KeyValuePair<string, string>("Var", "CustomTreeListViewExtAtt") });
                }
                else
                {
                    XmlNode oldNode;
                    // Loops until no match is left, so every earlier move or resize entry is
                    // removed, including duplicates, before one fresh entry of each is appended.
                    while ((oldNode = noteNode.SelectSingleNode("Variable[@Var='AllowColumnsMove' or @Var='AllowColumnsResize']")) != null)
                    {
                        noteNode.RemoveChild(oldNode);
                    }
                }

                // The flag is written as element text through Convert.ToString, so true becomes
                // "True".
                document.AppendNode(noteNode, "Variable", "Var",
                    new[]
                    {
                        new KeyValuePair<string, string>("Var", "AllowColumnsMove"),
                        new KeyValuePair<string, string>("#text", Convert.ToString(Target.AllowColumnsMove))
                    });
                document.AppendNode(noteNode, "Variable", "Var",
                    new[]
                    {
                        new KeyValuePair<string, string>("Var", "AllowColumnsResize"),
                        new KeyValuePair<string, string>("#text", Convert.ToString(Target.AllowColumnsResize))
                    });
                // The band variable gets no child content here and is added only when absent, so
                // repeated saves keep a single one.
                if (node.SelectSingleNode("Variable[@Var='CustomTreeListBandExtAtt']") == null)
                {
                    document.AppendNode(node, "Variable", "Var",
                        new[] { new KeyValuePair<string, string>("Var", "CustomTreeListBandExtAtt") });
                }
                return true;
            }
            catch
            {
                // Any exception gives false, and the document may already be partly changed.
                return false;
            }
        }

        public override bool RestoreLayout(XmlDocument document)
        {
            try
            {
                // The base result is ignored and only an exception yields false; the band value
                // and the full document XML are then copied onto the control, and the XML becomes
                // the starting point for later saves.
                base.RestoreLayout(document);
                (Target as cxTreeList).CustomTreeListBandExtAtt = CustomTreeListBandExtAtt;
                (Target as cxTreeList).XmlLayout = document.InnerXml;
                return true;
            }
            catch
            {
                return false;
            }
        }

        public override bool SaveLayout(string file, bool isYg = false)
        {
            XmlDocument document;
            bool saveResult = false;
            try
            {
                if (!string.IsNullOrEmpty(file))
                {
                    document = new XmlDocument();
                    // With isYg true or no cached XML, the layout is built from an empty document
                    // instead of being merged onto the previous one.
                    if (!string.IsNullOrEmpty((Target as cxTreeList).XmlLayout) && !isYg)
                    {
                        document.LoadXml((Target as cxTreeList).XmlLayout);
                    }

                    // The XmlDocument overload's own false result is ignored; saveResult becomes
                    // true once document.Save returns, and an empty file name yields false without
                    // writing.
                    SaveLayout(document);
                    document.Save(file);
                    saveResult = true;
                }

                return saveResult;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override string GetDefaultName()
        {
            return (Target as cxTreeList).LayoutName;
        }

        public override string SaveLayoutToXml(bool isYg = false)
        {
            try
            {
                var doc = new XmlDocument();
                // There is no empty check here, so a null or empty XmlLayout makes LoadXml throw
                // and the catch returns the base string output instead.
                if (!isYg)
                {
                    doc.LoadXml((Target as cxTreeList).XmlLayout);
                }

                SaveLayout(doc);

                return doc.InnerXml;
            }
            catch (Exception)
            {
                // False is passed whatever isYg was.
                return base.SaveLayoutToXml(false);
            }
        }
    }
}
