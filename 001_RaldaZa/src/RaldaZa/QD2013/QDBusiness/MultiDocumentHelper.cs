/*
 * Two id-keyed lookups and a set of status rules, applied to two project trees.
 * ReGenerateImportInfos and ReGenerateInfos walk the main tree and the ShenDing tree and fill the
 * SongShen and ShenDing dictionaries: catalogs, xm items, hl items and fy items. The main tree is
 * keyed by Ident; the ShenDing tree is keyed by RelationalId, falling back to Ident.
 * ProcessMultiDocuments runs these fills before the inherited relationship steps. The static
 * Set*Type methods give single items a ShType (Add, Delete, Change or None) and cascade it to
 * their children. Each can record mementos in a caller's list or send them to
 * MementoMonitorVistor.
 */
using System;
using System.Collections.Generic;
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.审核相关;

namespace RaldaZa.QD2013.QDBusiness
{
    /// <summary>
    /// 与多文档相关的操作
    /// </summary>
    public class MultiDocumentHelper : MultiDocumentHelperBase
    {
        /// <summary>
        /// Only the constructor assigns the two catalogs. ReGenerateImportInfos skips the fill for
        /// whichever one is null, so the parameterless constructor leaves both of its dictionary
        /// fills empty.
        /// </summary>
        private readonly GcCatalog mainGcCatalog;
        private readonly GcCatalog shenDingGcCatalog;
        private readonly FyTable mainFyTable;
        private readonly FyTable shenDingFyTable;
        /// <summary>
        /// This field is static and shared by every instance. Each call to the three-argument
        /// constructor replaces the workspace for all helpers, not just the new one.
        /// </summary>
        private static IDocumentWorkspace documentWorkspace;

        public MultiDocumentHelper()
        {
        }

        /// <summary>
        /// Takes the main catalog and the ShenDing catalog that ProcessMultiDocuments will walk.
        /// Either may be null, and that side's dictionaries are then simply not filled.
        /// </summary>
        public MultiDocumentHelper(GcCatalog mainGcCatalog, GcCatalog shenDingGcCatalog, IDocumentWorkspace workspace)
        {
            this.mainGcCatalog = mainGcCatalog;
            this.shenDingGcCatalog = shenDingGcCatalog;
            documentWorkspace = workspace;
        }

        /// <summary>
        /// 按ID关联送审、审定文档并标记审核类型
        /// </summary>
        public void ProcessMultiDocuments()
        {
            // The order matters. Both fills must finish before the two relationship steps run,
            // because those steps work from the dictionaries filled here. The catalog fill also
            // writes RelationalId back onto unmatched ShenDing elements before any relation is
            // made.
            ReGenerateImportInfos();
            ReGenerateInfos();
            MakeRelationshipById();
            MakeZhdjRelationshipById(false);
        }

