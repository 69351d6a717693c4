/*
 * Pairs each ShenDing record with the SongShen record of the same long ID across the catalog,
 * XmItem, HLItem and FyItem dictionaries, and stamps the ShenDing value with a ShType of None,
 * Add, Change or Delete. Callers fill the public dictionaries and then call MakeRelationshipById
 * or MakeZhdjRelationshipById. Each pass walks a ShenDing dictionary, links the matching SongShen
 * value into it, and removes matched keys from the SongShen dictionary. Afterwards the SongShen
 * dictionaries hold only entries with no ShenDing counterpart or a null value, so a repeat call
 * without refilling marks earlier matches Add.
 */
using System;
using System.Collections.Generic;


using Model = RaldaZa.QD2013.Model;
using RaldaZa.Framework.Extension;

namespace RaldaZa.QD2013.QDBusiness
{
    public class MultiDocumentHelperBase
    {
        /// <summary>
        /// Dictionaries are keyed by record ID. The ShenDing values get their Type and relation set
        /// in place, while each SongShen dictionary is the lookup side and loses its matched keys
        /// during a pass.
        /// </summary>
        public Dictionary<long, Model.GcCatalog> SongShenCataDic;
        public Dictionary<long, Model.GcCatalog> ShenDingCataDic;
        public Dictionary<long, Model.XmItem> SongShenXmItemDic;
        public Dictionary<long, Model.XmItem> ShenDingXmItemDic;
        public Dictionary<long, Model.HLItem> SongShenHlDic;
        public Dictionary<long, Model.HLItem> ShenDingHlDic;
        public Dictionary<long, Model.FyItem> SongShenFyDic;
        public Dictionary<long, Model.FyItem> ShenDingFyDic;
        public Dictionary<long, Model.FyItem> SongShenZhdjFyDic;
        public Dictionary<long, Model.FyItem> ShenDingZhdjFyDic;
        public string RepeatId;

        #region 无参构造函数
        /// <summary>
        /// Every dictionary starts empty, so either relationship method can run before data is
        /// added and then changes nothing.
        /// </summary>
        public MultiDocumentHelperBase()
        {
            SongShenFyDic = new Dictionary<long, Model.FyItem>();
            ShenDingHlDic = new Dictionary<long, Model.HLItem>();
            ShenDingCataDic = new Dictionary<long, Model.GcCatalog>();
            ShenDingXmItemDic = new Dictionary<long, Model.XmItem>();
            SongShenCataDic = new Dictionary<long, Model.GcCatalog>();
            SongShenXmItemDic = new Dictionary<long, Model.XmItem>();
            RepeatId = "";
            SongShenHlDic = new Dictionary<long, Model.HLItem>();
            ShenDingZhdjFyDic = new Dictionary<long, Model.FyItem>();
            SongShenZhdjFyDic = new Dictionary<long, Model.FyItem>();
            ShenDingFyDic = new Dictionary<long, Model.FyItem>();
        }
        #endregion

