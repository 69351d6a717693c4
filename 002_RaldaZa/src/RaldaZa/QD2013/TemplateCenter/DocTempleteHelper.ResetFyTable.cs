/*
 * Rebuilds a FyTable's items from the fee XML of a template item. It picks one "Table" element and
 * passes that element's "TableCom" children to InternalResetFyItems, along with a clone of the
 * table taken before it is cleared. The current items are recorded with MementoMonitorVistor
 * before any change. After the rebuild the clone is read again: to re-add items that disappeared
 * when keepCustomChange is set, and, for tables from a document with IsFromDzZb, to carry old
 * names and, under the KeepZbDzValue setting, whole item values across by matching Code.
 */
using RaldaZa.Framework.Controls;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.LabelCenter;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon.枚举;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using NPOI.HSSF.UserModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using RaldaZa.Framework.Controls.Flash;
using RaldaZa.QD2013.DAL;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.TemplateCenter.Suix;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RaldaZa.QD2013.TemplateCenter
{
    /// <summary>
    /// 用于处理Doc中花费等的操作
    /// </summary>
    public static partial class DocTempleteHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResetFyTable(FyTable fyTable, string zmbId, TemplateInfoItem infoItem, string feeTemplate,
            string inlineTemplateId, bool keepCustomChange = false,bool isFromZbDz = false)
        {
            // A null template item ends the call before anything is recorded or cleared, so the
            // table keeps its current items.
            if (infoItem == null)
            {
                LogHelper.LogError("");
                return;
            }
            string xml = infoItem.FeeXml;
            // An empty or invalid XML is logged and the table is left as it is.
            if (string.IsNullOrEmpty(xml))
            {
                LogHelper.LogError("");
                return;
            }
            if (!XmlHelper.IsValidXml(xml))
            {
                LogHelper.LogError("" + xml);
                return;
            }

            // The items are snapshotted as IMemento and recorded before Clear, so the recorded
            // state is the one before the reset.
            List<IMemento> list = fyTable.FyItems.Select<FyItem, IMemento>(x => x).ToList();
            MementoMonitorVistor.Record(list);
            MementoMonitorVistor.Notify(() => list);

            // The clone must precede Clear, because every later step reads the old items, names
            // and values only from it.
            FyTable oldFyTable = (FyTable)fyTable.Clone();
            fyTable.Clear();
            fyTable.MBMC = infoItem.Name;
            fyTable.Code = infoItem.ID;
            fyTable.GUID = infoItem.TemplateKind;
            fyTable.FeeType = feeTemplate;
            // A null Fs passes 0; otherwise the string is parsed as an int.
            ResetFeeTableFormula(fyTable, infoItem.Fs != null ? int.Parse(infoItem.Fs) : 0);

            bool useDefault = true;
            XElement root = XElement.Parse(xml);
            XElement fyElement = null;
            // The first Table is the default; a Table whose ZMb attribute equals inlineTemplateId
            // replaces it and makes the table Inline further down.
            fyElement = root.Elements("Table").FirstOrDefault();
            if (!string.IsNullOrEmpty(inlineTemplateId))
            {
                XElement inlineElement = root.Elements("Table").FirstOrDefault(x => x.AttribAsString("ZMb") == inlineTemplateId);
                if (inlineElement != null)
                {
                    useDefault = false;
                    fyElement = inlineElement;
                }
            }

            // For these four fee templates with more than one Table, the Xmlb property of the
            // enclosing Fxgc or Dwgc, chosen by CurCalcHzFs, can override the earlier choice,
            // including an inline match.
            if (feeTemplate == QDFeeTemplates.TmplateFxgc.FJGCFY.BaseNodeCode ||
                feeTemplate == QDFeeTemplates.TmplateFxgc.JGFY.BaseNodeCode ||
                feeTemplate == QDFeeTemplates.OneProject.FJGCFY.BaseNodeCode ||
                feeTemplate == QDFeeTemplates.OneProject.JGFY.BaseNodeCode)
            {
                IEnumerable<XElement> elements = root.Elements("Table");
                if (elements.Count() > 1)
                {
                    GcCatalog gc = null;
                    if (AppSetting.CurCalcHzFs == 工程汇总方式.分项工程)
                    {
                        gc = fyTable.ReversalParent<Fxgc>(false);
                    }
                    else if (AppSetting.CurCalcHzFs == 工程汇总方式.单位工程)
                    {
                        gc = fyTable.ReversalParent<Dwgc>(false);
                    }

                    if (gc != null)
                    {
                        string vXmlb = gc.PropItems.GetValueAsString("Xmlb");
                        if (!string.IsNullOrEmpty(vXmlb))
                        {
                            XElement matched = elements.FirstOrDefault(x => x.AttribAsString("Name") == vXmlb);
                            // A match at index 0 is skipped because the first table is already the
                            // default; with tables A and B and Xmlb "B", index 1 selects B and
                            // takes its Code.
                            if (matched != null && elements.ToList().IndexOf(matched) > 0)
                            {
                                fyElement = matched;
                                fyTable.Code = matched.AttribAsString("Code");
                            }
                        }
                    }
                }
            }

            if (fyElement != null)
            {
                fyTable.Name = fyElement.AttribAsString("Name");
                fyTable.Inline = !useDefault;
                // Custom tables take Remark and Code from the chosen element, replacing the Code
                // set from infoItem or from the Xmlb match.
                if (fyTable.IsCustom)
                {
                    fyTable.Remark = fyElement.AttribAsString("Remark");
                    fyTable.Code = fyElement.AttribAsString("Code");
                }
                // Each TableCom is copied into a detached XElement before being handed on, so the
                // parsed tree itself is not shared.
                IEnumerable<XElement> items = fyElement.Elements("TableCom").Select(x => new XElement(x));
                InternalResetFyItems(fyTable.FyItems, items, oldFyTable.FyItems, fyTable.FyType, isFromZbDz);
            }

            // Old items with no match in the rebuilt table, looked up first by Code and then by
            // Name, are appended as clones; matched items keep the template version.
            if (keepCustomChange)
            {
                foreach (FyItem fyItem in oldFyTable.FyItems)
                {
                    FyItem found = fyTable.FyItems.Find(x => x.Code == fyItem.Code);
                    if (found == null)
                    {
                        found = fyTable.FyItems.Find(x => x.Name == fyItem.Name);
                    }
                    if (found == null)
                    {
                        fyTable.FyItems.Add().Assign(fyItem.Clone(false), false);
                    }
                }
            }

            // A false flag is re-derived from the owning Document's IsFromDzZb; if neither holds,
            // the reset ends here.
            if (!isFromZbDz)
            {
                Document document = fyTable.ReversalParent<Document>(false);
                isFromZbDz = document != null && document.IsFromDzZb;
            }
            if (!isFromZbDz)
            {
                return;
            }

            // Each old item whose Code exists in the rebuilt table passes its Name to that item.
            oldFyTable.ForEachElements<FyItem>(item =>
            {
                FyItem target = fyTable.FyItems.Find(x => x.Code == item.Code);
                if (target != null)
                {
                    target.Name = item.Name;
                }
            }, true, true, true);

            // Full values are restored only when the KeepZbDzValue setting is true.
            if (!AppSetting.ConfigRw.ValueAs<bool>("KeepZbDzValue"))
            {
                return;
            }

            Action<FyItem, FyItem> action = null;
            action = (source, target) =>
            {
                target.Assign(source, false);
            };
            // This pass runs after the name pass, so Assign overwrites each matched new item with
            // the old item's data.
            oldFyTable.ForEachElements<FyItem>(item =>
            {
                FyItem target = fyTable.FyItems.Find(x => x.Code == item.Code);
                if (target != null)
                {
                    action(item, target);
                }
            }, true, true, true);
        }
    }
}