        /// <summary>
        /// 重建相关附属关系
        /// </summary>
        private void ReGenerateInfos()
        {
            // Collects the key of every duplicate element. Unlike ReGenerateImportInfos, keys are
            // added here without a separator, so duplicates 12 and 34 give "1234".
            var identStr = "";
            try
            {
                if (mainFyTable != null)
                {
                    // 记录fy的导入声明信息
                    mainFyTable.ForEachElements<FyItem>(p =>
                    {
                        // When two fee items share an Ident, the first one seen stays in the
                        // dictionary and the later one is only logged.
                        if (SongShenZhdjFyDic.ContainsKey(p.Ident))
                        {
                            identStr += p.Ident;
                            return;
                        }

                        SongShenZhdjFyDic.Add(p.Ident, p);
                    }, false, true, true);
                }

                if (shenDingFyTable != null)
                {
                    // 记录fy的导入声明信息
                    shenDingFyTable.ForEachElements<FyItem>(p =>
                    {
                        // Audited fee items are keyed by RelationalId, the identifier of the
                        // submitted item they were matched to, so the same key finds the pair in
                        // SongShenZhdjFyDic. An unmatched item has RelationalId 0 and is keyed by
                        // its own Ident. As in the other lookups, a duplicate key keeps the first
                        // item seen and is added to identStr.
                        var key = p.RelationalId == 0 ? p.Ident : p.RelationalId;
                        if (ShenDingZhdjFyDic.ContainsKey(key))
                        {
                            identStr += key;
                            return;
                        }

                        ShenDingZhdjFyDic.Add(key, p);
                        // Writes the fallback key back onto the item. Afterwards RelationalId is
                        // non-zero, so a later pass keys the item the same way without falling
                        // back again.
                        if (p.RelationalId == 0)
                        {
                            p.RelationalId = p.Ident;
                        }
                    }, false, true, true);
                }

                // The log entry is written only when at least one duplicate was found.
                if (identStr.IsNotNullOrEmpty())
                {
                    LogHelper.LogInfo(
                        "ReGenImportDeclareInfoToFyItemLayer_BySingleShenDingZhdjFyTable方法调用结束！identStr=" + identStr);
                }
            }
            catch (Exception ex)
            {
                // Any failure is printed and logged together with the duplicates gathered so far.
                // The exception is then rethrown with a bare throw, which keeps the original stack
                // trace for the caller.
                Console.WriteLine(ex);
                LogHelper.LogError(ex.Message);
                LogHelper.LogInfo(
                    "ReGenImportDeclareInfoToFyItemLayer_BySingleShenDingZhdjFyTable方法调用结束！identStr=" + identStr);
                throw;
            }
        }

