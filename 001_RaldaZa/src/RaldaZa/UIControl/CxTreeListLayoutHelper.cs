/*
 * Saves and restores a cxTreeList layout as XML on top of the base tree list helper. The document
 * overload of SaveLayout writes the base layout, then adds a customLayout section with column
 * options. The file and string overloads start from the grid's stored XmlLayout unless isYg is
 * set, then call the document overload. RestoreLayout applies the base restore and stores the
 * document's XML back in Grid.XmlLayout, so later saves build on it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using RaldaZa.Utility;

namespace RaldaZa.UIControl
{
    /// <summary>
    /// 布局保存使用类
    /// </summary>
    public class CxTreeListLayoutHelper<T> : TreeListLayoutHelper<T> where T : cxTreeList
    {
        public CxTreeListLayoutHelper(T grid) : base(grid)
        {
        }

        public override bool SaveLayout(XmlDocument document)
        {
            try
            {
                base.SaveLayout(document);
                //自定义属性
                XmlNode rootNode = XmlNodeExtensions.GetOrCreateNode(document, "layout", null);
                XmlNode layoutNode = XmlNodeExtensions.GetOrCreateNode(document, "customLayout", rootNode);
                XmlNode optionsCol = layoutNode.SelectSingleNode("property[@name='OptionsCol']");
                if (optionsCol == null)
                {
                    // The OptionsCol container is created only when absent, so repeated saves
                    // reuse one node for the column options below.
                    optionsCol = XmlDocumentExtensions.AppendNode(document, layoutNode, "property", "name", new KeyValuePair<string, string>[] { new KeyValuePair<string, string>("name", "OptionsCol") });
                }
                // Convert.ToString stores the booleans as "True" or "False".
                XmlDocumentExtensions.AppendNode(document, optionsCol, "property", "name", new KeyValuePair<string, string>[] { new KeyValuePair<string, string>("name", "AllowColumnsMove"), new KeyValuePair<string, string>("value", Convert.ToString(Grid.AllowColumnsMove)) });
                XmlDocumentExtensions.AppendNode(document, optionsCol, "property", "name", new KeyValuePair<string, string>[] { new KeyValuePair<string, string>("name", "AllowColumnsResize"), new KeyValuePair<string, string>("value", Convert.ToString(Grid.AllowColumnsResize)) });

                XmlDocumentExtensions.AppendNode(document, layoutNode, "property", "name", new KeyValuePair<string, string>[] { new KeyValuePair<string, string>("name", "CustomTreeListBandExtAtt") });
                return true;
            }
            catch
            {
                // Any exception yields false instead of propagating, and nodes already appended
                // stay in the document.
                return false;
            }
        }

        public override bool RestoreLayout(XmlDocument document)
        {
            try
            {
                base.RestoreLayout(document);
                Grid.CustomTreeListBandExtAtt = CustomTreeListBandExtAtt;
                // Later calls to SaveLayout(string) and SaveLayoutToXml load this XML as their
                // starting document.
                Grid.XmlLayout = document.InnerXml;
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
            bool flag = false;
            try
            {
                if (!string.IsNullOrEmpty(file))
                {
                    document = new XmlDocument();
                    // With isYg set, the stored XML is skipped, so the file holds only what
                    // SaveLayout(document) writes.
                    if (!isYg)
                    {
                        if (!string.IsNullOrEmpty(Grid.XmlLayout))
                        {
                            document.LoadXml(Grid.XmlLayout);
                        }
                    }
                    SaveLayout(document);
                    document.Save(file);
                    flag = true;
                }
                // A null or empty path returns false without writing anything.
                return flag;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override string GetDefaultName()
        {
            return Grid.LayoutName;
        }

        public override string SaveLayoutToXml(bool isYg = false)
        {
            try
            {
                XmlDocument document = new XmlDocument();
                if (!isYg)
                {
                    // Unlike the file overload, there is no empty check here, so an empty or null
                    // XmlLayout makes LoadXml throw and the catch below runs.
                    document.LoadXml(Grid.XmlLayout);
                }
                SaveLayout(document);
                return document.InnerXml;
            }
            catch (Exception)
            {
                // The fallback calls the base version with isYg left at its default of false.
                return base.SaveLayoutToXml();
            }
        }
    }
}
