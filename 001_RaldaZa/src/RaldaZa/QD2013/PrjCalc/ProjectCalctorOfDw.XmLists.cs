/*
 * Calculates a catalog's item lists and records their totals as labelled items on a CalcInfoStack.
 * CalcAllXmLists prepares the catalog and runs CalcXmList on the Fbfx, Cs and Lx lists in that
 * order. CalcXmList either reuses a cached result or sums and rounds the list. It then writes
 * subtotals onto the stack, using SumSelectedJe and SumByKind for Lx and FillCsInfo for Cs. Every
 * stack level CalcXmList pushes is popped in a finally block, so the stack depth is restored after
 * an early return or a failure.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorOfDw : IProjectCalctor, IDisposable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double CalcXmList(GcCatalog a, XmListType b, CalcInfoStack c)
        {
            double result = 0.0D;
            try
            {
                XmList x = a.GetXmList(b);
                if (x != null )
                    {
                    // A null stack is replaced only for this call, so a caller passing null never
                    // sees the items written here.
                    if (c == null)
                        c = CalcInfoStack.NewCalcInfoStack();
                    if (!(a is Fxgc) && !(a is Dwgc))
                        return 0;
                    c.PushInfo();
                    try
                        {
                            // The cached path restores the saved stack snapshot and returns SumJe
                            // instead of the freshly rounded sum. The finally block still pops the
                            // level pushed above.
                            if (!this.ForceCalc && x.Calced && x.CalcedInfo != null)
                            {
                                c.RestoreInfo(x.CalcedInfo);
                                result = x.SumJe();
                                return result;
                            }
                            result = CalcXmItems(x, b, c, 1D);
                            // The number of digits comes from the Dwgc/Je rule when the rule mode
                            // is on, otherwise from gDFrBGLOWmF.WS_GCZJ.
                            if (!ProjectPublic.IsNoRound())
                                result = Math.Round(result, ProjectPublic.UseWsRule() ? ProjectPublic.GetWs("Dwgc", "Je", "", ProjectPublic.GetWsRule().WsGczj) : gDFrBGLOWmF.WS_GCZJ);
                            FinishXmList(x, b);

                            string lb = null;
                            InfosGroupType dwlb = InfosGroupType.All;
                            string key = "";
                            string name = "";
                            // These three stay 0 for Cs and Lx, because only the Fbfx case fills
                            // them. They are still added as items below for every list that gets a
                            // label.
                            double ljsj = 0;
                            double sj = 0;
                            double jj = 0;
                            switch (b)
                            {
                                case XmListType.Fbfx:
                                    lb = "清单小计";
                                    dwlb = InfosGroupType.Fbfxxm;
                                    key = "单位统计";
                                    name = "清单小计";
                                    ProjectPublic.UpdateFbfx(a.Guid, x.Guid);
                                    ljsj = x.Sum(d => d.Ljsj);
                                    sj = x.Sum(d => d.Sjsa);
                                    jj = x.SumJj();
                                    break;
                                case XmListType.Cs:
                                    lb = "措施小计";
                                    dwlb = InfosGroupType.Jscsxm;
                                    key = "单位统计";
                                    name = "措施小计";
                                    ProjectPublic.UpdateCs(a.Guid, x.Guid);
                                    break;
                                case XmListType.Lx:
                                    lb = "零星小计";
                                    dwlb = InfosGroupType.Qtxm;
                                    key = "单位统计";
                                    name = "零星小计";
                                    double fx = SumSelectedJe(x);
                                    // The Lx items here are added before PushCurIDentInfo is
                                    // called for the Lx label further down.
                                    AddCalcedItem(c, "所有分析项目", "所有分析项目", fx, 0);
                                    double zlje = SumByKind(x, "zljeJe");
                                    double dsqyjg = SumByKind(x, "dsqyjgJe");
                                    double fwf = SumByKind(x, "fwfJe");
                                    AddCalcedItem(c, "zljeJe", "zljeJe", zlje, 0);
                                    AddCalcedItem(c, "dsqyjgJe", "dsqyjgJe", dsqyjg, 0);
                                    AddCalcedItem(c, "fwfJe", "fwfJe", fwf, 0);
                                    break;
                                default:
                                    break;
                            }
                            // The default case leaves lb null, so other list types add no subtotal
                            // items.
                            if (!string.IsNullOrEmpty(lb))
                            {
                                c.PushCurIDentInfo(lb, dwlb, false);
                                AddCalcedItem(c, key, name, result, 0);
                                AddCalcedItem(c, "累计上价", "累计上价", ljsj, 0);
                                AddCalcedItem(c, "实际售价", "实际售价", sj, 0);
                                AddCalcedItem(c, "烟酒价格", "烟酒价格", jj, 0);
                            }
                            FillCsInfo(a, x, b, c);
                            // The snapshot is taken after all items are written, so a later cached
                            // call can restore everything at once.
                            if (this.KeepInfo)
                            {
                                x.Calced = true;
                                x.CalcedInfo = c.CloneInfo(true);
                            }
                        }
                    finally
                        {
                            c.PopInfo(1, false);
                        }
                }
            }

            catch (Exception e)
            {
                LogError(e.ToString());
                TraceError(e.ToString());
            }
            return result;
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillCsInfo(GcCatalog a, XmList xm, XmListType type, CalcInfoStack stack)
        {
            // Items are added only in CsGs mode and only for Cs lists, from leaf items whose code
            // has an entry in CsGsDic. The CSGS value is the item name, the code is the key, and
            // Je is the amount.
            if (a == null || xm == null || stack == null)
                return;
            if (!ProjectPublic.IsCsGsMode())
                return;
            if (type != XmListType.Cs)
                return;
            foreach (XmItem item in xm)
            {
                if (!item.IsLeaf)
                    continue;
                string code = item.Xmbm;
                if (string.IsNullOrEmpty(code))
                    continue;
                if (!CsGsHelper.CsGsDic.ContainsKey(code))
                    continue;
                string name = CsGsHelper.CsGsDic[code].CSGS;
                AddCalcedItem(stack, name, code, item.Je, 0);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private double SumSelectedJe(XmList a)
        {
            double result = 0.0;
            if (a != null)
                a.ForEachElements(each =>
                {
                    if (each.IsSelected() == true)
                    {
                        result += each.Sjsa + each.Ljsj;
                    }
                }, true);
            return result;
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        private double SumByKind(XmList a, string b)
        {
            double result = 0.0;
            string lb = b;
            if (a != null)
                a.ForEachElements(each =>
                {
                    if (each.IsSelected() == true)
                    {
                        switch (lb)
                        {
                            case "dsqyjgJe":
                                result += each.Zcfytj;
                                break;
                            case "csqyjgj_Je":
                                result += each.Ycjsx;
                                break;
                            case "nzJe":
                                result += each.Nzbg;
                                break;
                            case "fwfJe":
                                result += each.Fwfsz;
                                break;
                            case "zljeJe":
                                result += each.Zljesz;
                                break;
                        }
                    }
                }, true);
            return result;
        }




        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CalcAllXmLists(GcCatalog a, CalcInfoStack b)
        {
            InitGc(a);
            PrepareGc(a);
            CalcXmList(a, XmListType.Fbfx, b);
            CalcXmList(a, XmListType.Cs, b);
            CalcXmList(a, XmListType.Lx, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PutFbfxSum(GcCatalog a, CalcInfoStack b)
        {
            // Nothing is added when the area code is "DW". Otherwise the Ljsj values of the Fbfx
            // list are summed, so 4 and 6 give 10.
            if (ProjectPublic.GetAreaCode() == "DW")
                return;
            double djsj = a.GetXmList(XmListType.Fbfx).Sum(d => d.Ljsj);
            AddCalcedItem(b, "累计上价", "累计上价", djsj, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CalcAllZcLists(GcCatalog a, CalcInfoStack b)
        {
            ProcessOfZcList(a, ZcListType.Zc, b);
            ProcessOfZcList(a, ZcListType.Sb, b);
        }

    }
}
