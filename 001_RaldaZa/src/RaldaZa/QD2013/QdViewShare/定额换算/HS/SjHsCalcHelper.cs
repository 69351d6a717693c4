/*
 * Applies one design conversion to the HL rows under a quota item. DoSjhs first picks a conversion
 * rule from the supplied list, using the SjHs flags, the province settings and sometimes the
 * owning item's data. It then applies the rule's HSX entries to add, adjust, remove or replace
 * rows. Next it swaps the source row, whose BH equals YBm, for a converted row, and appends a name
 * tag to the owning XmItem's MC. Every change is logged with AddHs on the owning XmItem and
 * recorded as a memento. The log idents build up in CurHlItem.SjHsIdents, so a later run that
 * finds no rule can cancel them through CalcelHs.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.DataCenter.DataCache;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using System;
using System.Collections.Generic;
using System.Linq;
namespace RaldaZa.QD2013.QdViewShare.定额换算.HS
{
    /// <summary>
    /// Holds the rule list, helper, material cache and specialty name for one conversion run. These
    /// fields are read by the lookup helpers and by AddHsHlItem. DoSjhs is the public method that
    /// drives the others.
    /// </summary>
    public class SjHsCalcHelper
    {
        /// <summary>
        /// 需要处理的设计换算列表
        /// </summary>
        private readonly List<QDBusiness.SjHsItem> sjHsItems;
        /// <summary>
        /// 设计换算帮助
        /// </summary>
        private readonly QDBusiness.SjHsHelper _sjHsHelper;
        /// <summary>
        /// Material cache used to find a MaterialData by BH: the Sjsysj material, the HsBm material
        /// for the unit check, and the material for new rows in AddHsHlItem.
        /// </summary>
        private readonly ClkCache _clkCache;
        /// <summary>
        /// Read only by AddHsHlItem, where a specialty name containing Str(172100) selects the
        /// branch that clones an existing row.
        /// </summary>
        private readonly string _specialtyName;

        /// <summary>
        /// Stores the references as given. DoSjhs may overwrite Hsxs on a rule found in this list,
        /// so the caller's list items change as well.
        /// </summary>
        public SjHsCalcHelper(List<QDBusiness.SjHsItem> sjHsItems, QDBusiness.SjHsHelper sjHsHelper, ClkCache vClkCache, string specialtyName)
        {
            this.sjHsItems = sjHsItems;
            _sjHsHelper = sjHsHelper;
            this._clkCache = vClkCache;
            _specialtyName = specialtyName;
        }

        /// <summary>
        /// Returns the text registered for a numeric id. All keys, categories, units, separators
        /// and log formats in this class are compared against or built from these texts.
        /// </summary>
        private static string Str(int id)
        {
            return HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(id);
        }

        /// <summary>
        /// 尝试给HL项目增加对应的设计换算
        /// </summary>
        public bool DoSjhs(QD2013.Model.项目.SjHs sjhs, QDBusiness.SjHsItem sjhsItem, string nameTag, GenAndSetMementoMonitor Mementoes)
        {
            // Rule selection takes one of two paths. For the two provinces checked here, it uses a
            // ration taken from the first HL row's Dwgc. Otherwise it walks a chain of flags in
            // which the first true flag wins. The sjhsItem and nameTag parameters are overwritten
            // only when a branch assigns them, so otherwise the caller's values flow through. The
            // method returns false when no rule results or the rule has no HsxItems, and true once
            // the conversion has been applied.
            if (AppSetting.IsNeiMengGu() || AppSetting.IsYunNanSheng())
            {
                string ration = null;
                // FirstOrDefault yields null for an empty list. The ration then stays null, and
                // FindSjHsItem matches on Lb alone.
                HLItem firstHlItem = sjhs.HlItems.FirstOrDefault();
                if (firstHlItem != null)
                {
                    Dwgc dwgc = firstHlItem.ReversalParent<Dwgc>(false);
                    if (dwgc != null)
                    {
                        ration = (string)dwgc.ReversalRation(true);
                    }
                }

                // The flags are nullable, so comparing with true treats null as false. Within this
                // path, IsGhybsj is checked before IsSbybsj, and IsSbybsj before Xbsj.
                if (sjhs.IsGhybsj == true)
                {
                    sjhsItem = FindSjHsItem(Str(365268), ration, null);
                    nameTag = Str(365388);
                }
                else if (sjhs.IsSbybsj == true)
                {
                    sjhsItem = FindSjHsItem(Str(262108), ration, null);
                    nameTag = Str(365410);
                }
                else if (sjhs.Xbsj != null)
                {
                    // When IsYunNanSheng20Project is true, key Str(365214) is used. Besides the
                    // category and ration, it requires YBm to appear in the rule's Clbhfw list.
                    sjhsItem = FindSjHsItem(AppSetting.IsYunNanSheng20Project() ? Str(365214) : Str(365202), ration, sjhs.YBm);
                    nameTag = Str(334316);
                }
            }
            else if (sjhs.IsSbybsj == true)
            {
                sjhsItem = FindSjHsItem(Str(262108), null, null);
                nameTag = Str(365410);
            }
            else if (sjhs.IsXbsjFqz == true)
            {
                sjhsItem = FindSjHsItem(Str(262086), null, null);
                nameTag = Str(365432);
            }
            else if (sjhs.IsXbsjQz == true)
            {
                sjhsItem = FindSjHsItem(Str(262066), null, null);
                nameTag = Str(365456);
            }
            else if (sjhs.IsXbsjSz == true)
            {
                sjhsItem = FindSjHsItem(Str(365248), null, null);
                nameTag = Str(365478);
            }
            else if (sjhs.IsXbsj == true)
            {
                if (AppSetting.IsNeiMengGu() || AppSetting.IsYunNanSheng())
                {
                    sjhsItem = FindSjHsItem(Str(365186), null, null);
                    nameTag = Str(365500);
                }
                else if (sjhs.HlItems.First() != null && sjhs.HlItems.First().ParentAs<XmItem>() != null)
                {
                    // The owner's BHBM is mapped to a category through the helper. A specialty
                    // name containing Str(172056) takes precedence over that category. If neither
                    // matches, sjhsItem and nameTag keep the values passed in.
                    XmItem hlItemOwner = sjhs.HlItems.First().ParentAs<XmItem>();
                    string sjbsLb = (string)_sjHsHelper.GetSjbsLbByDebhfwDic(hlItemOwner.BHBM);
                    if (hlItemOwner.SpecialtyName.Contains(Str(172056)))
                    {
                        sjhsItem = FindSjHsItem(Str(365248), null, null);
                        nameTag = Str(365478);
                    }
                    else if (sjbsLb == Str(262086))
                    {
                        sjhsItem = FindSjHsItem(Str(262086), null, null);
                        nameTag = Str(365432);
                    }
                    else if (sjbsLb == Str(262066))
                    {
                        sjhsItem = FindSjHsItem(Str(262066), null, null);
                        nameTag = Str(365456);
                    }
                }
            }
            else if (sjhs.IsGhybsj == true)
            {
                sjhsItem = FindSjHsItem(Str(365268), null, null);
                nameTag = Str(365388);
            }
            else if (sjhs.IsSbsj == true)
            {
                // For province Str(173064), the rule is chosen from text found in Mc. Every other
                // province uses the fixed key Str(365232).
                sjhsItem = AppSetting.CurProvince == Str(173064) ? FindSbsjSjHsItem(sjhs.Mc) : FindSjHsItem(Str(365232), null, null);
                nameTag = Str(365518);
            }
            else if (sjhs.Xbsj != null)
            {
                // The rule comes from substrings of Mc, not from a key. The result is null when
                // none of the known substrings occur.
                sjhsItem = FindXbsjSjHsItem(sjhs.Mc);
                nameTag = Str(334316);
            }
            else if (AppSetting.CurProvince == Str(173044)
                && !string.IsNullOrEmpty(sjhs.Sjsysj)
                && sjhs.HlItems != null
                && sjhs.HlItems.FirstOrDefault() != null
                && sjhs.HlItems.FirstOrDefault().ParentAs<XmItem>() != null)
            {
                // This branch needs Sjsysj and an XmItem parent on the first row.
                // FindSjHsItemByRation sets nameTag through ref when it finds candidate rules.
                string specialtyName = sjhs.HlItems.FirstOrDefault().ParentAs<XmItem>().SpecialtyName;
                MaterialData material = _clkCache.GetMatItems().Find(c => c.BH == sjhs.Sjsysj);
                // The specialty name is passed as the ration. No rule is looked up when the
                // material for Sjsysj is missing from the cache.
                if (material != null)
                {
                    sjhsItem = FindSjHsItemByRation(specialtyName, material.MC, ref nameTag);
                }
            }

            // No rule was found. When CurHlItem is set, every log entry recorded in its SjHsIdents
            // is cancelled on the owner, the list is cleared, and the current name tag is stored
            // on the row. The method still returns false.
            if (sjhsItem == null)
            {
                HLList hlList = (HLList)sjhs.HlItems;
                if (hlList.First() != null && hlList.First().ParentAs<XmItem>() != null)
                {
                    XmItem owner = hlList.First().ParentAs<XmItem>();
                    if (sjhs.CurHlItem != null)
                    {
                        // Splits on the same separator that AppendSjHsIdent writes after each
                        // ident. For example, "12", separator, "15", separator yields 12, 15 and a
                        // trailing empty entry, which the next check skips together with any
                        // Str(31912) entry. ToLong gives 0 for text it cannot convert.
                        string[] idents = (string[])StringExtension.Split(sjhs.SjHsIdents, new string[] { Str(18836) });
                        foreach (string ident in idents)
                        {
                            if (StringExtension.IsNotNullOrEmpty(ident) && ident != Str(31912) && owner != null)
                            {
                                owner.CalcelHs(VELMENEX.RaldaZa.Framework.Core.Common.Utility.ToLong(ident, 0L));
                            }
                        }
                        if (sjhs.CurHlItem != null)
                        {
                            sjhs.CurHlItem.SjHsIdents = "";
                        }
                    }
                    if (sjhs.CurHlItem != null)
                    {
                        sjhs.CurHlItem.SjhsNameTag = nameTag;
                    }
                }
                return false;
            }
            // A rule without HSX entries ends here. Unlike the branch above, no earlier log
            // entries are cancelled.
            if (sjhsItem.HsxItems == null)
            {
                return false;
            }

            HLList hlItems = (HLList)sjhs.HlItems;
            // The HSX entries run first, while the source row with BH equal to YBm is still in the
            // list, because ApplyHsxItem scales quantities by that row's SL.
            ApplyHsxItems(hlItems, sjhsItem, sjhs, Mementoes);
            string hsbh = sjhs.HsBm;
            string ybm = sjhs.YBm;
            HLItem sourceHlItem = hlItems.Find(hl => hl.BH == ybm);
            if (sourceHlItem != null)
            {
                // For province Str(173044), a unit mismatch between the source row and the HsBm
                // material replaces the rule's factor. It becomes 1.7 for unit Str(355762), or
                // 0.5882352941176471, which is 1/1.7, for unit Str(54090).
                if (AppSetting.CurProvince == Str(173044)
                    && _clkCache.GetMatItems().Find(c => c.BH == hsbh) is MaterialData hsMat
                    && sourceHlItem.DW.ToLower() != hsMat.DW.ToLower())
                {
                    if (sourceHlItem.DW.ToLower() == Str(355762))
                    {
                        sjhsItem.Hsxs = 1.7;
                    }
                    else if (sourceHlItem.DW.ToLower() == Str(54090))
                    {
                        sjhsItem.Hsxs = 0.5882352941176471;
                    }
                }

                // A factor within 0.0001 of zero means that no factor applies. For example, SL 10
                // with Hsxs 1.7 gives 17, while Hsxs 0 gives 10.
                double quantity = Math.Abs(sjhsItem.Hsxs) < 0.0001 ? sourceHlItem.SL : sourceHlItem.SL * sjhsItem.Hsxs;
                // isSjhs is true here, so AddHsHlItem may take its branch that clones an existing
                // row instead of adding a material row.
                AddHsHlItem(hlItems, hsbh, quantity, Mementoes, null, sjhs, true);
                if (AppSetting.IsYunNanSheng() && sjhs.Xbsj != null)
                {
                    // AddHsHlItem prefixes the new row's BH with Str(334332) under the same
                    // condition, so the lookup below must use the prefixed code.
                    hsbh = Str(334332) + hsbh;
                }

                HLItem targetHlItem = hlItems.Find(hl => hl.BH == hsbh);
                if (targetHlItem != null)
                {
                    // The converted row keeps a link to what it replaced: the source quantity, the
                    // source BH, and its own unprefixed YBH as SjhsHsBm.
                    targetHlItem.YSSL = sourceHlItem.SL;
                    targetHlItem.YSjhsHlItemBH = sourceHlItem.BH;
                    targetHlItem.SjhsHsBm = targetHlItem.YBH;
                }

                using (HsOprHelper hsOprHelper = new HsOprHelper())
                {
                    // The deletion is captured with the serialized row, parent ident and position
                    // before the row leaves the list, so the log entry holds enough to restore it.
                    hsOprHelper.AddDeleteHlOpr(sourceHlItem.WriteToString(true), sourceHlItem.ParentAsElement().Ident, sourceHlItem.IndexInList());
                    Mementoes.Add(sourceHlItem.GenerateMemento(MementoKind.Delete, new string[0]));
                    XmItem owner = sourceHlItem.ReversalParent<Element, XmItem>(true, x => x.IsDex());
                    if (owner != null)
                    {
                        // The log text is built from the Str(261722) format, with the Str(365536)
                        // label, the source BH and the source MC.
                        BaseDeHsLog hsLog = owner.AddHs(HsType.SjHs, string.Format(Str(261722), Str(365536), sourceHlItem.BH, sourceHlItem.MC), hsOprHelper.ToString(), "");
                        AppendSjHsIdent(sjhs, hsLog);
                        Mementoes.Add(hsLog.GenerateMemento(MementoKind.Add, new string[0]));
                    }
                    if (targetHlItem != null)
                    {
                        // The converted row takes over the idents collected so far and becomes
                        // CurHlItem, so log entries made later in this run and in later runs are
                        // recorded on it.
                        targetHlItem.SjHsIdents = sjhs.CurHlItem.SjHsIdents;
                        sjhs.CurHlItem = targetHlItem;
                    }
                    // The source row is removed only after its deletion has been logged and its
                    // memento taken.
                    hlItems.Remove(sourceHlItem);
                }
            }

            if (hlItems.First() != null && hlItems.First().ParentAs<XmItem>() != null)
            {
                XmItem deItem = hlItems.First().ParentAs<XmItem>();
                // The Contains check keeps a repeated conversion from appending the same tag to MC
                // twice. The memento is taken before the log entry that adds the tag.
                if (!deItem.MC.Contains(nameTag))
                {
                    using (HsOprHelper hsOprHelper = new HsOprHelper())
                    {
                        hsOprHelper.AddAddDeMc(nameTag);
                        Mementoes.Add(deItem.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                        BaseDeHsLog hsLog = deItem.AddHs(HsType.SjHs, Str(334340), hsOprHelper.ToString(), "");
                        AppendSjHsIdent(sjhs, hsLog);
                        Mementoes.Add(hsLog.GenerateMemento(MementoKind.Add, new string[0]));
                    }
                }

                if (sjhs.CurHlItem != null)
                {
                    sjhs.CurHlItem.SjhsNameTag = nameTag;
                }
                // Only for projects where IsYunNanSheng20Project is true, and only when the tag
                // contains Str(365548): the Xbsj value is also stored as the row's SjhsClName.
                if (AppSetting.IsYunNanSheng20Project() && nameTag.Contains(Str(365548)) && sjhs.CurHlItem != null)
                {
                    sjhs.CurHlItem.SjhsClName = sjhs.Xbsj;
                }
            }

            return true;
        }

        /// <summary>
        /// Maps a key to a rule category Lb. Several keys share a category, for example
        /// Str(365202), Str(365186) and Str(262066). It returns the first matching rule in list
        /// order, or null for a key not listed here.
        /// </summary>
        private QDBusiness.SjHsItem FindSjHsItem(string key, string ration = null, string ybm = null)
        {
            if (key == Str(365202) || key == Str(365186) || key == Str(262066))
            {
                return sjHsItems.Find(p => MatchLbAndRation(p, Str(381538), ration));
            }
            if (key == Str(262086))
            {
                return sjHsItems.Find(p => MatchLbAndRation(p, Str(381550), ration));
            }
            if (key == Str(365232) || key == Str(262108))
            {
                return sjHsItems.Find(p => MatchLbAndRation(p, Str(381564), ration));
            }
            if (key == Str(365248))
            {
                return sjHsItems.Find(p => MatchLbAndRation(p, Str(381576), ration));
            }
            if (key == Str(365268))
            {
                return sjHsItems.Find(p => MatchLbAndRation(p, Str(381588), ration));
            }
            if (key == Str(365214))
            {
                // The rule's Clbhfw is split on Str(46726), and YBm must equal one of the
                // resulting entries exactly.
                return sjHsItems.Find(p => MatchLbAndRation(p, Str(381538), ration)
                    && StringExtension.Split(p.Clbhfw, new string[] { Str(46726) }).Contains(ybm));
            }
            return null;
        }

        private static bool MatchLbAndRation(QDBusiness.SjHsItem item, string lb, string ration)
        {
            // With a null ration, only the category is compared. Otherwise the rule's Ration must
            // contain the given text as a substring; an exact match is not required.
            return ration != null ? item.Lb == lb && item.Ration.Contains(ration) : item.Lb == lb;
        }

        /// <summary>
        /// Unlike MatchLbAndRation, this requires the rule's Ration to equal the given ration
        /// exactly. When no rule has that ration, it returns null and leaves nameTag unchanged.
        /// Otherwise nameTag is always set. The ration values Str(166654) and Str(266532) pick a
        /// category from the material name, and any other ration takes the first candidate.
        /// </summary>
        private QDBusiness.SjHsItem FindSjHsItemByRation(string ration, string materialName, ref string nameTag)
        {
            List<QDBusiness.SjHsItem> items = sjHsItems.FindAll(p => p.Ration == ration);
            if (items.Count == 0)
            {
                return null;
            }
            if (ration == Str(166654))
            {
                // A material name containing Str(365288) selects the rule whose category is the
                // same text, with tag Str(365296). Any other name falls back to category
                // Str(381600) and the generic tag Str(334316).
                if (materialName.Contains(Str(365288)))
                {
                    nameTag = Str(365296);
                    return items.Find(s => s.Lb == Str(365288));
                }
                nameTag = Str(334316);
                return items.Find(s => s.Lb == Str(381600));
            }
            if (ration == Str(266532))
            {
                if (materialName.Contains(Str(365316)))
                {
                    nameTag = Str(365324);
                    return items.Find(s => s.Lb == Str(365316));
                }
                nameTag = Str(334316);
                return items.Find(s => s.Lb == Str(381600));
            }
            nameTag = Str(334316);
            return items.FirstOrDefault();
        }

        /// <summary>
        /// The substrings are checked in order, so a name containing several of them takes the
        /// first. The first two both map to category Str(381538). Calling Contains requires Mc to
        /// be non-null.
        /// </summary>
        private QDBusiness.SjHsItem FindXbsjSjHsItem(string name)
        {
            if (name.Contains(Str(365340)))
            {
                return sjHsItems.Find(p => p.Lb == Str(381538));
            }
            if (name.Contains(Str(365356)))
            {
                return sjHsItems.Find(p => p.Lb == Str(381538));
            }
            if (name.Contains(Str(365372)))
            {
                return sjHsItems.Find(p => p.Lb == Str(381550));
            }
            return null;
        }

        /// <summary>
        /// Uses the same substrings as FindXbsjSjHsItem, but maps them to the categories
        /// Str(381608) and Str(381620).
        /// </summary>
        private QDBusiness.SjHsItem FindSbsjSjHsItem(string name)
        {
            if (name.Contains(Str(365340)))
            {
                return sjHsItems.Find(p => p.Lb == Str(381608));
            }
            if (name.Contains(Str(365356)))
            {
                return sjHsItems.Find(p => p.Lb == Str(381608));
            }
            if (name.Contains(Str(365372)))
            {
                return sjHsItems.Find(p => p.Lb == Str(381620));
            }
            return null;
        }

        /// <summary>
        /// Entries are applied one by one in list order. If one throws, the rest are skipped and
        /// the message goes to the console. Changes already made stay in place.
        /// </summary>
        private void ApplyHsxItems(HLList hlItems, QDBusiness.SjHsItem sjHsItem, QD2013.Model.项目.SjHs sjhs, GenAndSetMementoMonitor mementoes)
        {
            string bm = sjhs.YBm;
            try
            {
                sjHsItem?.HsxItems?.ForEach(p => ApplyHsxItem(p, hlItems, bm, sjhs, mementoes));
            }
            catch (Exception _e)
            {
                Console.WriteLine(_e.Message);
            }
        }

        /// <summary>
        /// The source row is looked up again for each entry, because earlier entries may have
        /// changed the list. The entry's Model selects one of three actions: add quantity, delete
        /// or zero a row, or replace one material with another.
        /// </summary>
        private void ApplyHsxItem(QDBusiness.HsxItem p, HLList hlItems, string bm, QD2013.Model.项目.SjHs sjhs, GenAndSetMementoMonitor mementoes)
        {
            HLItem sourceHlItem = hlItems.Find(hl => hl.BH == bm);
            double coefficient = 1d;
            // For province Str(173044), a source row in unit Str(54090) scales added quantities by
            // 1/1.7. This matches the factor DoSjhs uses for the same unit.
            if (AppSetting.CurProvince == Str(173044) && sourceHlItem != null && sourceHlItem.DW.ToLower() == Str(54090))
            {
                coefficient = 0.5882352941176471;
            }
            // Without a source row there is nothing to scale by, so a message naming the entry's
            // Clbh is shown and the entry is skipped.
            if (sourceHlItem == null)
            {
                System.Windows.Forms.MessageBox.Show(Str(381642) + p.Clbh);
                return;
            }

            string model = p.Model;
            // Model Str(261632) adds Zjsl × source SL × coefficient, either to an existing row or
            // as a new row. For example, Zjsl 0.2 with source SL 50 and coefficient 1 adds 10.
            if (model == Str(261632))
            {
                if (p.Lb == Str(180502))
                {
                    HLItem hlItem;
                    // How an existing row is found depends on the province: by the fixed name
                    // Str(381634), by BH equal to Clbh, or by LB Str(180502).
                    if (AppSetting.CurProvince == Str(173064))
                    {
                        hlItem = hlItems.Find(hl => hl.MC == Str(381634));
                    }
                    else if (AppSetting.CurProvince == Str(173054))
                    {
                        hlItem = hlItems.Find(hl => hl.BH == p.Clbh);
                    }
                    else
                    {
                        hlItem = hlItems.Find(hl => hl.LB == Str(180502));
                    }

                    if (hlItem == null)
                    {
                        AddHsHlItem(hlItems, p.Clbh, p.Zjsl * sourceHlItem.SL * coefficient, mementoes, null, null, false);
                        return;
                    }
                    UpdateHlItemQuantity(hlItem, (hlItem.SL + p.Zjsl * sourceHlItem.SL * coefficient).ToStr(), sjhs, mementoes, true);
                }
                else if (p.Lb == Str(180510) || p.Lb == Str(180434))
                {
                    // The row is matched on YBH or BH, so a row whose BH carries a prefix is still
                    // found through its unprefixed YBH.
                    HLItem hlItem = hlItems.Find(hl => hl.YBH == p.Clbh || hl.BH == p.Clbh);
                    if (hlItem == null)
                    {
                        AddHsHlItem(hlItems, p.Clbh, p.Zjsl * sourceHlItem.SL * coefficient, mementoes, null, null, false);
                        return;
                    }
                    UpdateHlItemQuantity(hlItem, (hlItem.SL + p.Zjsl * sourceHlItem.SL * coefficient).ToStr(), sjhs, mementoes, true);
                }
            }
            else if (model == Str(261640))
            {
                if (p.Lb != Str(180510))
                {
                    return;
                }
                // Model Str(261640) only handles category Str(180510). When IsHoldCl is set, the
                // row is kept with quantity 0 and only the row itself is marked for recalculation.
                // Otherwise the row is removed.
                HLItem hlItem = hlItems.Find(hl => hl.YBH == p.Clbh || hl.BH == p.Clbh);
                if (hlItem == null)
                {
                    return;
                }
                if (p.IsHoldCl)
                {
                    UpdateHlItemQuantity(hlItem, ObjExtension.ToStr(0), sjhs, mementoes, false);
                }
                else
                {
                    RemoveHlItem(hlItem, sjhs, mementoes);
                }
            }
            else if (model == Str(326344))
            {
                if (p.Lb != Str(180510))
                {
                    return;
                }
                // Model Str(326344) moves the removed row's quantity to the Thclbh row, which is
                // either an existing row or a new one. Only for the two provinces is sjhs passed,
                // so that the new row's log ident is recorded. The original row is removed last.
                HLItem removedHlItem = hlItems.Find(hl => hl.YBH == p.Clbh || hl.BH == p.Clbh);
                if (removedHlItem == null)
                {
                    return;
                }
                HLItem replaceHlItem = hlItems.Find(hl => hl.YBH == p.Thclbh || hl.BH == p.Thclbh);
                if (replaceHlItem != null)
                {
                    // The removed row's quantity is added to the replacement, which is set after
                    // the change is logged.
                    UpdateHlItemQuantity(replaceHlItem, (replaceHlItem.SL + removedHlItem.SL).ToStr(), sjhs, mementoes, true);
                }
                else if (AppSetting.IsNeiMengGu() || AppSetting.IsYunNanSheng())
                {
                    // The new row's YSSL is taken from the removed row's YSSL, not from its
                    // current SL.
                    AddHsHlItem(hlItems, p.Thclbh, removedHlItem.SL, mementoes, removedHlItem.YSSL, sjhs, false);
                }
                else
                {
                    AddHsHlItem(hlItems, p.Thclbh, removedHlItem.SL, mementoes, removedHlItem.YSSL, null, false);
                }
                RemoveHlItem(removedHlItem, sjhs, mementoes);
            }
        }

        /// <summary>
        /// The quantity arrives as text. The log message reads the old value of property
        /// Str(239266) before SL is assigned, so the log shows the change from old to new. The
        /// memento is also taken before the assignment. resetBcpItems decides whether the row's
        /// BcpItems are marked for recalculation together with the row.
        /// </summary>
        private void UpdateHlItemQuantity(HLItem hlItem, string quantity, QD2013.Model.项目.SjHs sjhs, GenAndSetMementoMonitor mementoes, bool resetBcpItems)
        {
            using (HsOprHelper hsOprHelper = new HsOprHelper())
            {
                hsOprHelper.UpdateHlProp(quantity, hlItem.Ident, Str(239266));
                XmItem owner = hlItem.ReversalParent<Element, XmItem>(true, x => x != null && x.IsDex());
                // The owner is the nearest ancestor XmItem for which IsDex is true.
                BaseDeHsLog hsLog = owner.AddHs(
                    HsType.SjHs,
                    string.Format(Str(261648), new object[] { hlItem.MC, Str(142842), hlItem.GetPropertyValueAsString(Str(239266)), quantity }),
                    hsOprHelper.ToString(),
                    "");
                AppendSjHsIdent(sjhs, hsLog);
                mementoes.Add(hlItem.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                // This assignment must come after the log text and the memento above, both of
                // which capture the previous quantity.
                hlItem.SL = double.Parse(quantity);
                mementoes.Add(hsLog.GenerateMemento(MementoKind.Add, new string[0]));
                if (resetBcpItems)
                {
                    ResetCalced(hlItem);
                }
                else
                {
                    hlItem.SetCalced(false, true);
                }
            }
        }

        /// <summary>
        /// The deletion data and the owner are taken before RemoveThis, while the row is still in
        /// its list. The log text uses the row's MC, read after removal.
        /// </summary>
        private void RemoveHlItem(HLItem hlItem, QD2013.Model.项目.SjHs sjhs, GenAndSetMementoMonitor mementoes)
        {
            using (HsOprHelper hsOprHelper = new HsOprHelper())
            {
                hsOprHelper.AddDeleteHlOpr(hlItem.WriteToString(true), hlItem.ParentAsElement().Ident, hlItem.IndexInList());
                mementoes.Add(hlItem.GenerateMemento(MementoKind.Delete, new string[0]));
                XmItem owner = hlItem.ReversalParent<Element, XmItem>(true, x => x != null && x.IsDex());
                hlItem.RemoveThis();
                BaseDeHsLog hsLog = owner.AddHs(HsType.SjHs, Str(261688) + hlItem.MC, hsOprHelper.ToString(), "");
                AppendSjHsIdent(sjhs, hsLog);
                mementoes.Add(hsLog.GenerateMemento(MementoKind.Add, new string[0]));
            }
        }

        /// <summary>
        /// Appends the ident followed by the separator Str(18836). For example, an empty list plus
        /// idents 12 and 15 becomes 12, separator, 15, separator, which is the format DoSjhs
        /// splits. Nothing is recorded when CurHlItem is null.
        /// </summary>
        private static void AppendSjHsIdent(QD2013.Model.项目.SjHs sjhs, BaseDeHsLog hsLog)
        {
            if (sjhs.CurHlItem != null)
            {
                HLItem curHlItem = sjhs.CurHlItem;
                curHlItem.SjHsIdents = curHlItem.SjHsIdents + hsLog.Ident.ToStr() + Str(18836);
            }
        }

        /// <summary>
        /// There are two paths. When IsNeiMengGu is true, the specialty name contains Str(172100)
        /// and isSjhs is set, an existing row is found, its BH prefix is rewritten according to the
        /// SjHs flags, and the row is cloned into the list. Otherwise a new row is built from the
        /// cached material whose BH equals targetClbh.
        /// </summary>
        private void AddHsHlItem(HLList hlItems, string targetClbh, double quantity, GenAndSetMementoMonitor mementoes, double? originalQuantity = null, QD2013.Model.项目.SjHs sjhs = null, bool isSjhs = false)
        {
            if (AppSetting.IsNeiMengGu() && _specialtyName.Contains(Str(172100)) && isSjhs)
            {
                if (sjhs == null)
                {
                    return;
                }

                HLItem hlItem3 = hlItems.Find(p => p.YBH == targetClbh);
                if (hlItem3 == null)
                {
                    if (targetClbh.StartsWith(Str(258702)) || targetClbh.StartsWith(Str(365560)))
                    {
                        // Strips either prefix, Str(258702) or Str(365560), so a target code
                        // carrying a prefix still finds the row by its unprefixed YBH.
                        hlItem3 = hlItems.Find(p => p.YBH == StringExtension.RemoveFirstStr(StringExtension.RemoveFirstStr(targetClbh, Str(258702)), Str(365560)));
                    }
                }
                if (hlItem3 == null)
                {
                    return;
                }

                // The memento is taken before BH and YBH are rewritten, so undo restores the old
                // codes.
                mementoes.Add(hlItem3.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));

                // IsGhybsj leaves BH starting with Str(365560), IsSbybsj leaves it starting with
                // Str(258702), and IsXbsj strips either prefix. In each case YBH is set equal to
                // the new BH.
                if (VELMENEX.RaldaZa.Framework.Core.Common.Utility.ToBoolean((object)sjhs.IsGhybsj, false))
                {
                    if (hlItem3.BH.StartsWith(Str(258702)))
                    {
                        hlItem3.BH = hlItem3.BH.Replace(Str(258702), Str(365560));
                        hlItem3.YBH = hlItem3.BH;
                    }
                    else if (hlItem3.BH.StartsWith(Str(365560)))
                    {
                        hlItem3.BH = hlItem3.BH.Replace(Str(365560), Str(365560));
                        hlItem3.YBH = hlItem3.BH;
                    }
                    else
                    {
                        hlItem3.BH = Str(365560) + hlItem3.BH;
                        hlItem3.YBH = hlItem3.BH;
                    }
                }
                else if (VELMENEX.RaldaZa.Framework.Core.Common.Utility.ToBoolean((object)sjhs.IsSbybsj, false))
                {
                    if (hlItem3.BH.StartsWith(Str(258702)))
                    {
                        hlItem3.BH = hlItem3.BH.Replace(Str(258702), Str(258702));
                        hlItem3.YBH = hlItem3.BH;
                    }
                    else if (hlItem3.BH.StartsWith(Str(365560)))
                    {
                        hlItem3.BH = hlItem3.BH.Replace(Str(365560), Str(258702));
                        hlItem3.YBH = hlItem3.BH;
                    }
                    else
                    {
                        hlItem3.BH = Str(258702) + hlItem3.BH;
                        hlItem3.YBH = hlItem3.BH;
                    }
                }
                else if (VELMENEX.RaldaZa.Framework.Core.Common.Utility.ToBoolean((object)sjhs.IsXbsj, false))
                {
                    if (hlItem3.BH.StartsWith(Str(258702)))
                    {
                        hlItem3.BH = hlItem3.BH.Replace(Str(258702), "");
                        hlItem3.YBH = hlItem3.BH;
                    }
                    else if (hlItem3.BH.StartsWith(Str(365560)))
                    {
                        hlItem3.BH = hlItem3.BH.Replace(Str(365560), "");
                        hlItem3.YBH = hlItem3.BH;
                    }
                }

                // A clone carrying the rewritten codes is appended and logged with the Str(365568)
                // label. The found row itself also stays in the list.
                var hlItem3clone = hlItem3.Clone2<HLItem>();
                hlItems.Add(hlItem3clone);

                using (HsOprHelper hsOprHelper2 = new HsOprHelper())
                {
                    hsOprHelper2.AddAddHlOpr(hlItem3clone.WriteToString(true), hlItem3clone.Ident, hlItem3clone.ParentAsElement().Ident);
                    mementoes.Add(hlItem3clone.GenerateMemento(MementoKind.Add, new string[0]));
                    XmItem pr2 = hlItem3clone.ReversalParent<Element, XmItem>(true, (XmItem x) => x.IsDex());
                    if (pr2 != null)
                    {
                        BaseDeHsLog baseDeHsLog2 = pr2.AddHs(HsType.SjHs, string.Format(Str(261722), Str(365568), hlItem3clone.BH, hlItem3clone.MC), hsOprHelper2.ToString(), "");
                        AppendSjHsIdent(sjhs, baseDeHsLog2);
                        mementoes.Add(baseDeHsLog2.GenerateMemento(MementoKind.Add, new string[0]));
                    }
                }
            }
            else
            {
                // The row is added before the material lookup and taken out again when no cached
                // material has BH targetClbh. In that case no memento or log is written.
                var hlItem3 = hlItems.Add();

                if (this._clkCache != null)
                {
                    var metirial = this._clkCache.GetMatItems().Find(cl => cl.BH == targetClbh);

                    if (metirial == null)
                    {
                        hlItems.Remove(hlItem3);
                        return;
                    }
                    mementoes.Add(hlItem3.GenerateMemento(MementoKind.Add, new string[0]));

                    hlItem3.AssignMaterial(metirial, false, false);
                    // When a replacement passes originalQuantity, YSSL keeps that earlier
                    // quantity. Otherwise YSSL equals the new quantity.
                    if (!originalQuantity.HasValue)
                    {
                        hlItem3.YSSL = quantity;
                    }
                    else
                    {
                        hlItem3.YSSL = double.Parse(originalQuantity.ToString());
                    }

                    hlItem3.SL = quantity;
                    hlItem3.IsJj = true;
                    // YBH keeps the unprefixed material code. Any Str(334332) prefix is added to
                    // BH only below, and DoSjhs then looks up the row by that prefixed BH.
                    hlItem3.YBH = hlItem3.BH;

                    if (AppSetting.IsYunNanSheng() & isSjhs && sjhs.Xbsj != null)
                    {
                        hlItem3.BH = Str(334332) + hlItem3.BH;
                    }

                    hlItem3.SetCalced(false, true);
                    // Both quantity expressions are reset to the plain quantity text, so the row
                    // carries no formula from the material.
                    hlItem3.SlLogExp = hlItem3.SL.ToString();
                    hlItem3.JcSlExp = hlItem3.SL.ToString();

                    // Each BcpItem is marked IsJj and flagged for recalculation. For province
                    // Str(173064), BcpItems for which IsRlDl or IsDlf is true are hidden and not
                    // marked IsJj.
                    foreach (HLItem item_t in hlItem3.BcpItems)
                    {
                        item_t.IsJj = true;
                        item_t.SetCalced(false, true);
                        if (AppSetting.CurProvince == Str(173064))
                        {
                            if (item_t.IsRlDl() || item_t.IsDlf())
                            {
                                item_t.IsJj = false;
                                item_t.IsInvisible = true;
                            }
                        }
                    }

                    using (HsOprHelper hsOprHelper2 = new HsOprHelper())
                    {
                        hsOprHelper2.AddAddHlOpr(hlItem3.WriteToString(true), hlItem3.Ident, hlItem3.ParentAsElement().Ident);

                        // From here the mementoes go through MementoMonitorVistor.Notify with
                        // factory lambdas, not through the mementoes parameter, which receives
                        // only the first Add memento above.
                        MementoMonitorVistor.Notify(
                            () =>
                            {
                                return hlItem3.GenerateMemento(MementoKind.Add, new string[0]);
                            }
                        );
                        XmItem pr2 = hlItem3.ReversalParent<Element, XmItem>(true, (XmItem x) => x.IsDex());
                        if (pr2 != null)
                        {
                            BaseDeHsLog newHsLog = pr2.AddHs(HsType.SjHs, string.Format(Str(261722), Str(261748), hlItem3.BH, hlItem3.MC), hsOprHelper2.ToString(), "");
                            // ApplyHsxItem passes a null sjhs for added rows, and for replacements
                            // outside the two provinces. Those log entries are then not recorded
                            // in SjHsIdents and are not cancelled by a later failed lookup.
                            if (sjhs != null)
                            {
                                AppendSjHsIdent(sjhs, newHsLog);
                            }
                            MementoMonitorVistor.Notify(
                                () =>
                                {
                                    return newHsLog.GenerateMemento(MementoKind.Add, new string[0]);
                                }
                            );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Flags the row and each of its direct BcpItems for recalculation. Deeper levels are not
        /// visited here.
        /// </summary>
        private void ResetCalced(HLItem hlItem)
        {
            hlItem.SetCalced(false, true);
            if (hlItem.BcpItems.Count > 0)
            {
                foreach (HLItem bcpItem in hlItem.BcpItems)
                {
                    bcpItem.SetCalced(false, true);
                }
            }
        }
    }
}
