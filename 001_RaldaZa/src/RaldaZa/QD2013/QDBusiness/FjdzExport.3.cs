/*
 * Builds the name and material sections of the attachment export XML under a given element.
 * LoadName adds four sibling sections in a fixed order: a name root, one item per distinct catalog
 * type of the table's file items, one item per Jjyj JjgdItems entry, and a material section. The
 * material section always gets the fixed and project-derived items, and then extra items chosen by
 * Option.DzWdType. Each item is a child element whose name and value attributes are written
 * through LoadBaseValue or directly. Failures are rethrown as a plain Exception with a localized
 * message, and the original exception is dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.Model;
using System.Xml.Linq;
namespace RaldaZa.QD2013.QDBusiness
{
    public partial class FjdzExport : BaseTypeExport<FjdzExportOption>
    {
        void LoadName(XElement element)
        {
            XElement gdName = null, czhjName = null, zzcl = null;
            try
            {
                // The returned root element is not kept, so the following sections are added
                // beside it under element, not inside it.
                AddElement(element, Strings.FjXmlNameRoot);
                gdName = AddElement(element, Strings.FjXmlGDName);
                XxfjfItem(gdName);
                czhjName = AddElement(element, Strings.FjXmlCzHjName);
                LoadWjItem(czhjName);
                zzcl = AddElement(element, Strings.FjXmlzzclRoot);
                LoadOtherItems(zzcl);
                LoadByDzWdType(zzcl);
            }
            catch (Exception)
            {

                // Inner methods throw their own localized messages, but any of them reaching here
                // is replaced by this single message.
                throw new Exception(CxResource.LanguageService.GetString("999_1010"));
            }
        }
        void LoadWjItem(XElement nameItems)
        {
            try
            {
                // Each entry becomes one item whose name attribute is the entry and whose value is
                // empty, to be filled later.
                var wjItems = ProjectDoc.Jjyj.JjgdItems;
                foreach (var item in wjItems)
                {
                    var el = AddElement(nameItems, Strings.FjXmlNameItem);
                    el.SetAttributeValue(Strings.FjFieldName, item);
                    el.SetAttributeValue(Strings.FjFieldValue, "");
                }
            }
            catch (Exception)
            {

                throw new Exception(CxResource.LanguageService.GetString("999_1011"));
            }
        }
        void XxfjfItem(XElement clItems)
        {
            try
            {
                // For each distinct catalog type, the inner loop writes only the first item of
                // that type and then breaks. For example, items typed A, A, B give two elements:
                // the first A item and the B item.
                foreach (var clType in ProjectDoc.GetCatalog<GcClTable>().XxjFileItems.Select(a=>a.CatalogType).Distinct())
                {
                    foreach (var one in (ProjectDoc.GetCatalog<GcClTable>().XxjFileItems))
                    {
                        if (one.CatalogType != clType)
                        {
                            continue;
                        }
                        var el = AddElement(clItems, Strings.FjXmlNameItem);
                        // SetAttributeValue stores a non-string object through its string form, so
                        // the name is whatever the item's ToString returns.
                        el.SetAttributeValue(Strings.FjFieldName, one);
                        el.SetAttributeValue(Strings.FjFieldValue, one.CatalogType);
                        el.SetAttributeValue(Strings.FjFieldValue2, "");
                        break;
                    }
                }
            }
            catch (Exception)
            {

                throw new Exception(CxResource.LanguageService.GetString("999_1012"));
            }
        }
        private void LoadBaseValue(XElement element, string value1, string value2, string value3)
        {
            try
            {
                // A null element is skipped without error. A null value makes SetAttributeValue
                // remove that attribute instead of writing it.
                if (element != null)
                {
                    element.SetAttributeValue(Strings.FjFieldValue, value1);
                    element.SetAttributeValue(Strings.FjFieldValue2, value2);
                    element.SetAttributeValue(Strings.FjFieldValue3, value3);
                }
            }
            catch (Exception)
            {

                throw new Exception(CxResource.LanguageService.GetString("999_1013"));
            }
        }
        private void SetZZCL(XElement element)
        {
            XElement fgWjItems;
            // Five items are appended in this fixed order. Their second values come from lookups
            // by key, and the last item has empty values.
            fgWjItems = AddElement(element, Strings.FjXmlClItems);
            LoadBaseValue(fgWjItems, Strings.FjCL1, Doc2XmlUtil.GetLk<LKFg>("2.2"), "");
            fgWjItems = AddElement(element, Strings.FjXmlClItems);
            LoadBaseValue(fgWjItems, Strings.FjCL2, Doc2XmlUtil.GetLk<LKFg>("2.3"), "");
            fgWjItems = AddElement(element, Strings.FjXmlClItems);
            LoadBaseValue(fgWjItems, Strings.YgywjCl1, GetLkText("YGYWJ2.3"), "");
            fgWjItems = AddElement(element, Strings.FjXmlClItems);
            LoadBaseValue(fgWjItems, "CL4", Doc2XmlUtil.GetLk<LKFg>("2.4"), "");
            fgWjItems = AddElement(element, Strings.FjXmlClItems);
            LoadBaseValue(fgWjItems, "CL5", "", "");
        }
        private void LoadZyVariables(XElement element)
        {
            var zylist = new List<string>();
            // Collects the specialty names of every Dwgc catalog into zylist.
            ProjectDoc.ForEachCatalogs<Dwgc>(dwgc => AddZy(zylist, dwgc), true, true);
            if (zylist.Count > 0)
            {
                // Only one variable set is loaded, picked in the priority order 专业1, 专业2, 专业3,
                // 专业4, even if several are present. If none of these four is in the list, nothing
                // is added.
                if (zylist.Contains("专业1"))
                {
                    var variables = DzVariableLoader.Load("专业1", key => GetZyValue(zylist, key), false);
                    LoadVariables(element, variables);
                }
                else if (zylist.Contains("专业2"))
                {
                    var variables = DzVariableLoader.Load("专业2", key => GetZyValue(zylist, key), false);
                    LoadVariables(element, variables);
                }
                else if (zylist.Contains("专业3"))
                {
                    var variables = DzVariableLoader.Load("专业3", key => GetZyValue(zylist, key), false);
                    LoadVariables(element, variables);
                }
                else if (zylist.Contains("专业4"))
                {
                    var variables = DzVariableLoader.Load("专业4", key => GetZyValue(zylist, key), false);
                    LoadVariables(element, variables);
                }
            }
        }
        private void LoadVariables(XElement element, List<DzVariable> variables)
        {
            foreach (var variable in variables)
            {
                // The default value is the lookup keyed by the variable's Bl.
                string value = Doc2XmlUtil.GetLk<LKFg>(variable.Bl);
                // For the filing document type, any Bl containing "Date" (case-sensitive) gets the
                // project start date instead. For example, "EndDate" also receives the start date.
                // The "/" in the format becomes the current culture's date separator.
                if (Option.DzWdType == DzWdType.业绩备案导则文件 && variable.Bl.Contains("Date"))
                {
                    value = ProjectDoc.StartDate.ToString("yyyy/MM/dd");
                }
                var item = AddElement(element, Strings.FjXmlClItems);
                LoadBaseValue(item, variable.Mc, value, "");
            }
        }
        private void LoadByDzWdType(XElement element)
        {
            var dzWdType = Option.DzWdType;
            // Any other document type adds no further items.
            if (dzWdType == DzWdType.合同索引)
            {
                LoadStandardItems(element);
            }
            else if (dzWdType == DzWdType.业绩备案导则文件)
            {
                LoadYjbaItems(element);
            }
        }
        private void LoadOtherItems(XElement element)
        {
            var item = AddElement(element, Strings.FjXmlClItems);
            // This fixed first item is always written before the optional extra-items text.
            LoadBaseValue(item, "附加项1", "附加值1", "");
            var extraItems = GetExtraItems();
            // Extra pairs are joined as "key:value" and separated by semicolons, so {a:1, b:2}
            // becomes "a:1;b:2". With no pairs, the 附加项2 item is not written at all.
            if (extraItems.Count > 0)
            {
                string text = "";
                foreach (var pair in extraItems)
                {
                    if (text != "")
                    {
                        text = text + ";";
                    }
                    text = text + string.Format("{0}:{1}", pair.Key, pair.Value);
                }
                var textItem = AddElement(element, Strings.FjXmlClItems);
                LoadBaseValue(textItem, "附加项2", text, "");
            }
            // The last three items are always appended in this order, after the optional one.
            LoadBaseValue(AddElement(element, Strings.FjXmlClItems), "附加项3", ProjectDoc.ProjectInfo.ProjectName, "");
            LoadBaseValue(AddElement(element, Strings.FjXmlClItems), "附加项4", QDHelper.GetSqwsName(), "");
            LoadBaseValue(AddElement(element, Strings.FjXmlClItems), "附加项5", ProjectDoc.ProjectInfo.ProjectCode, "");
        }
        private void LoadStandardItems(XElement element)
        {
            // Fixed material items come first, followed by the specialty variables.
            SetZZCL(element);
            LoadZyVariables(element);
        }
        private void LoadYjbaItems(XElement element)
        {
            // Default variables are written first, then those loaded from Option.DzFileName. Both
            // lists are appended as they are, so a variable present in both appears twice.
            var defaultVariables = DzVariableLoader.LoadDefault();
            LoadVariables(element, defaultVariables);
            var fileVariables = DzVariableLoader.Load(Option.DzFileName, GetVariableValue, true);
            LoadVariables(element, fileVariables);
        }
    }
}
