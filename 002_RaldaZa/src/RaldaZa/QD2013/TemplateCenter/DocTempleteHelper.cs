/*
 * Builds and resets a project document from XML template files that TemplateManager locates, and
 * exposes catalog builders that expand a template's nested "Element" tree into GcCatalog objects.
 * Each GenerateGcCatalog overload looks up the template by the parent's reversed MBID, finds one
 * element with the recursive FindElement, and then turns each of its direct child elements into a
 * catalog through CreateGcCatalog before handing it to LoadCatalog. ResetProject first stamps the
 * template id and name onto the document and then runs three reset steps in order. ResetGcgk
 * rebuilds the overview items but keeps earlier values by name.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.DbModel;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Configs;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.UsercControls;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;

namespace RaldaZa.QD2013.TemplateCenter
{
    public static partial class DocTempleteHelper
    {
        /// <summary>
        /// 生成工程文件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Document GenerateProject(string templateId)
        {
            // The template is applied before the catalog is built, so the catalog step sees the
            // template information.
            var result = new Document().Check();
            InitProjectTemplate(result, templateId);
            InitProjectCatalog(result);
            return result;
        }

        /// <summary>
        /// 创建工程综合单价分析表目录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GcCatalog CreateGcCatalog(string name)
        {
            // The comparisons are exact and case-sensitive. Any other name, including null, falls
            // through and returns null.
            if (name == ("dxgc"))
            {
                return new Dxgc();
            }

            if (name == ("dwgc"))
            {
                return new Dwgc();
            }

            if (name == ("fxgc"))
            {
                return new Fxgc();
            }

            if (name == ("zfxgc"))
            {
                return new ZFxgc();
            }

            return null;
        }

        /// <summary>
        /// 查找单个element
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static XElement FindElement(XElement element, string childename, Func<XElement, bool> matchFunc)
        {
            // Depth-first pre-order search that only descends through children carrying
            // childename. For Catalog > Element A > Element B, it tests A, then B, and only then
            // A's next sibling. A null element, or no match anywhere, gives null.
            if (element != null)
            {
                foreach (var i in element.Elements(childename).Select(d => d))
                {

                    if (matchFunc(i))
                    {
                        return i;
                    }

                    var child = FindElement(i, childename, matchFunc);
                    if (child != null)
                    {
                        return child;
                    }

                }
            }

            return null;
        }

        ///生成当前定位下的子分部分项信息
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<GcCatalog> GenerateGcCatalog(GcCatalog parent, int locateId, bool isDoChilds)
        {
            var array = new List<GcCatalog>();
            var ppmb = parent.ReversalMbid();
            var temppath = TemplateManager.GetProjectTemplateItem(ppmb, "ProjectTemplateData");
           // The template file is read again from disk on each call, so changes to the file are
           // picked up.
           var xml= XElementEx.Load(temppath.Path).Element("Catalog");

            // The match compares strings, so locateId 12 matches only the attribute text "12".
            var element = FindElement(xml, "Element", d=> d.AttribAsString("LocateId") == locateId.ToString());

            if (element == null)
            {
                return array;
            }

            // Only direct children of the matched element become catalogs. Deeper levels are left
            // to LoadCatalog, which is given no parent here.
            foreach (var children in element.Elements("Element").Select(d => d))
            {
                var info = CreateGcCatalog(children.AttribAsString("Name"));
                info.Info.MBID = parent.ReversalMbid();
                array.Add(info);
                LoadCatalog(info, null, children, isDoChilds);
            }

            return array;
        }

        /// <summary>
        /// 入口方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<GcCatalog> GenerateGcCatalog(GcCatalog parent, string type, bool isDoChilds)
        {
            var array = new List<GcCatalog>();
            var ppmb = parent.ReversalMbid();
            var temppath = TemplateManager.GetProjectTemplateItem(ppmb, "ProjectTemplateData");

           var xml= XElementEx.Load(temppath.Path).Element("Catalog");
            // This overload matches on LocateType rather than LocateId.
            var element = FindElement(xml, "Element", d=> d.AttribAsString("LocateType") == type);
            if (element == null)
            {
                return array;
            }

            // An existing Bm is kept. Only an empty one is filled from the template's Bm, and a
            // new code is then generated for it.
            if (string.IsNullOrEmpty(parent.Bm))
            {
            
                parent.Bm = element.AttribAsString("Bm");
               
                parent.NewGcCatalogBm(null, true);
            }

            foreach (var children in element.Elements("Element").Select(d => d))
            {
                var info = CreateGcCatalog(children.AttribAsString("Name"));
                info.Info.MBID = parent.ReversalMbid();
                // Every child is loaded against the parent, but only children marked
                // CreateChild="yes" are returned. With three children and one marked "yes", the
                // list holds one item.
                if (children.AttribAsString("CreateChild") == ("yes"))
                {
                    array.Add(info);
                }

                LoadCatalog(info, parent, children, isDoChilds);
            }

            return array;
        }


        /// <summary>
        /// 创建工程清单报表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<GcCatalog> GenerateGcCatalog(GcCatalog parent, string type, bool isDoChilds, string mlbm)
        {
            var array = new List<GcCatalog>();
            var ppmb = parent.ReversalMbid();
            var temppath = TemplateManager.GetProjectTemplateItem(ppmb, "ProjectTemplateData");

            XElement xml;
            xml = XElementEx.Load(temppath.Path).Element("Catalog");
            // Both LocateType and LocateId must match, so one type can hold several reports that
            // are told apart by mlbm.
            var element = FindElement(xml, "Element", d => d.AttribAsString("LocateType") == type && d.AttribAsString("LocateId") == mlbm);

            if (element == null)
            {
                return array;
            }

            // Unlike the LocateType-only overload, the Bm is copied here without generating a new
            // code.
            if (string.IsNullOrEmpty(parent.Bm))
            {
                parent.Bm = element.AttribAsString("Bm");
            }
            foreach (var children in element.Elements("Element").Select(d => d))
            {
                
                var info = CreateGcCatalog(children.AttribAsString("Name"));
                info.Info.MBID = parent.ReversalMbid();
                
                array.Add(info);
                LoadCatalog(info, parent, children, isDoChilds);
            }

            return array;

        }
        /// <summary>
        /// 重置工程文件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CheckResetResult(object a)
        {
            // A null result only shows a message box. Nothing is thrown.
            if (a == null)
            {
                XtraMessageBox.Show(("重置工程失败"));
            }
        }

        /// <summary>
        /// 重置工程文件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResetProject(Document document, string templateId)
        {
            var load = new { templateId = templateId };
           // Contains is a substring match, so id "12" would also select a template whose path
           // contains "123". The first such template wins.
           TemplateInfoItem item = TemplateManager.GetTemplateList().Where(d => d.Path.Contains(load.templateId)).FirstOrDefault();

            // When no template is found, the document is left untouched.
            if (item == null)
            {
                return;
            }
            // MBID and MBMC are set before the resets run, so those steps can read the new
            // template id and name.
            document.Check().Info.MBID = load.templateId;
            document.Check().Info.MBMC = item.Name;

            // Each step has its own try/catch, so a failure is shown with a label and the
            // remaining steps still run.
            try
            {
                ResetZfTable(document, load.templateId);
            }
            catch (Exception  e)
            {

                XtraMessageBox.Show("综合单价分析表(" + e.Message);

            }
            try
            {
                ResetFyDe(document, load.templateId, null, false, false);
            }
            catch (Exception  e)
            {

                XtraMessageBox.Show("人、材、机数量表(" + e.Message);

            }
            try
            {
                ResetListReport(
                document,
                load.templateId);
            }
            catch (Exception  e)
            {

                XtraMessageBox.Show("清单报表(" + e.Message);

            }
        }
        /// <summary>
        /// 重置分部分项工程量清单发项
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ResetCatalogFyTable(object a, object b)
        {
            // The checks throw NullReferenceException with a message before the downcast. Empty
            // strings and false flags go to ResetFyTable.
            if (a == null)
            {
                throw new NullReferenceException(("此目录无分部分项，此目录不属于清单组"));
            }

            if (string.IsNullOrEmpty((string)b))
            {
                throw new NullReferenceException(("模板为空"));
            }

            ResetFyTable((GcCatalog)a, (string)b, "", "", "", false, false);
        }

        /// <summary>
        /// 重置工程概况
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResetGcgk(Document document, string templateId)
        {
         // The cast throws InvalidCastException if the document is not a Gcms.
         var gcgkList = //从原目录结构获取工程概况项目
                                            ((Gcms)document.Check()).Gcgk;
            if (gcgkList == null)
            {
                return;
            }
            //用于保存原来工程概况名称对应的数值
            var gknameMap = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

            ///将之前的内容取出来设置在这里
            foreach (var gcgkItem in gcgkList)
            {
                // Items without a name cannot be matched later, so they are dropped.
                if (string.IsNullOrEmpty(gcgkItem.Name))
                {
                    continue;
                }

                // Names compare case-insensitively, and the first value seen for a duplicated name
                // wins.
                if (!gknameMap.ContainsKey(gcgkItem.Name))
                {
                    gknameMap.Add(gcgkItem.Name, gcgkItem.Value);
                }
            }

            // The list is cleared before the template is looked up. If the template or its GCGK
            // element is missing, the overview stays empty.
            gcgkList.Clear();

            var modelElement = (TemplateManager.GetTemplateList().Where(d => d.Path.Contains(templateId)).FirstOrDefault());
            if (modelElement == null)
            {
                return;
            }

            XElement gcgkElement = null;
            gcgkElement = XElementEx.Load(modelElement.Path).Elements("GCGK").FirstOrDefault();
           

            if (gcgkElement == null)
            {
                return;
            }

            // Each ITEM first takes all fields from the template, including its Value.
            foreach (var child in (gcgkElement).Elements("ITEM").Select(d => d))
            {
                var newItem = (gcgkList).NewItem();
                newItem.Name = child.AttribAsString("Name");
                newItem.Desc = child.AttribAsString("Desc");
                newItem.Type = child.AttribAsString("Type");
                newItem.Value = child.AttribAsString("Value");
                newItem.Values = child.AttribAsString("Values");
                newItem.BbValue = child.AttribAsString("BbValue");

                newItem.DefaultValue = child.AttribAsString("DefaultValue");

                string value;
                // Items whose names did not exist before keep the template Value.
                if (!gknameMap.TryGetValue(newItem.Name, out value))
                {
                    continue;
                }

                // Earlier values replace the template values. An old "Area"="500" overwrites the
                // template's "AREA" item value.
                newItem.Value = value;
            }
        }

        /// <summary>
        /// 从模板文件重新加载费用项
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadFyItems(FyDeTable fyDe, string templatePath)
        {
            // A null table only shows a message box and is left unchanged.
            if (fyDe == null)
            {
                XtraMessageBox.Show(("费用定额为空"));
                return;
            }

            // The items are cleared before the file checks, so a missing file or a missing FyDe
            // element leaves the table empty.
            fyDe.FyDeFyItems.Clear();

            if (!System.IO.File.Exists(templatePath))
            {
                return;
            }

            var root = XElementEx.Load(templatePath).Elements("FyDe").FirstOrDefault();
            if (root == null)
            {
                return;
            }

            // Only FyItem children of the first FyDe element are loaded.
            var items = root.Elements("FyItem").Select(d => d);
            LoadFyDeFyItems(fyDe.FyDeFyItems, items);
        }
    }
}
