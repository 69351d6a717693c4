/*
 * Applies template settings to a tree of GcCatalog nodes and rebuilds the listed tables of the
 * nodes that qualify. Both ResetCatalogMb overloads first push a Dwgc node's template names down
 * to its children and recurse. Then, for a qualifying node, they call ResetFyTable once per table
 * tag (jsgkb_gc, jsgkb, qd_fb2_2, c6, c8, c88), set the name with ModelSetHelper.SetGcName and
 * refresh the display with TemplateControlManager.ResetGcInfoShow. InterEmptyGcCatalog copies
 * template fields from a parent and walks the tree the same way, while Resethuizong hands the node
 * list of a summary-table file to ResetHuizongNodes.
 */
using RaldaZa.QD2013.Common;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.TemplateCenter;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace RaldaZa.QD2013.TemplateCenter
{
    public static partial class DocTempleteHelper
    {
        /// <summary>
        /// 工程模板处理
        /// </summary>
        /// <param name="gcCatalog"></param>
        public static void ResetCatalogMb(GcCatalog gcCatalog, bool isFromZbDz = false)
        {
            // ThrowTemplateError always throws, so a null catalog never reaches the code below.
            if (gcCatalog == null)
                ThrowTemplateError("工程不能为空");

            if (gcCatalog is Dwgc)
            {
                // Children are handled before this node's own tables; each child takes this node's
                // GetMbName result and GlModelMb, then recurses with the same isFromZbDz flag.
                foreach (GcCatalog child in gcCatalog.Children)
                {
                    // Notify is given a delegate returning the child's memento before the child's
                    // template fields are overwritten.
                    MementoMonitorVistor.Notify(() => { return child.GetMemento(); });
                    MementoMonitorVistor.Notify(() => { return child.GetMemento(); });
                    //分部的模板要继承单体的模板
                    child.Mb.Name = ModelSetHelper.GetMbName(gcCatalog);
                    child.Mb.GlMbName = gcCatalog.GlModelMb;

                    ResetCatalogMb(child, isFromZbDz);
                }
            }

            #region 重置表格,清除无用的表格
            var table = string.Empty;
            // Only Fxgc nodes, or Dwgc nodes when the summary mode is 单位工程, get their tables
            // reset; for example, a Dwgc node under another mode returns here after its children
            // were processed.
            if (gcCatalog is Fxgc)
            {
                table = ModelSetHelper.GetMbName(gcCatalog);
            }
            else if (TemplateTypeHelper.Get工程汇总方式() == QD2013.QDCommon.枚举.工程汇总方式.单位工程
                && gcCatalog is Dwgc)
            {
                table = ModelSetHelper.GetMbName(gcCatalog);
            }
            else
            {
                return;
            }

            // An empty template name skips the table resets as well as SetGcName and
            // ResetGcInfoShow.
            if (string.IsNullOrEmpty(table))
                return;

            // Empty range strings and false flags are passed for all six tags, unlike the XML
            // overload, which passes each node's range.
            ResetFyTable(gcCatalog, table, "jsgkb_gc", "", "", false, false);
            ResetFyTable(gcCatalog, table, "jsgkb", "", "", false, false);
            ResetFyTable(gcCatalog, table, "qd_fb2_2", "", "", false, false);
            ResetFyTable(gcCatalog, table, "c6", "", "", false, false);
            ResetFyTable(gcCatalog, table, "c8", "", "", false, false);
            ResetFyTable(gcCatalog, table, "c88", "", "", false, false);

            ModelSetHelper.SetGcName(gcCatalog, table);
            TemplateControlManager.ResetGcInfoShow(gcCatalog, false);
            #endregion
        }

        /// <summary>
        /// 工程模板处理
        /// </summary>
        /// <param name="gcCatalog"></param>
        /// <param name="mbInfo">模板信息</param>
        public static void ResetCatalogMb(GcCatalog gcCatalog, string mbInfo)
        {
            if (gcCatalog == null)
                ThrowTemplateError("工程不能为空");

            try
            {
                // Any exception in this block, such as malformed mbInfo or a missing 2007ss or
                // 66qd element being dereferenced, ends in the empty catch below, and changes made
                // before it stay in place.
                XDocument doc = XDocument.Parse(mbInfo);

                XElement _2007szelement = doc.Root.Element("2007ss");

                XElement _66qdelement = doc.Root.Element("66qd");

                if (gcCatalog is Dwgc)
                {
                    foreach (GcCatalog child in gcCatalog.Children)
                    {
                        MementoMonitorVistor.Notify(() => { return child.GetMemento(); });
                        MementoMonitorVistor.Notify(() => { return child.GetMemento(); });
                        // Children take this node's current names and are reset through the bool
                        // overload, not from mbInfo.
                        child.Mb.Name = gcCatalog.Mb.Name;
                        child.Mb.GlMbName = gcCatalog.Mb.GlMbName;
                        ResetCatalogMb(child, false);
                    }
                }

                if (gcCatalog is Fxgc)
                {
                    // Casting an absent attribute to string yields null, so a missing name
                    // attribute makes the check below return.
                    gcCatalog.Mb.Name = (string)_2007szelement.Attribute("name");
                    gcCatalog.Mb.GlMbName = (string)_2007szelement.Attribute("glmb");
                    gcCatalog.Mb.TemplateType = (string)_2007szelement.Attribute("type");
                    string table = gcCatalog.Mb.Name;

                    if (string.IsNullOrEmpty(table))
                        return;

                    // Only nodes whose tbTag is one of the six tags reset a table, using that
                    // node's range, so a tag not listed leaves its table untouched and a tag
                    // listed twice is reset twice.
                    foreach (XElement node in _66qdelement.Elements("node"))
                    {
                        string tag = (string)node.Attribute("tbTag");
                        node.Attribute("MbId");
                        node.Attribute("valTag");
                        string range = (string)node.Attribute("range");
                        switch (tag)
                        {
                            case "jsgkb_gc":
                            case "jsgkb":
                            case "qd_fb2_2":
                            case "c6":
                            case "c8":
                            case "c88":
                                ResetFyTable(gcCatalog, table, tag, "", range, false, false);
                                break;

                        }
                    }
                    ModelSetHelper.SetGcName(gcCatalog, table);
                    TemplateControlManager.ResetGcInfoShow(gcCatalog, false);
                }
            }
            catch { }

        }

        /// <summary>
        /// Always throws 工程模板错误 with the given message, so callers treat it as ending the method.
        /// </summary>
        private static void ThrowTemplateError(object obj)
        {
            throw new 工程模板错误((string)obj);
        }

        private static void Throw(object obj)
        {
            // The argument is cast to Exception and rethrown as is.
            throw (System.Exception)obj;
        }

        private static void Resethuizong(object gcCatalog, object hzFile, object table, bool isFromZbdz)
        {
            // Checks run in order: null catalog, empty path, then missing file, each throwing
            // before the file is loaded.
            if (gcCatalog == null)
                ThrowTemplateError("汇总工程不能为空");
            if (string.IsNullOrEmpty((string)hzFile))
                ThrowTemplateError("汇总表模板文件不能为空");
            if (!File.Exists((string)hzFile))
                ThrowTemplateError("汇总表模板文件不存在：" + hzFile);

            XElement xe = XElement.Load((string)hzFile);

            // Only the first szqd element is used; without one, the method returns with nothing
            // changed.
            XElement xe1 = xe.Elements("szqd").FirstOrDefault();
            if (xe1 == null)
                return;

            // The query yields only direct node children of szqd and is evaluated lazily by
            // ResetHuizongNodes.
            IEnumerable<XElement> ss = from x in xe1.Elements("node") select x;

            ResetHuizongNodes(gcCatalog, ss, table, isFromZbdz);
        }

        public static void InterEmptyGcCatalog(GcCatalog catalog, GcCatalog parent)
        {
            // With a parent, the catalog takes its Id, Version, Name and GlMbName before the name
            // is computed; with null, it keeps its own.
            if (parent != null)
            {
                catalog.Mb.Id = parent.Mb.Id;
                catalog.Mb.Version = parent.Mb.Version;
                catalog.Mb.Name = parent.Mb.Name;
                catalog.Mb.GlMbName = parent.Mb.GlMbName;
            }

            string table = ModelSetHelper.GetMbName(catalog);
            // DeleteSheet runs before the empty-name check, so sheets are removed even when no
            // table name results.
            DeleteSheet(catalog, true);

            if (string.IsNullOrEmpty(table))
                return;

            #region 重置表格,清除无用的表格
            // A qualifying node stops the walk here and its children are not visited; unlike
            // ResetCatalogMb, SetGcName runs before the tables are reset.
            if (catalog is Fxgc
                || (TemplateTypeHelper.Get工程汇总方式() == QD2013.QDCommon.枚举.工程汇总方式.单位工程 && catalog is Dwgc))
            {
                ModelSetHelper.SetGcName(catalog, table);
                ResetFyTable(catalog, table, "jsgkb_gc", "", "", false, false);
                ResetFyTable(catalog, table, "jsgkb", "", "", false, false);
                ResetFyTable(catalog, table, "qd_fb2_2", "", "", false, false);
                ResetFyTable(catalog, table, "c6", "", "", false, false);
                ResetFyTable(catalog, table, "c8", "", "", false, false);
                ResetFyTable(catalog, table, "c88", "", "", false, false);
                TemplateControlManager.ResetGcInfoShow(catalog, false);
                TemplateControlManager.ResetGcInfoShow(catalog, false);
                return;
            }
            #endregion

            // Other nodes pass themselves as the parent to each child, so template fields flow
            // down one level at a time before this node's own display is refreshed.
            foreach (GcCatalog child in catalog.Children)
                InterEmptyGcCatalog(child, catalog);

            TemplateControlManager.ResetGcInfoShow(catalog, false);
        }
    }
}
