/*
 * Rebuilds a document's fee-definition table and a unit project's fee tables from the files that
 * TemplateManager finds for a template id. ResetFyDe either reuses the document's single table in
 * Normal state or adds a new one, then loads it from the template XML. The Dwgc reset methods call
 * ResetFyDe first and then ResetFyTable once for each of six setting names, on either the Dwgc or
 * each of its Fxgc catalogs. LoadFyDeFyItems turns nested XML elements into a matching tree of
 * FyDeFyItem objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.Framework.Core;
using System.Xml.Linq;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.Framework.Log;
using RaldaZa.QD2013.Common;
using RaldaZa.Framework.Parameter;
using RaldaZa.QD2013.Common.QdDesign;

namespace RaldaZa.QD2013.TemplateCenter
{
    public static partial class DocTempleteHelper
    {
        /// <summary>
        /// Returns the Md5 attribute of the first AltasDeDefine child of the given element. It
        /// returns null when the argument is not an XElement, when there is no such child, or when
        /// that child has no Md5 attribute.
        /// </summary>
        private static string GetDeMd5ByFyFileXml(object fyFile)
        {
            XElement fyFileElement;
            if ((fyFileElement = fyFile as XElement) == null)
                return null;
            else
            {
                XElement de;
                if ((de = fyFileElement.Elements(Consts.AltasTemplateName.AltasDeDefine).FirstOrDefault()) != null)
                {
                    XAttribute md5 = de.Attribute("Md5");
                    if (md5 != null)
                        return md5.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds one FyDeFyItem to items for each element, then recurses into that element's
        /// children using the new item's own Items list, so the item tree has the same shape as the
        /// XML.
        /// </summary>
        internal static void LoadFyDeFyItems(ElementList<FyDeFyItem> items, IEnumerable<XElement> elements)
        {
            foreach (XElement element in elements)
            {
                FyDeFyItem item = items.NewItem();
                item.Mc = element.AttribAsString("");
                item.Name = element.AttribAsString("");
                bool isSync = false;
                XAttribute syncAttribute = element.Attribute("");
                // IsSync is assigned only when the attribute exists; otherwise the item keeps the
                // value it was created with. An unparsable value sets it to false.
                if (syncAttribute != null)
                {
                    bool.TryParse(syncAttribute.Value, out isSync);
                    item.IsSync = isSync;
                }
                double fl = 0d;
                // A numeric rate such as "0.5" sets both XtFl and Fl to 0.5. Any text that does
                // not parse as a double is stored unchanged in FlJss, and XtFl and Fl are left as
                // they were.
                if (double.TryParse(element.AttribAsString(""), out fl))
                {
                    item.XtFl = fl;
                    item.Fl = item.XtFl;
                }
                else
                {
                    item.FlJss = element.AttribAsString("");
                }
                item.Bz = element.AttribAsString("");
                item.Tj = element.AttribAsString("");
                item.FlRange = element.AttribAsString("");
                item.Cblx = element.AttribAsString("");
                item.IsInvisible = element.AttribAs<bool>("", false);
                item.Lb = element.AttribAsString("") == null ? null : element.AttribAsString("");
                IEnumerable<XElement> children = from c in element.Elements("") select c;
                if (children.Any())
                    LoadFyDeFyItems(item.Items, children);
            }
        }

        /// <summary>
        /// Returns the document's fee-definition table, creating it if needed, and loads it from
        /// the AltasDeDefine template file for templateId. When ration is null or empty, the
        /// document's own ration is used. Returns null when no Normal table exists and no template
        /// is found.
        /// </summary>
        public static FyDeTable ResetFyDe(Document document, string templateId, string ration = null,
                                          bool existsBreak = false, bool isClearFyDeTable = false)
        {
            FyDeTable newFyDeTable = null;
            bool isExists = false;
            string sRation = string.IsNullOrEmpty(ration) ? document.ReversalRation(true) : ration;
            TemplateInfoItem infoItem = TemplateManager.GetTemplateItem(templateId, Consts.AltasTemplateName.AltasDeDefine);
            string fydeId = infoItem != null ? MD5Tools.GetMD5HashFromFile(infoItem.Path) : null;
            // Only a table whose State is ConvertRule.Normal counts as existing; tables in any
            // other state are ignored here.
            FyDeTable fyDe = document.FyDeFiles.Find(fydestate => fydestate != null && fydestate.State == ConvertRule.Normal);
            if (fyDe != null)
            {
                isExists = true;
                newFyDeTable = fyDe;
                // With existsBreak set, an existing table is returned untouched. Without it, the
                // existing table is reloaded from the template below, but its sRation is kept.
                if (existsBreak)
                    return newFyDeTable;
            }
            // When the template lookup fails, nothing is added or reloaded; the caller gets the
            // existing table or null.
            if (infoItem == null)
                return newFyDeTable;
            if (!isExists)
            {
                // Clearing happens only on the create path, so an existing Normal table is never
                // removed by isClearFyDeTable.
                if (isClearFyDeTable)
                    document.FyDeFiles.Clear();
                fyDe = document.FyDeFiles.Add();
                newFyDeTable = fyDe;
                // The new table is reported to MementoMonitorVistor right after it is added and
                // before any of its fields are set.
                MementoMonitorVistor.Notify(() => fyDe);
                fyDe.sRation = sRation;//给当前选择的定额类别
            }
            // Id, TemplateId and the loaded data are set on both paths, whether the table is new
            // or reused.
            fyDe.Id = infoItem.ID;
            fyDe.TemplateId = templateId;
            fyDe.LoadData(XElement.Load(infoItem.Path));
            return newFyDeTable;
        }
        //编辑方法的重载
        public static void ResetFyDe(FyDeTable fyDe, TemplateInfoItem infoItem)
        {
            // Reloads the given table from infoItem's file only; Id, TemplateId and sRation are
            // not changed.
            fyDe.LoadData(XElement.Load(infoItem.Path));
        }
        /// <summary>
        /// Reloads gcCatalog in place from the DwgcCatalog template for id, keeping its current
        /// parent. Returns silently when the catalog is null or no template is found.
        /// </summary>
        public static void ResetGcCatalog(GcCatalog gcCatalog, string id)
        {
            if (gcCatalog == null)
                return;
            var templeteInfo = TemplateManager.GetTemplateItem(id, Consts.AltasTemplateName.DwgcCatalog);
            if (templeteInfo == null)
                return;
            LoadCatalog(gcCatalog, gcCatalog.Parent, XElementEx.Load(templeteInfo.Path), true);
        }
        /// <summary>
        /// Resets each Fxgc catalog of dwgc from its template MBID. The document's fee-definition
        /// table is ensured first, and an existing one is left as it is.
        /// </summary>
        public static void ResetDwgc(Dwgc dwgc, bool keepCustomChange = false, bool isClearFyDeTable = false)
        {
            if (dwgc == null)
                throw new ArgumentNullException("参数dwgc，不能为空。");
            Document doc = dwgc.ReversalParent<Document>();
            if (doc == null)
                return;
            try
            {
                ResetFyDe(doc, dwgc.Info.MBID, dwgc.ReversalRation(true), true, isClearFyDeTable);
                // Each catalog first copies the unit project's Md5, MBID and ration, so
                // ResetFyTable and CheckUpAllItemChanged work with the parent's values.
                // keepCustomChange is passed only to the Clxgl table.
                foreach (Fxgc fxgc in dwgc.Catalogs)
                {
                    fxgc.Md5 = dwgc.Md5;
                    fxgc.Info.MBID = dwgc.Info.MBID;
                    fxgc.Info.Ration = dwgc.ReversalRation(true);
                    ResetFyTable(fxgc, dwgc.Info.MBID, Consts.AltasTemplateName.QdgcSettingName);
                    ResetFyTable(fxgc, dwgc.Info.MBID, Consts.AltasTemplateName.XmgcSettingName);
                    ResetFyTable(fxgc, dwgc.Info.MBID, Consts.AltasTemplateName.ClxglSettingName, "", "", keepCustomChange);
                    ResetFyTable(fxgc, dwgc.Info.MBID, Consts.AltasTemplateName.XxhfSettingName);
                    ResetFyTable(fxgc, dwgc.Info.MBID, Consts.AltasTemplateName.QtqfSettingName);
                    ResetFyTable(fxgc, dwgc.Info.MBID, Consts.AltasTemplateName.GcsdSettingName);
                    fxgc.CheckUpAllItemChanged(dwgc.Info.MBID);
                    // After a reset the catalog is marked unmodified.
                    fxgc.IsModified = false;
                }
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch
            {

            }
        }

        /// <summary>
        /// Same sequence as ResetDwgc, but applied to the Dwgc itself rather than its catalogs.
        /// isFromZbDz is passed to every table reset, and it also becomes the final IsModified
        /// value.
        /// </summary>
        public static void ResetDwgcOnly(Dwgc dwgc, bool keepCustomChange = false, bool isClearFyDeTable = false, bool isFromZbDz = false)
        {
            if (dwgc == null)
                throw new ArgumentNullException("参数dwgc，不能为空。");
            try
            {
                Document doc = dwgc.ReversalParent<Document>();
                if (doc == null)
                    return;
                ResetFyDe(doc, dwgc.Info.MBID, dwgc.ReversalRation(true), true, isClearFyDeTable);
                ResetFyTable(dwgc, dwgc.Info.MBID, Consts.AltasTemplateName.QdgcSettingName, "", "", false, isFromZbDz);
                ResetFyTable(dwgc, dwgc.Info.MBID, Consts.AltasTemplateName.XmgcSettingName, "", "", false, isFromZbDz);
                ResetFyTable(dwgc, dwgc.Info.MBID, Consts.AltasTemplateName.ClxglSettingName, "", "", keepCustomChange, isFromZbDz);
                ResetFyTable(dwgc, dwgc.Info.MBID, Consts.AltasTemplateName.XxhfSettingName, "", "", false, isFromZbDz);
                ResetFyTable(dwgc, dwgc.Info.MBID, Consts.AltasTemplateName.QtqfSettingName, "", "", false, isFromZbDz);
                ResetFyTable(dwgc, dwgc.Info.MBID, Consts.AltasTemplateName.GcsdSettingName, "", "", false, isFromZbDz);
                dwgc.CheckUpAllItemChanged(dwgc.Info.MBID);
                dwgc.IsModified = isFromZbDz;
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch
            {

            }
        }
        /// <summary>
        /// Resets only the six fee tables on the Dwgc. The fee-definition table is not touched, and
        /// neither CheckUpAllItemChanged nor IsModified is called.
        /// </summary>
        public static void ResetDwgcFyTablesOnly(Dwgc dwgc, bool keepCustomChange = false)
        {
            if (dwgc == null)
                throw new ArgumentNullException("参数dwgc，不能为空。");
            try
            {
                ResetFyTable(dwgc, dwgc.Info.MBID, Consts.AltasTemplateName.QdgcSettingName);
                ResetFyTable(dwgc, dwgc.Info.MBID, Consts.AltasTemplateName.XmgcSettingName);
                ResetFyTable(dwgc, dwgc.Info.MBID, Consts.AltasTemplateName.ClxglSettingName, "", "", keepCustomChange);
                ResetFyTable(dwgc, dwgc.Info.MBID, Consts.AltasTemplateName.XxhfSettingName);
                ResetFyTable(dwgc, dwgc.Info.MBID, Consts.AltasTemplateName.QtqfSettingName);
                ResetFyTable(dwgc, dwgc.Info.MBID, Consts.AltasTemplateName.GcsdSettingName);
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch
            {

            }
        }
        /// <summary>
        /// 取消代理取费文件
        /// </summary>
        /// <param name="dwgc"></param>
        public static void CancelDlQf(Dwgc dwgc)
        {

            // A null dwgc throws before the try block, so that error still reaches the caller; any
            // exception inside the try is caught and discarded.
            if (dwgc == null)
                throw new ArgumentNullException("参数dwgc，不能为空。");
            try
            {
                foreach (Fxgc fxgc in dwgc.Catalogs)
                {
                    // Sets DlQfChange to null on the items visited in each catalog of the unit
                    // project.
                    fxgc.ForEachXmItems(item => item.DlQfChange = null, true, true);
                }
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch
            {

            }
        }
    }
}
