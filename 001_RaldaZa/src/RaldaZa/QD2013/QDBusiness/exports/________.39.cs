/*
 * Builds parts of an XML export by appending child elements under a parent XElement that the
 * caller passes in. FillCatalogs and FillSections each add a summary child, filled by
 * FillCostSummary from the Dwgc. They then add one child per Fxgc, filled by FillSection, which
 * writes the section's fields, its own cost summary and one child per XmItem. FillMarkedItems adds
 * one child for each FyItem whose code matches one of three fixed codes. FillSections,
 * FillCostSummary and FillSection catch any exception and throw a new Exception carrying only a
 * fixed StringTable message.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using System;
using System.Xml.Linq;

namespace RaldaZa.QD2013.QDBusiness.exports
{
	/// <summary>
	/// 重庆全国导则导出
	/// </summary>
	public partial class 重庆全国导则导出
	{
        #region 导出函数

        /// <summary>
        /// 按编码筛选费用项
        /// </summary>
        /// <param name="parentMx">生成节点</param>
        /// <param name="gc">单位工程 可为空</param>
        private void FillMarkedItems(XElement parentMx, Dwgc gc = null)
        {
            // Bound once to FillFyItem and then called for every matching item in the loop.
            Action<XElement, FyItem> addFyItem = FillFyItem;

            // With no Dwgc nothing is appended, so parentMx is left unchanged.
            if (gc == null)
            {
                return;
            }

            // The items come through a chain: the owner of gc, that owner's item source, then its
            // FyItem list.
            foreach (FyItem fyItem in GetFyItemList(GetItemSource(GetItemOwner(gc))))
            {
                string code = GetItemCode(fyItem);
                // Items whose code matches none of the three are skipped. Items that share a code
                // each get their own node, so two matches give two nodes.
                if (code == StringTable.Get(256758) || code == StringTable.Get(256776) || code == StringTable.Get(254866))
                {
                    XElement node = AddChild(parentMx, StringTable.Get(274938));
                    addFyItem(node, fyItem);
                }
            }
        }

        /// <summary>
        /// 汇总及分部（按目录）
        /// </summary>
        /// <param name="parentMx">生成节点</param>
        /// <param name="gc">单位工程 可为空</param>
        private void FillCatalogs(XElement parentMx, Dwgc gc = null)
        {
            // The summary node is added even when gc is null. In that case FillCostSummary writes
            // all ten totals as 0.
            XElement summary = AddChild(parentMx, StringTable.Get(268348));
            FillCostSummary(summary, gc);

            if (gc == null)
            {
                return;
            }

            // Walks gc.Catalogs rather than gc itself and skips sections whose name equals one
            // fixed string. It passes false, so each section lists only GetXmItems.
            foreach (Fxgc fxgc in gc.Catalogs)
            {
                if (GetSectionName(fxgc) == StringTable.Get(256536))
                {
                    continue;
                }
                XElement node = AddChild(parentMx, StringTable.Get(271178));
                FillSection(node, fxgc, false);
            }
        }

        /// <summary>
        /// 汇总及分部
        /// </summary>
        /// <param name="parentMx">生成节点</param>
        /// <param name="gc">单位工程 可为空</param>
        private void FillSections(XElement parentMx, Dwgc gc = null)
        {
            try
            {
                XElement summary = AddChild(parentMx, StringTable.Get(268348));
                FillCostSummary(summary, gc);

                if (gc != null)
                {
                    // Unlike FillCatalogs, this enumerates gc directly with no name filter. It
                    // passes true, so GetAllXmItems supplies each section's items.
                    foreach (Fxgc fxgc in gc)
                    {
                        XElement node = AddChild(parentMx, StringTable.Get(271178));
                        FillSection(node, fxgc, true);
                    }
                }
            }
            catch
            {
                // An exception thrown inside FillCostSummary or FillSection is also caught here,
                // so the caller sees only this method's message.
                throw new Exception(StringTable.Get(301898));
            }
        }

        /// <summary>
        /// 费用汇总
        /// </summary>
        /// <param name="parentMx">生成节点</param>
        /// <param name="element">数据来源 可为空</param>
        private void FillCostSummary(XElement parentMx, CmElement element = null)
        {
            try
            {
                // Every total starts at 0, so a key that never appears is still written as 0.
                double all_total1 = 0.0, all_total2 = 0.0, all_total3 = 0.0, all_total4 = 0.0, all_total5 = 0.0;
                double all_total6 = 0.0, all_total7 = 0.0, all_total8 = 0.0, all_total9 = 0.0, all_total10 = 0.0;

                if (element != null && element.CalcedInfo != null)
                {
                    foreach (IInfoItem item in element.CalcedInfo.GetInfoItems())
                    {
                        // Empty keys are dropped before NormalizeKey is applied.
                        if (IsEmptyKey(GetInfoKey(item)))
                        {
                            continue;
                        }

                        // Matching uses the normalized key, but AppendInfoValue still receives the
                        // raw key from GetInfoKey.
                        string key = NormalizeKey(GetInfoKey(item));

                        // Most totals are assigned, so a repeated key keeps its last value. The
                        // third total adds the values of two keys, so 100 and 20 give 120. The
                        // ninth total also accepts two keys but assigns, so whichever comes later
                        // wins. The last two keys are written straight into parentMx while the
                        // loop runs, in item order.
                        if (key == StringTable.Get(192962))
                            all_total1 = GetInfoValue(item);
                        else if (key == StringTable.Get(195548))
                            all_total2 = GetInfoValue(item);
                        else if (key == StringTable.Get(298532) || key == StringTable.Get(259304))
                            all_total3 += GetInfoValue(item);
                        else if (key == StringTable.Get(235968))
                            all_total4 = GetInfoValue(item);
                        else if (key == StringTable.Get(231688))
                            all_total5 = GetInfoValue(item);
                        else if (key == StringTable.Get(231962))
                            all_total6 = GetInfoValue(item);
                        else if (key == StringTable.Get(180558))
                            all_total7 = GetInfoValue(item);
                        else if (key == StringTable.Get(232646))
                            all_total8 = GetInfoValue(item);
                        else if (key == StringTable.Get(231716) || key == StringTable.Get(231702))
                            all_total9 = GetInfoValue(item);
                        else if (key == StringTable.Get(269658))
                            all_total10 = GetInfoValue(item);
                        else if (key == StringTable.Get(232500))
                            AppendInfoValue(parentMx, StringTable.Get(302060), GetInfoValue(item), GetInfoKey(item));
                        else if (key == StringTable.Get(254242))
                            AppendInfoValue(parentMx, StringTable.Get(234352), GetInfoValue(item), GetInfoKey(item));
                    }
                }

                // The ten totals are appended in this fixed order, after any values that
                // AppendInfoValue wrote during the loop.
                AppendValue(parentMx, StringTable.Get(298430), all_total1);
                AppendValue(parentMx, StringTable.Get(298444), all_total2);
                AppendValue(parentMx, StringTable.Get(298464), all_total3);
                AppendValue(parentMx, StringTable.Get(298544), all_total4);
                AppendValue(parentMx, StringTable.Get(298562), all_total5);
                AppendValue(parentMx, StringTable.Get(270624), all_total6);
                AppendValue(parentMx, StringTable.Get(298390), all_total7);
                AppendValue(parentMx, StringTable.Get(298420), all_total8);
                AppendValue(parentMx, StringTable.Get(298582), all_total9);
                AppendValue(parentMx, StringTable.Get(298660), all_total10);
            }
            catch
            {
                throw new Exception(StringTable.Get(302074));
            }
        }

        /// <summary>
        /// 分部
        /// </summary>
        /// <param name="parentMx">生成节点</param>
        /// <param name="fxgc">分部工程</param>
        /// <param name="allItems">是否取全部子项</param>
        private void FillSection(XElement parentMx, Fxgc fxgc, bool allItems = false)
        {
            try
            {
                // Writes eight fields in a fixed order. Only the name, total and note come from
                // the Fxgc; the rest are empty text or the constant 0.
                AppendText(parentMx, StringTable.Get(268054), "");
                AppendText(parentMx, StringTable.Get(4466), GetSectionName(fxgc));
                AppendText(parentMx, StringTable.Get(268196), "");
                AppendText(parentMx, StringTable.Get(268070), "");
                AppendValue(parentMx, StringTable.Get(268096), 0d);
                AppendValue(parentMx, StringTable.Get(25886), GetSectionTotal(fxgc));
                AppendText(parentMx, StringTable.Get(165450), "");
                AppendText(parentMx, StringTable.Get(190268), GetSectionNote(fxgc));

                // Each section nests its own cost summary, built from the Fxgc's calculated info.
                XElement summary = AddChild(parentMx, StringTable.Get(268348));
                FillCostSummary(summary, fxgc);

                // true takes GetAllXmItems and false takes GetXmItems.
                GList<XmItem> items = allItems ? GetAllXmItems(fxgc) : GetXmItems(fxgc);
                foreach (XmItem xmItem in items)
                {
                    // Evaluated for each item. The result picks both the child element's name and
                    // which fill method writes it.
                    if (UseItemNode(ProjectDoc))
                    {
                        XElement node = AddChild(parentMx, StringTable.Get(271212));
                        FillXmItem(node, xmItem);
                    }
                    else
                    {
                        XElement node = AddChild(parentMx, StringTable.Get(268184));
                        FillXmItemDetail(node, xmItem);
                    }
                }
            }
            catch
            {
                // Any failure in the section or its items is replaced by this single message.
                throw new Exception(StringTable.Get(302168));
            }
        }

        #endregion
    }
}