        #region 按ID关联
        /// <summary>
        /// 按ID关联
        /// </summary>
        public virtual void MakeRelationshipById()
        {
            // Catalogs compare no amounts: a matched catalog stays None unless ShDel marks it
            // Delete.
            foreach (var item in ShenDingCataDic)
            {
                // Type is reset first so a state from an earlier pass never survives into this
                // one.
                item.Value.Type = Model.ShType.None;
                if (!SongShenCataDic.ContainsKey(item.Key))
                {
                    item.Value.RelationalCatalog = null;
                    item.Value.Type = Model.ShType.Add;
                    continue;
                }

                // The catalog link is always overwritten, unlike the item loops below that keep an
                // existing link, so a null SongShen value leaves the link null and the catalog
                // Add.
                item.Value.RelationalCatalog = SongShenCataDic[item.Key];
                if (SongShenCataDic[item.Key] == null)
                {
                    item.Value.Type = Model.ShType.Add;
                    // Skipping Remove keeps null-valued SongShen entries in their dictionary after
                    // the pass.
                    continue;
                }
                if (item.Value.ShDel)
                {
                    item.Value.Type = Model.ShType.Delete;
                }
                // Removing here is allowed because the loop enumerates the ShenDing dictionary,
                // not this one.
                SongShenCataDic.Remove(item.Key);
            }

            foreach (var item in ShenDingXmItemDic)
            {
                item.Value.Type = Model.ShType.None;
                if (!SongShenXmItemDic.ContainsKey(item.Key))
                {
                    item.Value.RelationalItem = null;
                    item.Value.Type = Model.ShType.Add;
                    continue;
                }

                // An existing RelationalItem is kept, so the amounts below compare against it
                // rather than against the dictionary value.
                if (item.Value.RelationalItem == null)
                    item.Value.RelationalItem = SongShenXmItemDic[item.Key];
                if (SongShenXmItemDic[item.Key] == null)
                {
                    item.Value.Type = Model.ShType.Add;
                    continue;
                }

                if (item.Value.ShDel)
                {
                    item.Value.Type = Model.ShType.Delete;
                }
                else
                {
                    // The ?? applies to the whole difference because it binds looser than the
                    // minus. Example: SL 5 against a related SL of 3 gives 2, so the item becomes
                    // Change. Equal SL and HJ leave it None.
                    var sl = item.Value.SL - item.Value.RelationalItem?.SL ?? 0;
                    var hj = item.Value.HJ - item.Value.RelationalItem?.HJ ?? 0;
                    if (sl.IsNotEqZero() || hj.IsNotEqZero())
                    {
                        //送审数量为0时视为新增
                        if ((item.Value.RelationalItem?.SL ?? 0).IsEqZero())
                            item.Value.Type = Model.ShType.Add;
                        else
                            item.Value.Type = Model.ShType.Change;
                    }
                }
                SongShenXmItemDic.Remove(item.Key);
            }

            foreach (var item in ShenDingHlDic)
            {
                item.Value.Type = Model.ShType.None;
                if (!SongShenHlDic.ContainsKey(item.Key))
                {
                    item.Value.RelationalHl = null;
                    item.Value.Type = Model.ShType.Add;
                    continue;
                }

                if (item.Value.RelationalHl == null)
                    item.Value.RelationalHl = SongShenHlDic[item.Key];
                if (SongShenHlDic[item.Key] == null)
                {
                    item.Value.Type = Model.ShType.Add;
                    continue;
                }

                if (item.Value.ShDel)
                {
                    item.Value.Type = Model.ShType.Delete;
                }
                else
                {
                    // HJ is checked only when SL matches, and either difference gives Change.
                    // Unlike the XmItem loop, a related SL of 0 does not turn the item into Add.
                    var sl = item.Value.SL - item.Value.RelationalHl?.SL ?? 0;
                    if (sl.IsNotEqZero())
                    {
                        item.Value.Type = Model.ShType.Change;
                    }
                    else
                    {
                        var hj = item.Value.HJ - item.Value.RelationalHl?.HJ ?? 0;
                        if (hj.IsNotEqZero())
                        {
                            item.Value.Type = Model.ShType.Change;
                        }
                    }
                }
                SongShenHlDic.Remove(item.Key);
            }

            // Fee items have no ShDel check, so they never become Delete in this pass.
            foreach (var item in ShenDingFyDic)
            {
                item.Value.Type = Model.ShType.None;
                if (!SongShenFyDic.ContainsKey(item.Key))
                {
                    item.Value.RelationalFyItem = null;
                    item.Value.Type = Model.ShType.Add;
                    continue;
                }

                if (item.Value.RelationalFyItem == null)
                    item.Value.RelationalFyItem = SongShenFyDic[item.Key];
                if (SongShenFyDic[item.Key] == null)
                {
                    item.Value.Type = Model.ShType.Add;
                    continue;
                }

                // Only an HJ difference changes the state: HJ 100 against 80 gives 20, so Change.
                var hj = item.Value.HJ - item.Value.RelationalFyItem?.HJ ?? 0;
                if (hj.IsNotEqZero())
                {
                    item.Value.Type = Model.ShType.Change;
                }
                SongShenFyDic.Remove(item.Key);
            }
        }
        #endregion

        #region 按ID关联费用项
        /// <summary>
        /// 按ID关联费用项
        /// </summary>
        /// <param name="xmIsDelete">项目是否删除</param> 
        public virtual void MakeZhdjRelationshipById(bool xmIsDelete)
        {
            // This uses the same ID matching for the Zhdj fee dictionaries and always overwrites
            // the link, as the catalog loop does.
            foreach (var item in ShenDingZhdjFyDic)
            {
                item.Value.Type = Model.ShType.None;
                if (!SongShenZhdjFyDic.ContainsKey(item.Key))
                {
                    item.Value.RelationalFyItem = null;
                    item.Value.Type = Model.ShType.Add;
                    continue;
                }

                item.Value.RelationalFyItem = SongShenZhdjFyDic[item.Key];
                if (SongShenZhdjFyDic[item.Key] == null)
                {
                    item.Value.Type = Model.ShType.Add;
                    continue;
                }

                var hj = item.Value.HJ - item.Value.RelationalFyItem?.HJ ?? 0;
                if (hj.IsNotEqZero())
                {
                    item.Value.Type = Model.ShType.Change;
                }
                // xmIsDelete overrides Change, but it is reached only for matched, non-null
                // entries, so unmatched fee items stay Add.
                if (xmIsDelete)
                {
                    item.Value.Type = Model.ShType.Delete;
                }
                // Removing the key means a second call without refilling SongShenZhdjFyDic marks
                // this item Add.
                SongShenZhdjFyDic.Remove(item.Key);
            }
        }
        #endregion
    }

}
