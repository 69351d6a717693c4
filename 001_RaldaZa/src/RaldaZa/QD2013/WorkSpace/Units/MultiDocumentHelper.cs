/*
 * Pairs the entries of a submitted document and an audited document by their Ident and marks each
 * audited entry as added, deleted or changed. The constructor fills six Ident-keyed dictionaries,
 * one per kind (catalogs, list items, conversion items) for each side, then compares the kinds one
 * after another. Each audited entry is linked to its submitted counterpart through its Relational
 * property. Matched ids are removed from the submitted dictionaries, so after construction those
 * hold only submitted entries that have no audited partner.
 */
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using System.Collections.Generic;
namespace RaldaZa.QD2013.WorkSpace.Units
{
    /// <summary>
    /// 多文件比较助手类
    /// </summary>
    public class MultiDocumentHelper
    {
        /// <summary>
        /// Either document may be null; its dictionaries then stay empty and every audited entry,
        /// if any, is marked Add.
        /// </summary>
        private readonly Document m_songShenDoc;    //送审文件
        private readonly Document m_shenDingDoc;    //审定文件

        /// <summary>
        /// Keyed by each entry's Ident; the submitted-side dictionaries are changed by the
        /// comparison, not just read.
        /// </summary>
        public Dictionary<long, GcCatalog> SongShenCataDic;
        public Dictionary<long, GcCatalog> ShenDingCataDic;

        public Dictionary<long, XmItem> SongShenXmItemDic;
        public Dictionary<long, XmItem> ShenDingXmItemDic;

        public Dictionary<long, HLItem> SongShenHlDic;
        public Dictionary<long, HLItem> ShenDingHlDic;

        public MultiDocumentHelper(Document songShenDoc, Document shenDingDoc)
        {
            m_songShenDoc = songShenDoc;
            m_shenDingDoc = shenDingDoc;
            SongShenCataDic = new Dictionary<long, GcCatalog>();
            ShenDingCataDic = new Dictionary<long, GcCatalog>();
            SongShenXmItemDic = new Dictionary<long, XmItem>();
            ShenDingXmItemDic = new Dictionary<long, XmItem>();
            SongShenHlDic = new Dictionary<long, HLItem>();
            ShenDingHlDic = new Dictionary<long, HLItem>();
            // Init must run first, because CompareDifference only reads what Init put in the
            // dictionaries.
            Init();
            CompareDifference();
        }

        /// <summary>
        /// 初始化字典
        /// </summary>
        private void Init()
        {
            if (m_songShenDoc != null)
            {
                // Dictionary.Add throws on a repeated Ident, so every id within one document must
                // be unique.
                m_songShenDoc.ForEachCatalogs<GcCatalog>((catelog) => SongShenCataDic.Add(catelog.Ident, catelog), true, true);
                m_songShenDoc.ForEachXmItems((xmItem) => SongShenXmItemDic.Add(xmItem.Ident, xmItem), true, true);
                m_songShenDoc.ForEachHlItems((hlItem) => SongShenHlDic.Add(hlItem.Ident, hlItem), true, true);
            }
            if (m_shenDingDoc != null)
            {
                m_shenDingDoc.ForEachCatalogs<GcCatalog>((catelog) => ShenDingCataDic.Add(catelog.Ident, catelog), true, true);
                m_shenDingDoc.ForEachXmItems((xmItem) => ShenDingXmItemDic.Add(xmItem.Ident, xmItem), true, true);
                m_shenDingDoc.ForEachHlItems((hlItem) => ShenDingHlDic.Add(hlItem.Ident, hlItem), true, true);
            }
        }

        /// <summary>
        /// 比较
        /// </summary>
        private void CompareDifference()
        {
            //目录
            foreach (var catalog in ShenDingCataDic)
            {
                // Audited entries whose id is missing on the submitted side get no related entry.
                GcCatalog songShenCata;
                // TryGetValue leaves songShenCata null when the id is missing, which the following
                // check relies on.
                SongShenCataDic.TryGetValue(catalog.Key, out songShenCata);
                //关联
                catalog.Value.RelationalCatalog = songShenCata;
                // Add is marked when the id is absent on the submitted side or holds a null.
                if (songShenCata == null)
                {
                    //新增
                    catalog.Value.Type = ShType.Add;
                    continue;
                }
                // Catalogs get no quantity or total check; a matched, unflagged catalog keeps
                // whatever Type it already had.
                if (catalog.Value.ShDel) catalog.Value.Type = ShType.Delete;
                // Removing the matched id here, and not for Add entries, is what leaves only
                // unmatched submitted catalogs behind.
                SongShenCataDic.Remove(catalog.Key);
            }

            //清单
            foreach (var xmItem in ShenDingXmItemDic)
            {
                XmItem songShenXmItem;
                SongShenXmItemDic.TryGetValue(xmItem.Key, out songShenXmItem);
                //关联
                xmItem.Value.RelationalItem = songShenXmItem;
                if (songShenXmItem == null)
                {
                    //新增
                    xmItem.Value.Type = ShType.Add;
                    continue;
                }
                if (xmItem.Value.ShDel)
                {
                    //送审删除
                    xmItem.Value.Type = ShType.Delete;
                }
                else
                {
                    // SL looks nullable: if either side is null the difference is null and factor
                    // becomes 0. Example: audited 10, submitted 8 gives factor 2, so Change.
                    double
                        factor = (xmItem.Value.SL - xmItem.Value.RelationalItem?.SL) ?? 0;            //总变化量
                    if (factor.IsNotEqZero())
                    {
                        xmItem.Value.Type = ShType.Change;
                    }
                    else
                    {
                        // The total HJ is compared only when quantities are equal, e.g. both SL 5
                        // but HJ 120 against 100 still gives Change.
                        double hjChangeValue = (xmItem.Value.HJ - xmItem.Value.RelationalItem?.HJ) ?? 0;
                        if (hjChangeValue.IsNotEqZero()) xmItem.Value.Type = ShType.Change;
                    }
                }
                // Deleted and changed items are removed too; only ids with no audited match stay
                // in the submitted dictionary.
                SongShenXmItemDic.Remove(xmItem.Key);
            }

            //换算
            foreach (var hlItem in ShenDingHlDic)
            {
                HLItem songShenHl;
                SongShenHlDic.TryGetValue(hlItem.Key, out songShenHl);
                //关联
                hlItem.Value.RelationalHl = songShenHl;
                if (songShenHl == null)
                {
                    //新增
                    hlItem.Value.Type = ShType.Add;
                    continue;
                }
                if (hlItem.Value.ShDel)
                {
                    //送审删除
                    hlItem.Value.Type = ShType.Delete;
                }
                else
                {
                    // Same rule as for list items: a null SL on either side yields a null
                    // difference, which counts as 0.
                    double factor = (hlItem.Value.SL -
                                     (hlItem.Value.RelationalHl?.SL ?? default(double?))) ?? 0;
                    if (factor.IsNotEqZero())
                    {
                        hlItem.Value.Type = ShType.Change;
                    }
                    else
                    {
                        double hlChangeValue = (hlItem.Value.HJ -
                                                (hlItem.Value.RelationalHl?.HJ ?? default(double?))) ?? 0;
                        // With no quantity or total difference the item's Type is left unchanged.
                        if (hlChangeValue.IsNotEqZero()) hlItem.Value.Type = ShType.Change;
                    }
                }
                // Unmatched submitted conversion items remain in SongShenHlDic for callers to
                // inspect.
                SongShenHlDic.Remove(hlItem.Key);
            }
        }
    }
}