        /// <summary>
        /// 重新从定额，费用加入文档相关导入声明信息
        /// </summary>
        private void ReGenerateImportInfos()
        {
            // Gathers the keys of duplicate elements from every pass in this method, each followed
            // by a dot. For example, two xm items with Ident 7 add "7.", and one hl duplicate with
            // Ident 9 makes it "7.9.".
            var identStr = "";
            try
            {
                if (mainGcCatalog != null)
                {
                    // 单位工程或是相应文档
                    mainGcCatalog.ForEachCatalogs<GcCatalog>(f =>
                    {
                        // The first catalog met for an Ident is kept; later ones with the same
                        // Ident are not stored.
                        if (SongShenCataDic.ContainsKey(f.Ident))
                        {
                            identStr += f.Ident + ".";
                            return;
                        }

                        SongShenCataDic.Add(f.Ident, f);
                    }, true, true);
                    
                    // 记录xm层的导入声明信息
                    mainGcCatalog.ForEachXmItems(x =>
                    {
                        if (SongShenXmItemDic.ContainsKey(x.Ident))
                        {
                            identStr += x.Ident + ".";
                            return;
                        }

                        SongShenXmItemDic.Add(x.Ident, x);
                    }, true, true);
                    
                    // 记录hl层的导入声明信息
                    mainGcCatalog.ForEachHlItems(h =>
                    {
                        if (SongShenHlDic.ContainsKey(h.Ident))
                        {
                            identStr += h.Ident + ".";
                            return;
                        }

                        SongShenHlDic.Add(h.Ident, h);
                    }, true, true);
                    
                    // 单项工程及文档以外的fy导入声明信息
                    mainGcCatalog.ForEachFyItems(fy =>
                    {
                        // This first fee pass keeps only items whose nearest GcCatalog ancestor is
                        // neither a Dxgc nor a Document. The next pass takes the complementary
                        // set, so each fee item is placed by exactly one of the two passes.
                        if (fy.ReversalParent<GcCatalog>() is Dxgc)
                        {
                            return;
                        }

                        if (fy.ReversalParent<GcCatalog>() is Document)
                        {
                            return;
                        }

                        if (SongShenFyDic.ContainsKey(fy.Ident))
                        {
                            identStr += fy.Ident + ".";
                            return;
                        }

                        SongShenFyDic.Add(fy.Ident, fy);
                    }, true, true);
                    
                    // 文档层中的fy导入声明信息
                    mainGcCatalog.ForEachFyItems(fy =>
                    {
                        // This second pass walks the FyZjhz fee tables and keeps only items under
                        // a Dxgc or a Document. It writes into the same SongShenFyDic, so an Ident
                        // already added by the first pass counts as a duplicate here.
                        if (!(fy.ReversalParent<GcCatalog>() is Dxgc) && !(fy.ReversalParent<GcCatalog>() is Document))
                        {
                            return;
                        }

                        if (SongShenFyDic.ContainsKey(fy.Ident))
                        {
                            identStr += fy.Ident + ".";
                            return;
                        }

                        SongShenFyDic.Add(fy.Ident, fy);
                    }, FyTableType.FyZjhz, true, true);
                }

                if (shenDingGcCatalog != null)
                {
                    // 单位工程或是相应文档
                    shenDingGcCatalog.ForEachCatalogs<GcCatalog>(p =>
                    {
                        // A ShenDing element with RelationalId 0 has no match, so it is keyed by
                        // its own Ident. For example, RelationalId 0 with Ident 42 gives key 42,
                        // while RelationalId 17 gives key 17. This lets a matched element be found
                        // under the same key as its counterpart in the SongShen dictionary.
                        var key = p.RelationalId == 0 ? p.Ident : p.RelationalId;
                        if (ShenDingCataDic.ContainsKey(key))
                        {
                            identStr += key + ".";
                            return;
                        }

                        ShenDingCataDic.Add(key, p);
                        // RelationalId is set to Ident only after the add succeeds. A duplicate
                        // that returned early keeps RelationalId 0.
                        if (p.RelationalId == 0)
                        {
                            p.RelationalId = p.Ident;
                        }
                    }, true, true);
                    
                    // 记录xm层的导入声明信息
                    shenDingGcCatalog.ForEachXmItems(x =>
                    {
                        var key = x.RelationalId == 0 ? x.Ident : x.RelationalId;
                        if (ShenDingXmItemDic.ContainsKey(key))
                        {
                            identStr += key + ".";
                            return;
                        }

                        ShenDingXmItemDic.Add(key, x);
                        if (x.RelationalId == 0)
                        {
                            x.RelationalId = x.Ident;
                        }
                    }, true, true);
                    
                    // 记录hl层的导入声明信息
                    shenDingGcCatalog.ForEachHlItems(h =>
                    {
                        var key = h.RelationalId == 0 ? h.Ident : h.RelationalId;
                        if (ShenDingHlDic.ContainsKey(key))
                        {
                            identStr += key + ".";
                            return;
                        }

                        ShenDingHlDic.Add(key, h);
                        if (h.RelationalId == 0)
                        {
                            h.RelationalId = h.Ident;
                        }
                    }, true, true);
                    
                    // 单项工程及文档以外的fy导入声明信息
                    shenDingGcCatalog.ForEachFyItems(fy =>
                    {
                        if (fy.ReversalParent<GcCatalog>() is Dxgc)
                        {
                            return;
                        }

                        if (fy.ReversalParent<GcCatalog>() is Document)
                        {
                            return;
                        }

                        var key = fy.RelationalId == 0 ? fy.Ident : fy.RelationalId;
                        if (ShenDingFyDic.ContainsKey(key))
                        {
                            // For fee items, the duplicate log records the item's own Ident rather
                            // than the key used in the dictionary.
                            identStr += fy.Ident + ".";
                            return;
                        }

                        ShenDingFyDic.Add(key, fy);
                        if (fy.RelationalId == 0)
                        {
                            fy.RelationalId = fy.Ident;
                        }
                    }, true, true);
                    
                    // 文档层中的fy导入声明信息
                    shenDingGcCatalog.ForEachFyItems(fy =>
                    {
                        // This is the same Dxgc/Document split as on the main side, applied to the
                        // FyZjhz tables of the ShenDing catalog.
                        if (!(fy.ReversalParent<GcCatalog>() is Dxgc) && !(fy.ReversalParent<GcCatalog>() is Document))
                        {
                            return;
                        }

                        var key = fy.RelationalId == 0 ? fy.Ident : fy.RelationalId;
                        if (ShenDingFyDic.ContainsKey(key))
                        {
                            identStr += fy.Ident + ".";
                            return;
                        }

                        ShenDingFyDic.Add(key, fy);
                        if (fy.RelationalId == 0)
                        {
                            fy.RelationalId = fy.Ident;
                        }
                    }, FyTableType.FyZjhz, true, true);
                }

                // Nothing is logged when no duplicate keys were met in any of the passes.
                if (identStr.IsNotNullOrEmpty())
                {
                    LogHelper.LogInfo(
                        "ReGenerateInfos方法调用结束！identStr=" + identStr);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                LogHelper.LogError(ex.Message);
                LogHelper.LogInfo(
                    "ReGenerateInfos方法调用结束！identStr=" + identStr);
                throw;
            }
        }

        /// <summary>
        /// 设置条目为新增，并处理子节点
        /// </summary>
        /// <param name="item"></param>
        /// <param name="mementoMonitor"></param>
        public static void SetItemAddType(XmItem item, List<IMemento> mementoMonitor = null)
        {
            // The memento is taken before any property changes, so it holds the values as they
            // were. Passing no list records nothing.
            mementoMonitor?.Add(item.GenerateMemento(MementoKind.ChangedPropValue));

            item.RelationalItem = null;
            // A Dex item has its hl children marked as additions directly. Any other xm item has
            // each child xm item and that child's hl items marked, one level down. Every relation
            // link cleared here is set to null.
            if (item.IsDex())
            {
                item.HLItems.ForEachElements(hl =>
                {
                    mementoMonitor?.Add(hl.GenerateMemento(MementoKind.ChangedPropValue));
                    hl.Type = ShType.Add;
                    hl.RelationalHl = null;
                }, true);
            }
            else
            {
                item.XmItems.ForEach(p =>
                {
                    mementoMonitor?.Add(p.GenerateMemento(MementoKind.ChangedPropValue));
                    p.Type = ShType.Add;
                    p.RelationalItem = null;
                    p.HLItems.ForEachElements(hl =>
                    {
                        mementoMonitor?.Add(hl.GenerateMemento(MementoKind.ChangedPropValue));
                        hl.Type = ShType.Add;
                        hl.RelationalHl = null;
                    }, true);
                });
            }
        }

        /// <summary>
        /// 设置条目为新增，并处理子节点
        /// </summary>
        /// <param name="item"></param>
        /// <param name="mementoMonitor"></param>
        public static void SetItemAddType(HLItem item, List<IMemento> mementoMonitor = null)
        {
            // Unlike the xm overload, this one leaves RelationalHl in place. It only sets Type on
            // the item and on its BcpItems.
            mementoMonitor?.Add(item.GenerateMemento(MementoKind.ChangedPropValue));
            item.Type = ShType.Add;

            item.BcpItems.ForEachElements(h =>
            {
                mementoMonitor?.Add(h.GenerateMemento(MementoKind.ChangedPropValue));
                h.Type = ShType.Add;
            }, true);
        }

        /// <summary>
        /// 设置条目为删除，并处理子节点
        /// </summary>
        /// <param name="item"></param>
        /// <param name="isDeleteSlDj"></param>
        /// <param name="mementoMonitor"></param>
        public static void SetItemDeleteType(HLItem item, bool isDeleteSlDj = true,
            List<IMemento> mementoMonitor = null)
        {
            // When a memento list is given, mementos go into it. Without one, a factory is handed
            // to MementoMonitorVistor.Notify instead, so the change is still recorded either way.
            mementoMonitor?.Add(item.GenerateMemento(MementoKind.ChangedPropValue));
            if (mementoMonitor == null)
            {
                MementoMonitorVistor.Notify(() => item.GenerateMemento(MementoKind.ChangedPropValue));
            }

            item.Type = ShType.Delete;

            // With the default true, the quantity expression and unit price are cleared on the
            // item and on each BcpItem. The xm overload passes false, so those values survive when
            // a whole xm item is deleted.
            if (isDeleteSlDj)
            {
                item.JcSlExp = "";
                item.DJ = 0;
            }

            item.ShDel = true;
            item.BcpItems.ForEachElements(hl =>
            {
                mementoMonitor?.Add(hl.GenerateMemento(MementoKind.ChangedPropValue));
                if (mementoMonitor == null)
                {
                    MementoMonitorVistor.Notify(() => hl.GenerateMemento(MementoKind.ChangedPropValue));
                }

                hl.Type = ShType.Delete;
                hl.ShDel = true;
                if (isDeleteSlDj)
                {
                    hl.JcSlExp = "";
                    hl.DJ = 0;
                }
            }, true);
        }

        /// <summary>
        /// 设置条目为删除，并处理子节点
        /// </summary>
        /// <param name="item"></param>
        /// <param name="mementoMonitor"></param>
        public static void SetItemDeleteType(XmItem item, List<IMemento> mementoMonitor = null)
        {
            mementoMonitor?.Add(item.GenerateMemento(MementoKind.ChangedPropValue));
            if (mementoMonitor == null)
            {
                MementoMonitorVistor.Notify(() => item.GenerateMemento(MementoKind.ChangedPropValue));
            }

            item.ShDel = true;
            item.SL = 0;
            item.SLBDS = "";
            if (item.IsQdx())
            {
                // For a Qdx item, each child xm item is marked as a deletion, and each of its hl
                // items is deleted through the hl overload with isDeleteSlDj false. The parent's
                // own SL and SLBDS are cleared above; the children keep their quantity expression
                // and unit price.
                item.XmItems.ForEach(de =>
                {
                    mementoMonitor?.Add(de.GenerateMemento(MementoKind.ChangedPropValue));
                    if (mementoMonitor == null)
                    {
                        MementoMonitorVistor.Notify(() => de.GenerateMemento(MementoKind.ChangedPropValue));
                    }

                    de.Type = ShType.Delete;
                    de.ShDel = true;
                    foreach (var hl in de.HLItems)
                    {
                        SetItemDeleteType(hl, false, mementoMonitor);
                    }
                });
            }
            else
            {
                // A non-Qdx item deletes its own hl items directly, again keeping their quantity
                // expression and unit price.
                foreach (var clItem in item.HLItems)
                {
                    SetItemDeleteType(clItem, false, mementoMonitor);
                }
            }
        }

        /// <summary>
        /// 设置条目变更状态(hl)
        /// </summary>
        /// <param name="item"></param>
        /// <param name="mementoMonitor"></param>
        public static void SetItemChangeType(HLItem item, List<IMemento> mementoMonitor = null)
        {
            // The two SetItemChangeType overloads only forward to the private rules in the region
            // below.
            SetHlItemChangeTemplate(item, mementoMonitor);
        }

        /// <summary>
        /// 设置条目变更状态(xm)
        /// </summary>
        /// <param name="item"></param>
        /// <param name="mementoMonitor"></param>
        public static void SetItemChangeType(XmItem item, List<IMemento> mementoMonitor = null)
        {
            SetXmItemChangeTemplate(item, mementoMonitor);
        }

        #region 变更状态

        /// <summary>
        /// 设置xm条目的变更状态
        /// </summary>
        /// <param name="a"></param>
        /// <param name="mementoMonitor"></param>
        private static void SetXmItemChangeTemplate(XmItem a, List<IMemento> mementoMonitor = null)
        {
            // The type from before the call is kept so that ShTypeMonitor can tell whether this
            // call changes it.
            var originalType = a.Type;
            var type = a.Type;
            if (a.RelationalItem != null)
            {
                mementoMonitor?.Add(a.GenerateMemento(MementoKind.ChangedPropValue));
                // A linked item that is an audit item or already flagged as deleted becomes a
                // deletion, regardless of its amount. ShDel is then forced to true.
                if (a.IsShItem || a.ShDel)
                {
                    // 审核或者sh只要有关联项就认为删除了
                    type = ShType.Delete;
                    ShTypeMonitor(originalType, type, a);
                    a.Type = type;
                    if (!a.ShDel)
                    {
                        a.ShDel = true;
                    }
                }
                // 现在的合价为0
                else if (DoubleExtensions.IsEqZero(a.HJ) && DoubleExtensions.IsNotEqZero(a.RelationalItem.HJ))
                {
                    // Example: HJ 0 against a linked HJ 120 gives Delete and sets ShDel.
                    type = ShType.Delete;
                    ShTypeMonitor(originalType, type, a);
                    a.Type = type;
                    if (!a.ShDel)
                    {
                        a.ShDel = true;
                    }
                }
                else if (DoubleExtensions.IsNotEqZero(a.HJ - a.RelationalItem.HJ))
                {
                    // Once the amounts differ, a linked HJ of 0 with a current HJ of 80 counts as
                    // an addition. Any other difference, such as 150 against 120, is a change.
                    if (DoubleExtensions.IsEqZero(a.RelationalItem.HJ) && DoubleExtensions.IsNotEqZero(a.HJ))
                    {
                        type = ShType.Add;
                        ShTypeMonitor(originalType, type, a);
                        a.Type = type;
                        return;
                    }

                    type = ShType.Change;
                    ShTypeMonitor(originalType, type, a);
                    a.Type = type;
                }
                else
                {
                    // Equal amounts (within the IsEqZero tolerance) mean no change.
                    type = ShType.None;

                    ShTypeMonitor(originalType, type, a);
                    a.Type = type;
                }
            }
            else
            {
                // Without a linked item no memento is recorded. A zero amount gives None.
                if (DoubleExtensions.IsEqZero(a.HJ))
                {
                    type = ShType.None;
                    ShTypeMonitor(originalType, type, a);
                    a.Type = type;
                }
                else if (!a.IsQdx() && DoubleExtensions.IsNotEqZero(a.HJ))
                {
                    // This is the one branch that sets a type without calling ShTypeMonitor, so
                    // IsCanCancelQdRelation is not reset to true here.
                    type = ShType.Add;
                    a.Type = type;
                }
                else if (a.IsQdx())
                {
                    // A Qdx item with no link is an addition whatever its amount, because the zero
                    // case was already handled above.
                    type = ShType.Add;
                    ShTypeMonitor(originalType, type, a);
                    a.Type = type;
                }
            }
        }

        /// <summary>
        /// 设置hl条目的变更状态
        /// </summary>
        /// <param name="a"></param>
        /// <param name="mementoMonitor"></param>
        private static void SetHlItemChangeTemplate(HLItem a, List<IMemento> mementoMonitor = null)
        {
            // Only a linked hl item records a memento. The checks run in order, and the first
            // match decides the type.
            if (a.RelationalHl != null)
            {
                mementoMonitor?.Add(a.GenerateMemento(MementoKind.ChangedPropValue));
                // Audit items and items flagged ShDel become deletions before any amounts are
                // compared.
                if (a.IsShItem || a.ShDel)
                {
                    a.Type = ShType.Delete;
                }
                else if (DoubleExtensions.IsEqZero(a.HJ) && DoubleExtensions.IsNotEqZero(a.RelationalHl.HJ))
                {
                    a.Type = ShType.Delete;
                    if (!a.ShDel)
                    {
                        a.ShDel = true;
                    }
                }
                else if (DoubleExtensions.IsNotEqZero(a.SL - a.RelationalHl.SL))
                {
                    // Quantity, then unit price, then total are compared with the linked item. Any
                    // single difference beyond the IsEqZero tolerance gives Change. For example,
                    // SL 2 against 3 with equal prices is still a change.
                    a.Type = ShType.Change;
                }
                else if (DoubleExtensions.IsNotEqZero(a.DJ - a.RelationalHl.DJ))
                {
                    a.Type = ShType.Change;
                }
                else if (DoubleExtensions.IsNotEqZero(a.HJ - a.RelationalHl.HJ))
                {
                    a.Type = ShType.Change;
                }
                else
                {
                    a.Type = ShType.None;
                }
            }
            else
            {
                // An unlinked hl item needs both a quantity and a unit price to count as an
                // addition. SL 2 and DJ 50 give Add, while SL 0 gives None.
                if (DoubleExtensions.IsEqZero(a.SL) || DoubleExtensions.IsEqZero(a.DJ))
                {
                    a.Type = ShType.None;
                    return;
                }

                a.Type = ShType.Add;
            }
        }

        /// <summary>
        /// 状态发生变化时取消清单关联
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        private static void ShTypeMonitor(ShType a, ShType b, XmItem c)
        {
            // The qd relation is cancelled only when the type really changes, the item allows it
            // and a relation exists.
            if (a != b && c.IsCanCancelQdRelation && c.QdRelation.IsNotNullOrEmpty())
            {
                new QdrelationHelper().CancelQdrelation(c);
            }

            // The flag is reset to true after every check. Setting it to false beforehand
            // therefore suppresses only one cancellation.
            c.IsCanCancelQdRelation = true;
        }

        #endregion

        #region 设置巧定额删除、新增

        /// <summary>
        /// 设置巧定额删除
        /// </summary>
        /// <param name="item"></param>
        public static void SetFyItemDeleteType(FyItem item)
        {
            // The Dwgc ancestor is looked up once. It is the catalog whose fee tables
            // DeleteRelatedFyItems clears for every element visited.
            var dwgc = item.ReversalParent<Dwgc>();
            // Each visited fee item is marked deleted and has its expression, rate and amount
            // zeroed.
            item.ForEachElements<FyItem>(p =>
            {
                p.Type = ShType.Delete;
                p.ShDel = true;
                p.JSS = "";
                p.FL = 0;
                p.HJ = 0;
                DeleteRelatedFyItems(dwgc, p);
            }, true, true, true);
        }

        private static void DeleteRelatedFyItems(GcCatalog a, FyItem b)
        {
            // A fee item with no Dwgc ancestor has nothing related to clear.
            if (a == null)
            {
                return;
            }

            // For each fee item in a related table, mementos are sent for it and its elements
            // before it is marked deleted and has its expression, rate and amount zeroed.
            Action<FyItem> action = fy =>
            {
                fy.ForEachElements<FyItem>(
                    p => MementoMonitorVistor.Notify(() => p.GenerateMemento(MementoKind.ChangedPropValue)),
                    true, true, true);
                fy.Type = ShType.Delete;
                fy.ShDel = true;
                fy.JSS = "";
                fy.FL = 0;
                fy.HJ = 0;
            };

            // BL is uppercased before comparison, so a lowercase code matches too. Each listed
            // code clears one fee table of the catalog, while FJ instead marks the catalog's
            // LxItems xm items as deleted. Any other code does nothing.
            string text = b.BL.ToUpper();
            if (text == "RGF")
            {
                a.FyTables.Zlj().FyItems.ForEachFyItems(action, true);
                return;
            }

            if (text == "CLF")
            {
                a.FyTables.Zygczgj().FyItems.ForEachFyItems(action, true);
                return;
            }

            if (text == "JXF")
            {
                a.FyTables.Zcbfwf().FyItems.ForEachFyItems(action, true);
                return;
            }

            if (text == "QTF")
            {
                a.FyTables.Spxcqz().FyItems.ForEachFyItems(action, true);
                return;
            }

            if (text == "FJ")
            {
                a.LxItems.ForEachElements<XmItem>(p =>
                {
                    MementoMonitorVistor.Notify(() => p.GenerateMemento(MementoKind.ChangedPropValue));
                    p.Type = ShType.Delete;
                    p.ShDel = true;
                }, true);
            }
        }

        /// <summary>
        /// 设置巧定额新增
        /// </summary>
        /// <param name="item"></param>
        public static void SetFyItemAddType(FyItem item)
        {
            // Only the item itself is marked as an addition and unlinked; child elements are not
            // visited.
            item.Type = ShType.Add;
            item.RelationalFyItem = null;
        }

        /// <summary>
        /// 设置巧定额变更
        /// </summary>
        /// <param name="item"></param>
        public static void SetFyItemChangeType(FyItem item)
        {
            // An item still flagged ShDel but carrying a non-zero amount is unflagged first.
            // Otherwise the ShDel check in CorrectNotChangedFy would mark it as a deletion without
            // comparing its values.
            if (item.ShDel && DoubleExtensions.IsNotEqZero(item.HJ))
            {
                item.ShDel = false;
            }

            CorrectNotChangedFy(item);
        }

        private static void CorrectNotChangedFy(FyItem a)
        {
            // Unlinked items are additions when they carry an amount and None otherwise. For
            // example, HJ 300 gives Add and HJ 0 gives None.
            var relational = a.RelationalFyItem;
            if (relational == null)
            {
                a.Type = DoubleExtensions.IsEqZero(a.HJ) ? ShType.None : ShType.Add;
                return;
            }

            // Moving from a zero amount to a non-zero one is an addition. Moving from non-zero to
            // zero is a deletion and also sets ShDel.
            if (DoubleExtensions.IsEqZero(relational.HJ) && DoubleExtensions.IsNotEqZero(a.HJ))
            {
                a.Type = ShType.Add;
                return;
            }

            if (DoubleExtensions.IsNotEqZero(relational.HJ) && DoubleExtensions.IsEqZero(a.HJ))
            {
                a.ShDel = true;
                a.Type = ShType.Delete;
                return;
            }

            // This check comes after the amount checks, so a linked item going from 0 to 300 stays
            // an addition even if it is flagged.
            if (a.IsShItem || a.ShDel)
            {
                a.Type = ShType.Delete;
                return;
            }

            // Expressions are compared with null treated as empty, and only when the current
            // amount is non-zero.
            if (DoubleExtensions.IsNotEqZero(a.HJ) && (a.JSS ?? "") != (relational.JSS ?? ""))
            {
                a.Type = ShType.Change;
                return;
            }

            // The rate is compared only when the current rate is non-zero. For example, 0.05
            // against 0.03 is a change, while a current rate of 0 falls through to the amount
            // check.
            if (DoubleExtensions.IsNotEqZero(a.FL) && DoubleExtensions.IsNotEqZero(a.FL - relational.FL))
            {
                a.Type = ShType.Change;
                return;
            }

            // Reaching None means the amounts, the expression and, where set, the rate all match
            // the linked item.
            if (DoubleExtensions.IsNotEqZero(a.HJ) && DoubleExtensions.IsNotEqZero(a.HJ - relational.HJ))
            {
                a.Type = ShType.Change;
                return;
            }

            a.Type = ShType.None;
        }

        #endregion

        #region ReplaceModel

        /// <summary>
        /// 添加/设置替换说明
        /// </summary>
        /// <param name="xmItem"></param>
        /// <param name="mt"></param>
        public static void SetReplaceItemType(XmItem xmItem, List<IMemento> mt = null)
        {
            // 添加/设置替换说明
            xmItem.HLItems.ForEachElements(h => { h.Type = ShType.Add; }, true);

            // The copies are appended after the existing hl items have been marked as additions.
            // Reversing the two steps would turn the new copies into additions as well. Nothing is
            // copied when there is no linked item or it has no hl items.
            xmItem.RelationalItem?.HLItems?.ForEachElements(h =>
            {
                // The Add memento is recorded as soon as the new hl item exists, before its fields
                // are filled from the linked item's hl item.
                var newHl = xmItem.HLItems.Add();
                mt?.Add(newHl.GenerateMemento(MementoKind.Add));
                newHl.BH = h.BH;
                newHl.LB = h.LB;
                newHl.MC = h.MC;
                newHl.GG = h.GG;
                newHl.DW = h.DW;
                newHl.IsJj = h.IsJj;
                newHl.IsZg = h.IsZg;
                newHl.Gyfs = h.Gyfs;
                newHl.YSSL = h.YSSL;
                newHl.SHL = h.SHL;
                // Each copy points back at the hl item it came from and is marked as deleted.
                newHl.RelationalHl = h;
                newHl.ShDel = true;
                newHl.Type = ShType.Delete;
            }, true);
        }

        #endregion
    }
}
