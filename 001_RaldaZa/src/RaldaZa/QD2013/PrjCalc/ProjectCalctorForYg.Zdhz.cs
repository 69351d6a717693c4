/*
 * Computes the fee totals of a main-material or equipment list and builds the per-key "Zdhz"
 * totals that catalog elements keep in ZdhzTotalInfo. CalcZcFee totals the list through SumZcList,
 * which also rewrites each item's Hj and DeHj. It then splits that total into derived amounts and
 * registers them as local variables in a frame pushed onto the info stack. CalcFbfxZdhz and
 * CalcGlobalZdhz choose a path by element type (Fxgc or Dwgc) and by IsGlobalZdhz. The global path
 * merges the children's stored totals through SumChildZdhzTotalInfo, while the non-global path
 * scans the Fbfx and then the Cs list. Each entry point catches its exceptions, warns and logs
 * them, and does not rethrow.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.目录;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorForYg: IProjectCalctor, IDisposable
    {
        #region 计算
        /// <summary>
        /// 计算主材设备列表的费用。
        /// </summary>
        /// <param name="rootElement">根元素。</param>
        /// <param name="rootListType">根元素对应的列表类型。</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double CalcZcFee(GcCatalog rootElement, ZcListType rootListType, CalcInfoStack infoStack)
        {
            // direct is the return value: it stays 0 when the list is missing or empty, and keeps
            // whatever was assigned before any exception caught below.
            double direct = 0, mid = 0, remain = 0, sys = 0, wmzj = 0, tot = 0, zjfl = 0, zc = 0, tzsb = 0;
            try
            {
                // If GetCL returns another list type, the cast throws InvalidCastException, which
                // the outer catch turns into a warning and a log entry.
                ZpsClList clList = (ZpsClList)GetCL(rootElement, rootListType);
                if (clList != null && clList.Any())
                {
                    // A caller may pass null, so a fresh stack is created to give the push and pop
                    // below a target.
                    if (infoStack == null)
                    {
                        infoStack = NewCalcInfoStack();
                    }

                    // Paired with PopInfo in the finally, so the frame pushed here is removed even
                    // when a fee step throws.
                    Push_i(infoStack);
                    try
                    {
                        // SumZcList also recomputes and stores every item's Hj and DeHj as a side
                        // effect, besides returning the list total.
                        direct = SumZcList(clList);
                        mid = GetMidFee(clList);
                        // Example: direct 1000 and mid 300 give remain 700.
                        remain = direct - mid;
                        sys = GetSysFee(clList);
                        wmzj = GetWmzjFee(clList);
                        // Example: direct 1000, sys 600 and wmzj 100 give tot 300.
                        tot = direct - sys - wmzj;
                        zjfl = GetZjflFee(clList);
                        tzsb = GetTzsbFee(clList);
                        // Example: sys 600, zjfl 150 and tzsb 200 give zc 250.
                        zc = sys - zjfl - tzsb;

                        // A Zc list registers eleven variables, including the two differences mid
                        // - zjfl and remain - zc that are computed inline. An Sb list registers
                        // five, and any other list type registers none.
                        if (rootListType == ZcListType.Zc)
                        {
                            AddLocalVar(infoStack, StringTable.Get(252206), StringTable.Get(252226), direct, 0);
                            AddLocalVar(infoStack, StringTable.Get(252246), StringTable.Get(252270), sys, 0);
                            AddLocalVar(infoStack, StringTable.Get(252294), StringTable.Get(252318), wmzj, 0);
                            AddLocalVar(infoStack, StringTable.Get(252342), StringTable.Get(252366), tot, 0);
                            AddLocalVar(infoStack, StringTable.Get(252390), StringTable.Get(252414), mid, 0);
                            AddLocalVar(infoStack, StringTable.Get(252438), StringTable.Get(252462), remain, 0);
                            AddLocalVar(infoStack, StringTable.Get(252486), StringTable.Get(252512), mid - zjfl, 0);
                            AddLocalVar(infoStack, StringTable.Get(252536), StringTable.Get(252562), zjfl, 0);
                            AddLocalVar(infoStack, StringTable.Get(252586), StringTable.Get(252612), remain - zc, 0);
                            AddLocalVar(infoStack, StringTable.Get(252636), StringTable.Get(252662), zc, 0);
                            AddLocalVar(infoStack, StringTable.Get(252686), StringTable.Get(252712), tzsb, 0);
                        }
                        else if (rootListType == ZcListType.Sb)
                        {
                            // Uses the same name pairs as the Zc branch for the five values both
                            // branches share.
                            AddLocalVar(infoStack, StringTable.Get(252206), StringTable.Get(252226), direct, 0);
                            AddLocalVar(infoStack, StringTable.Get(252246), StringTable.Get(252270), sys, 0);
                            AddLocalVar(infoStack, StringTable.Get(252536), StringTable.Get(252562), zjfl, 0);
                            AddLocalVar(infoStack, StringTable.Get(252636), StringTable.Get(252662), zc, 0);
                            AddLocalVar(infoStack, StringTable.Get(252686), StringTable.Get(252712), tzsb, 0);
                        }

                        // The clone is taken while this call's frame is still on the stack, before
                        // the finally pops it, so the cached info includes the variables added
                        // above.
                        if (KeepInfo)
                        {
                            clList.Calced = true;
                            clList.CalcedInfo = infoStack.CloneInfo(true);
                        }
                    }
                    finally
                    {
                        // Runs on success or failure. Because the outer catch sees the exception
                        // only after the pop, the stack is never left with this frame.
                        infoStack.PopInfo(1, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is reported but swallowed, so the caller receives direct as far as
                // it was computed.
                WarnException(GetExceptionMessage(ex));
                LogException(GetExceptionMessage(ex));
            }

            return direct;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double SumZcList(ZpsClList clList)
        {
            // A null or empty list yields 0 without touching any item.
            if (clList == null)
                return 0;
            if (CountOf(clList) == 0)
                return 0;
            double total = 0;
            foreach (ZpsClItem item in clList)
            {
                // Sub-lists are recomputed first so their items get fresh Hj and DeHj. The
                // returned sub-total is discarded and is not added to this list's total.
                SumZcList((ZpsClList)GetSubList(item));
                // Hj = price × (1 + loss%/100) × quantity × (1 + adjust%/100). Example: price 10,
                // loss 2, quantity 100, adjust 5 give 10 × 1.02 × 100 × 1.05 = 1071.
                SetHj(item, GetPrice(item) * (1 + GetLossRate(item) / 100) * GetQuantity(item) * (1 + GetAdjustRate(item) / 100));
                // DeHj applies the loss rate but not the adjust rate. Example: De price 8, loss 2,
                // quantity 100 give 816.
                SetDeHj(item, GetDePrice(item) * (1 + GetLossRate(item) / 100) * GetQuantity(item));
                // The total reads back the Hj just stored, so it is the sum of the top-level items
                // only.
                total += GetHj(item);
            }
            return total;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalcFbfxZdhz(GcCatalog rootElement)
        {
            Dictionary<string, XmItemQdTypeInfo> totalInfo = default;
            try
            {
                if (rootElement == null)
                {
                    // A null root throws here, and the catch below turns it into a warning and a
                    // log entry rather than an exception for the caller.
                    throw new ArgumentNullException(StringTable.Get(252736));
                }

                // Only Fxgc elements are handled; any other element type leaves the method with no
                // effect.
                if (rootElement is Fxgc)
                {
                    // The global mode collects over a fresh dictionary. Otherwise the built-in
                    // expressions of the Fbfx list are cleared instead.
                    if (IsGlobalZdhz(rootElement))
                    {
                        totalInfo = new Dictionary<string, XmItemQdTypeInfo>();
                        CollectFbfxZdhz(rootElement, totalInfo);
                    }
                    else
                    {
                        ClearBuildinExpr((XmList)rootElement.GetList(XmListType.Fbfx), rootElement);
                    }
                }
            }
            catch (Exception ex)
            {
                WarnException(GetExceptionMessage(ex));
                LogException(GetExceptionMessage(ex));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalcGlobalZdhz(GcCatalog rootElement)
        {
            try
            {
                if (rootElement == null)
                {
                    throw new ArgumentNullException(StringTable.Get(252736));
                }

                if (rootElement is Fxgc)
                {
                    // In global mode an Fxgc's totals are rebuilt only from the ZdhzTotalInfo
                    // already stored on its child catalogs.
                    if (IsGlobalZdhz(rootElement))
                    {
                        Dictionary<string, XmItemQdTypeInfo> totalInfo = new Dictionary<string, XmItemQdTypeInfo>();
                        SumChildZdhzTotalInfo(rootElement, totalInfo);
                    }
                    else
                    {
                        // fbfxCsitemList and totalInfo are shared by the Fbfx and Cs passes, so
                        // they accumulate across both lists, while byRegion belongs to one list at
                        // a time.
                        List<XmItem> fbfxCsitemList = new List<XmItem>();
                        Dictionary<string, XmItemQdTypeInfo> totalInfo = new Dictionary<string, XmItemQdTypeInfo>();
                        Dictionary<string, XmItemQdTypeInfo> byRegion = new Dictionary<string, XmItemQdTypeInfo>();
                        CalcGlobalZdhzCsitem((XmList)rootElement.GetList(XmListType.Fbfx), fbfxCsitemList, totalInfo, byRegion, 1);
                        CalcZdhzByRegion((XmList)rootElement.GetList(XmListType.Fbfx), byRegion);
                        // A new dictionary keeps the Cs list's regional figures from including
                        // those gathered for the Fbfx list.
                        byRegion = new Dictionary<string, XmItemQdTypeInfo>();
                        CalcGlobalZdhzCsitem((XmList)rootElement.GetList(XmListType.Cs), fbfxCsitemList, totalInfo, byRegion, 1);
                        CalcZdhzByRegion((XmList)rootElement.GetList(XmListType.Cs), byRegion);
                        // Only after both passes are the collected items merged into totalInfo and
                        // written onto the element, replacing its earlier totals.
                        CollectZdhzTotalInfo(fbfxCsitemList, totalInfo);
                        SetZdhzTotalInfo(rootElement, totalInfo);
                    }
                }
                else if (rootElement is Dwgc)
                {
                    // A Dwgc scans only its Cs list before merging its children.
                    List<XmItem> csitemList = new List<XmItem>();
                    Dictionary<string, XmItemQdTypeInfo> totalInfo = new Dictionary<string, XmItemQdTypeInfo>();
                    Dictionary<string, XmItemQdTypeInfo> byRegion = new Dictionary<string, XmItemQdTypeInfo>();
                    CalcGlobalZdhzCsitem((XmList)rootElement.GetList(XmListType.Cs), csitemList, totalInfo, byRegion, 1);
                    // SumChildZdhzTotalInfo sets the element's own ZdhzTotalInfo from its
                    // children. It also clears and refills totalInfo, discarding what the Cs scan
                    // put there, before CollectZdhzTotalInfo adds the Cs items.
                    SumChildZdhzTotalInfo(rootElement, totalInfo);
                    CollectZdhzTotalInfo(csitemList, totalInfo);
                }
            }
            catch (Exception ex)
            {
                WarnException(GetExceptionMessage(ex));
                LogException(GetExceptionMessage(ex));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SumChildZdhzTotalInfo(GcCatalog child, Dictionary<string, XmItemQdTypeInfo> totalInfo)
        {
            if (child == null)
                return;
            if (totalInfo == null)
                return;
            // Clearing first means repeated calls rebuild the totals instead of adding to earlier
            // sums.
            child.ZdhzTotalInfo.Clear();
            foreach (GcCatalog xmElement in child.GetCatalogs())
            {
                foreach (var info in xmElement.ZdhzTotalInfo)
                {
                    // A key seen in several children has all ten fields summed. Example: RgHj 100
                    // and 250 under the same key give 350.
                    if (child.ZdhzTotalInfo.ContainsKey(info.Key))
                    {
                        var zdhzTotalInfo = child.ZdhzTotalInfo[info.Key];
                        zdhzTotalInfo.RgSl = zdhzTotalInfo.RgSl + info.Value.RgSl;
                        zdhzTotalInfo.ZhRgSl = zdhzTotalInfo.ZhRgSl + info.Value.ZhRgSl;
                        zdhzTotalInfo.JxSl = zdhzTotalInfo.JxSl + info.Value.JxSl;
                        zdhzTotalInfo.JxslCgChecked = zdhzTotalInfo.JxslCgChecked + info.Value.JxslCgChecked;
                        zdhzTotalInfo.JxhjCgChecked = zdhzTotalInfo.JxhjCgChecked + info.Value.JxhjCgChecked;
                        zdhzTotalInfo.RgHj = zdhzTotalInfo.RgHj + info.Value.RgHj;
                        zdhzTotalInfo.ClHj = zdhzTotalInfo.ClHj + info.Value.ClHj;
                        zdhzTotalInfo.JxHj = zdhzTotalInfo.JxHj + info.Value.JxHj;
                        zdhzTotalInfo.DeRgHj = zdhzTotalInfo.DeRgHj + info.Value.DeRgHj;
                        zdhzTotalInfo.DeJxHj = zdhzTotalInfo.DeJxHj + info.Value.DeJxHj;
                    }
                    else
                    {
                        // A key's first occurrence is copied into a new object, so later sums
                        // never change the child's own entry.
                        ZdhzTotalInfo zdhzTotalInfo = new ZdhzTotalInfo();
                        zdhzTotalInfo.RgSl = info.Value.RgSl;
                        zdhzTotalInfo.ZhRgSl = info.Value.ZhRgSl;
                        zdhzTotalInfo.JxSl = info.Value.JxSl;
                        zdhzTotalInfo.JxslCgChecked = info.Value.JxslCgChecked;
                        zdhzTotalInfo.JxhjCgChecked = info.Value.JxhjCgChecked;
                        zdhzTotalInfo.RgHj = info.Value.RgHj;
                        zdhzTotalInfo.ClHj = info.Value.ClHj;
                        zdhzTotalInfo.JxHj = info.Value.JxHj;
                        zdhzTotalInfo.DeRgHj = info.Value.DeRgHj;
                        zdhzTotalInfo.DeJxHj = info.Value.DeJxHj;
                        child.ZdhzTotalInfo.Add(info.Key, zdhzTotalInfo);
                    }
                }
            }
            // totalInfo is emptied and refilled with XmItemQdTypeInfo copies of the merged
            // entries. Since the source keys are unique, every entry is copied.
            totalInfo.Clear();
            foreach (var info in child.ZdhzTotalInfo)
            {
                if (!totalInfo.ContainsKey(info.Key))
                {
                    XmItemQdTypeInfo qdTypeInfo = new XmItemQdTypeInfo();
                    qdTypeInfo.RgSl = info.Value.RgSl;
                    qdTypeInfo.ZhRgSl = info.Value.ZhRgSl;
                    qdTypeInfo.JxSl = info.Value.JxSl;
                    qdTypeInfo.JxslCgChecked = info.Value.JxslCgChecked;
                    qdTypeInfo.JxhjCgChecked = info.Value.JxhjCgChecked;
                    qdTypeInfo.RgHj = info.Value.RgHj;
                    qdTypeInfo.ClHj = info.Value.ClHj;
                    qdTypeInfo.JxHj = info.Value.JxHj;
                    qdTypeInfo.DeRgHj = info.Value.DeRgHj;
                    qdTypeInfo.DeJxHj = info.Value.DeJxHj;
                    totalInfo.Add(info.Key, qdTypeInfo);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetZdhzTotalInfo(GcCatalog child, Dictionary<string, XmItemQdTypeInfo> totalInfo)
        {
            if (child == null)
                return;
            if (totalInfo == null)
                return;
            // The element's totals are replaced outright by copies of totalInfo. An empty
            // totalInfo leaves them empty.
            child.ZdhzTotalInfo.Clear();
            foreach (var info in totalInfo)
            {
                ZdhzTotalInfo zdhzTotalInfo = new ZdhzTotalInfo();
                zdhzTotalInfo.RgSl = info.Value.RgSl;
                zdhzTotalInfo.ZhRgSl = info.Value.ZhRgSl;
                zdhzTotalInfo.JxSl = info.Value.JxSl;
                zdhzTotalInfo.JxslCgChecked = info.Value.JxslCgChecked;
                zdhzTotalInfo.JxhjCgChecked = info.Value.JxhjCgChecked;
                zdhzTotalInfo.RgHj = info.Value.RgHj;
                zdhzTotalInfo.ClHj = info.Value.ClHj;
                zdhzTotalInfo.JxHj = info.Value.JxHj;
                zdhzTotalInfo.DeRgHj = info.Value.DeRgHj;
                zdhzTotalInfo.DeJxHj = info.Value.DeJxHj;
                child.ZdhzTotalInfo.Add(info.Key, zdhzTotalInfo);
            }
        }
        #endregion
    }
}
