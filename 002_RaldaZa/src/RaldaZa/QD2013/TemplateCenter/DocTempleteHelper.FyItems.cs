/*
 * Builds a fee table's item tree from template XML and resolves which template table to read it
 * from. GetTemplateById loads the template file named by the table's MBID, picks its first Table
 * element or, for four fee templates, a later table whose Name equals the container's Xmlb, and
 * returns that table's TableCom children. InternalResetFyItems turns such elements into FyItem
 * rows recursively, copying attributes and carrying totals over from a matching row in an older
 * list. The ResetFyTable and ResetZhdjFyTable overloads forward into a fuller ResetFyTable
 * overload with defaults filled in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.IO;
using System.Runtime.CompilerServices;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon.枚举;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.TemplateCenter
{
    public static partial class DocTempleteHelper
    {
        /// <summary>
        /// Appends one new FyItem to fyList per element, fills it from the element's attributes,
        /// then recurses into child elements. When oldFyList is given, it looks for a matching old
        /// row so that certain table types keep their previous totals. Children are paired only
        /// with the matched row's children, so carry-over is scoped level by level.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InternalResetFyItems(FyList fyList, IEnumerable<XElement> elements, FyList oldFyList = null, FyTableType fyType = FyTableType.FyNone, bool isFromZbDz = false)
        {
            foreach (XElement element in elements)
            {
                FyItem fyItem = fyList.Add();
                // The new item is reported to the memento monitor as an Add right after it is
                // created, before any of its properties are set.
                MementoMonitorVistor.Notify(() => fyItem.GenerateMemento(MementoKind.Add));
                fyItem.MC = element.AttribAsString("Name");
                fyItem.BH = element.AttribAsString("Code");
                fyItem.BL = element.AttribAsString("UnitItemCode");
                fyItem.FLBL = element.AttribAsString("ClassiFyCode");
                fyItem.JSS = element.AttribAsString("Unit");
                fyItem.CExp = element.AttribAsString("CExp");
                fyItem.JSBF = element.AttribAsString("UseScenaRY");
                fyItem.DW = element.AttribAsString("Form");
                fyItem.LX = element.AttribAsString("CostType");
                // Rows built from a ZbDz source leave XMBM at whatever value Add gave it, so the
                // template's ObjectCode is ignored.
                if (!isFromZbDz)
                    fyItem.XMBM = element.AttribAsString("ObjectCode");
                // A missing CanEdit attribute defaults to false.
                fyItem.Bjrhj = element.AttribAs<bool>("CanEdit", false);
                fyItem.IsInvisible = element.AttribAs<bool>("isInvisible");
                fyItem.Qdbh = element.AttribAsString("QD_Code");
                fyItem.IsCustomHj = false;
                fyItem.Bz = element.AttribAsString("WorkContent");
                fyItem.IsHjx = element.AttribAs<bool>("IsTotalLine");
                fyItem.Lxbs = element.AttribAs<string>("Lxbs");
                fyItem.IsAddChild = element.AttribAs<bool>("IsAddChild");
                fyItem.JXBL = element.AttribAsString("JXBL");
                fyItem.Expanded = element.AttribAs<bool>("Expanded");
                if (fyType == FyTableType.FyZjhz)
                {
                    // FBJJSS is read only for the FyZjhz table type, and only when the attribute
                    // exists; otherwise the item keeps its prior value.
                    XAttribute attrFBJJ = element.Attribute("FBJJSS");
                    if (attrFBJJ != null)
                        fyItem.FBJJSS = attrFBJJ.Value;
                }

                // The VAT rate and FyLb fields are filled only under the region setting checked
                // here.
                if (AppSetting.IsNeiMengGu())
                {
                    fyItem.SL = element.AttribAs<double>("vat_Rate");
                    fyItem.FyLb = element.AttribAsString("FyLb");
                }

                // Bkjz is assigned only when the attribute string is present, so an absent
                // isSubScript leaves the item's existing Bkjz unchanged.
                if (element.AttribAsString("isSubScript") != null)
                {
                    fyItem.Bkjz = element.AttribAs<bool>("isSubScript");
                }

                FyItem oldFyItem = null;
                if (oldFyList != null)
                {
                    // Matching needs a BL or an MC. BL is tried first and MC only if that fails.
                    // For example, a row with an empty BL and the MC "Tax" matches the first old
                    // row named "Tax".
                    if (!string.IsNullOrEmpty(fyItem.BL) || !string.IsNullOrEmpty(fyItem.MC))
                    {
                        if (!string.IsNullOrEmpty(fyItem.BL))
                        {
                            oldFyItem = oldFyList.Find(x => x.BL == fyItem.BL);
                        }
                        if (oldFyItem == null && !string.IsNullOrEmpty(fyItem.MC))
                        {
                            oldFyItem = oldFyList.Find(x => x.MC == fyItem.MC);
                        }

                        if (oldFyItem != null)
                        {
                            // Only the FyCs, FyZjhz and FyQt table types carry the old SQ and KZJ
                            // totals over; other types only use the match to pair up children.
                            if (fyType == FyTableType.FyCs || fyType == FyTableType.FyZjhz || fyType == FyTableType.FyQt)
                            {
                                // The old row's totals are copied to this item; the loop below
                                // clears only its children, which are still empty at this point
                                // and get their own carry-over in the recursive call.
                                fyItem.SQ.HJ = oldFyItem.SQ.HJ;
                                fyItem.KZJ.HJ = oldFyItem.KZJ.HJ;

                                fyItem.ForEachElements<FyItem>(f =>
                                {
                                    f.SQ.HJ = 0;
                                    f.KZJ.HJ = 0;
                                }, false, true, false);
                            }
                        }
                    }
                }

                if (element.HasElements)
                {
                    // If no old row matched, null is passed down, so none of this element's
                    // descendants receive carry-over, even if old rows with the same codes exist
                    // elsewhere.
                    InternalResetFyItems(fyItem.FyItems, element.Elements(), oldFyItem == null ? null : oldFyItem.FyItems, fyType, isFromZbDz);
                }
            }
        }

        /// <summary>
        /// 获得费用表的模板
        /// </summary>
        /// <param name="fyTable">fyTable</param>
        /// <param name="feeTemplate">费用模板</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<XElement> GetTemplateById(FyTable fyTable, string feeTemplate)
        {
            var mbId = fyTable.MBID;
            // Both MBID and feeTemplate must be non-blank. The file path comes from MBID alone;
            // feeTemplate only decides whether the table-switching branch below applies.
            if (string.IsNullOrWhiteSpace(mbId) || string.IsNullOrWhiteSpace(feeTemplate))
                return null;
            var path = TemplateManager.GetTemplateById(fyTable.MBID).Path;
            var isLocal = true;
            var doc = XElementEx.Load(path);
            XElement tableRoot = null;

            // By default the first Table element in the file is used.
            tableRoot = doc.Elements("Table").FirstOrDefault();

            // Table switching applies only to these four base node codes and only when the file
            // holds more than one Table.
            if (feeTemplate == QDFeeTemplates.TmplateFxgc.FJGCFY.BaseNodeCode ||
                feeTemplate == QDFeeTemplates.TmplateFxgc.JGFY.BaseNodeCode ||
                feeTemplate == QDFeeTemplates.OneProject.FJGCFY.BaseNodeCode ||
                feeTemplate == QDFeeTemplates.OneProject.JGFY.BaseNodeCode)
            {
                var tables = doc.Elements("Table");
                if (tables.Count() > 1)
                {
                    GcCatalog container = null;
                    // The summary mode decides which ancestor supplies Xmlb. Any other mode, or a
                    // missing ancestor, leaves the first table in use.
                    if (AppSetting.CurCalcHzFs == 工程汇总方式.专业工程)
                    {
                        container = fyTable.ReversalParent<Fxgc>(false);
                    }
                    else if (AppSetting.CurCalcHzFs == 工程汇总方式.单位工程)
                    {
                        container = fyTable.ReversalParent<Dwgc>(false);
                    }

                    if (container != null)
                    {
                        string xmlb = container.PropItems.GetValueAsString("Xmlb");
                        if (!string.IsNullOrEmpty(xmlb))
                        {
                            var xeUsed = tables.FirstOrDefault(t => t.AttribAsString("Name") == xmlb);
                            // A match at index 0 is ignored because it is already the default, and
                            // MBMC is not rewritten then. For example, with tables [A, B, C] and
                            // Xmlb "C", table C at index 2 is used and MBMC becomes "C".
                            if (xeUsed != null && tables.ToList().IndexOf(xeUsed) > 0)
                            {
                                tableRoot = xeUsed;
                                fyTable.MBMC = xeUsed.AttribAsString("Name");
                            }
                        }
                    }
                }
            }

            if (null != tableRoot)
            {
                // Condition is always refreshed from the chosen table, whichever table was
                // selected.
                fyTable.Condition = tableRoot.AttribAsString("Condition");
                fyTable.Inline = !isLocal;
                if (fyTable.Inline)
                {
                    fyTable.ZMbId = tableRoot.AttribAsString("ZMb");
                    fyTable.MBMC = tableRoot.AttribAsString("Name");
                }
                // The result is a lazily evaluated sequence of the chosen table's TableCom
                // children. The method returns null when the file has no Table element.
                return tableRoot.Elements("TableCom").Select(x => x);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 初始化费用计算书
        /// <para>F485C3D2-E24A-4DE8-88F3-E5040EB4FF8D</para>
        /// </summary>
        /// <param name="gcCatalog">造价审查基础信息对象GcInfo</param>
        /// <param name="id">费用模板中模板的编码</param>
        /// <param name="feeTemplate">费用模板</param>
        /// <param name="specilatyName">专业名称，当isFromZbDz参数为true时该参数才有效</param>
        /// <param name="inlineTemplateId">内嵌诸如地上部分等分部个模板的ID，当isFromZbDz参数为true时该参数才有效</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResetZhdjFyTable(
            GcCatalog gcCatalog,
            string id,
            string feeTemplate,
            string specilatyName = "",//只有在isFromZbDz参数为true时，该参数才有效
            string inlineTemplateId = "")//只有在isFromZbDz参数为true时，该参数才有效
        {
            // A null catalog is silently ignored rather than forwarded.
            if (gcCatalog == null)
                return;

            ResetFyTable(gcCatalog, id, feeTemplate, specilatyName, inlineTemplateId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResetFyTable(FyTable fyTable, TemplateInfoItem infoItem, string feeTemplate, bool isFromZbDz = false)
        {
            // Forwards with an empty id, no specialty name and no extra flag, keeping only the
            // caller's ZbDz choice.
            ResetFyTable(fyTable, "", infoItem, feeTemplate, null, false, isFromZbDz);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResetFyTable(FyTable fyTable, bool isFromZbDz = false)
        {
            // The template info is looked up by the table's GUID, and the table's own MBID doubles
            // as the feeTemplate argument.
            var templateInfoItem = TemplateManager.GetTemplateByType(fyTable.GUID);
            ResetFyTable(fyTable, templateInfoItem, fyTable.MBID, isFromZbDz);
        }

        /// <summary>
        /// 获得主模板中引用的子模板的Id
        /// </summary>
        /// <param name="masterId">主模板的Id</param>
        /// <param name="detailType">子模板的类型</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetDetailTemplateIdInMasterTemplate(string masterId, string detailType)
        {
            // Pure delegation to TemplateManager, adding no caching or validation.
            return TemplateManager.GetDetailTemplateIdInMasterTemplate(masterId, detailType);
        }
    }
}
