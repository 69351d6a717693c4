/*
 * Calculates cost totals for a tree of GcCatalog nodes. AttachDocument switches the root document,
 * loads its project configuration into Global and refreshes the precision settings through
 * ReloadConfig, then resets the CalcUtils cache. DoCalcGcCatalog works through the tree
 * depth-first on one shared CalcInfoStack, pushing a frame per node and popping it in a finally
 * block. Each node's results are stored as named calculated items that later steps and parent
 * nodes read back. A node that already has a stored result is reused unless ForceCalc is set.
 */
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Core.Parsers;
using RaldaZa.Framework.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RaldaZa.QD2013.PrjCalc
{
    public partial class ProjectCalctorOfDw : IProjectCalctor, IDisposable
    {
        /// <summary>
        /// Copies each integer precision setting from Global.Config into a field of gDFrBGLOWmF,
        /// one setting per field; it reads whatever project config Global currently holds, so it
        /// has to run after Global.LoadPrjConfig, which is the order AttachDocument uses.
        /// </summary>
        void ReloadConfig()
        {
            var config = gDFrBGLOWmF;
            config.GcJtfDis = Global.Config.ValueAs<int>("预算文件精度");
            config.GcRgfDis = Global.Config.ValueAs<int>("人工费精度");
            config.GcCljDis = Global.Config.ValueAs<int>("材料机精度");
            config.GcCsjDis = Global.Config.ValueAs<int>("措施费精度");
            config.GcGljDis = Global.Config.ValueAs<int>("管理费精度");
            config.GcQtfDis = Global.Config.ValueAs<int>("其它费用精度");
            config.GcGdjjfDis = Global.Config.ValueAs<int>("国定基金费精度");
            config.GcLrDis = Global.Config.ValueAs<int>("利润精度");
            config.GcSbjjfDis = Global.Config.ValueAs<int>("社保基金费精度");
            config.GcRgfSbjjfDis = Global.Config.ValueAs<int>("人工费社保基金费精度");
            config.GcGljSbjjfDis = Global.Config.ValueAs<int>("管理费社保基金费精度");
            config.GcGcoutDis = Global.Config.ValueAs<int>("预算文件输出精度");
            config.GcSbjjfCsfDis = Global.Config.ValueAs<int>("社保基金措施费精度");
            config.GcSbjjfQtfDis = Global.Config.ValueAs<int>("社保基金其它费精度");
            config.GcSbjjfGlfDis = Global.Config.ValueAs<int>("社保基金管理费精度");
            config.GcGdjjfTjjsDis = Global.Config.ValueAs<int>("国定基金费调减精度");
            config.GcSbjjfTjjsDis = Global.Config.ValueAs<int>("社保基金费调减精度");
        }

        /// <summary>
        /// A null document is ignored and leaves all earlier state in place. A document without
        /// PrjConfig keeps the project settings already loaded into Global, but the cache is still
        /// reset.
        /// </summary>
        void AttachDocument(RaldaZa.QD2013.Model.Document doc)
        {
            if (doc == null)
            {
                return;
            }
            // This is a reference comparison, so attaching the same document again does not
            // dispose gDFrBGLOWmF.
            if (_rootDoc != doc)
            {
                _rootDoc = doc;
                if (gDFrBGLOWmF != null) gDFrBGLOWmF.Dispose();
            }
            if (doc.PrjConfig != null)
            {
                Global.LoadPrjConfig(doc.PrjConfig.ConfigData);
                ReloadConfig();
            }
            // Resets the cache for Global.CurDocument rather than for doc, and does so on every
            // call, even when the document did not change.
            CalcUtils.ResetCache(Global.CurDocument);
        }

        /// <summary>
        /// Each top-level call starts from a new stack, so values calculated in earlier runs are
        /// not carried into this one.
        /// </summary>
        public void DoCalcGcCatalog(GcCatalog gcCatalog)
        {
            DoCalcGcCatalog(gcCatalog, NewCalcInfoStack());
        }
        /// <summary>
        /// Recursive worker: children are calculated on the same stack b as their parent, and the
        /// PushInfo/PopInfo pair keeps b balanced even when a calculation throws.
        /// </summary>
        void DoCalcGcCatalog(GcCatalog a, CalcInfoStack b)
        {
            b.PushInfo(1, false);
            try
            {
                // All three conditions are needed for reuse. CalcedInfo is only stored when
                // KeepInfo is set, so without KeepInfo a node is recalculated on every run even if
                // Calced is true.
                if (!ForceCalc && a.Calced && a.CalcedInfo != null)
                {
                    //如果已经计算过且计算结果不为空则复制
                    b.AssignInfo(a.CalcedInfo);
                    // Even when the stored result is reused, Document and Dxgc nodes with
                    // NeedCalcFyFee have their fee tables recalculated. The same sequence appears
                    // in the final else branch, so a change to one usually belongs in both.
                    if ((a is Document || a is Dxgc) && a.NeedCalcFyFee)
                    {
                        CalcFyFeeTable(a, FyTableType.FyZlj, true);//暂列金额  暂估价  总承包服务费  双跑线列  其它费用  其它   措施费  总价措施项目清单汇总表
                        CalcFyFeeTable(a, FyTableType.FyZyzgj, true);
                        CalcFyFeeTable(a, FyTableType.FyZcbfwf, true);
                        CalcFyFeeTable(a, FyTableType.FySpxcqz, true);
                        CalcFyFeeTable(a, FyTableType.FyQtFy, true);
                        CalcFyFeeTable(a, FyTableType.FyQt, true);
                        CalcFyFeeTable(a, FyTableType.FyCs, true);
                        CalcFyFeeTable(a, FyTableType.FyZjhz, true);
                        if (SysUtils.IsUseNewYsTemplate())
                        {
                            CalcFyFeeTable(a, FyTableType.FyDlqf, true);
                        }
                        // The order of these steps matters: this item's amount is read from the
                        // "措施费小计" value in a.FyCalcInfoStack, which holds whatever the fee-table
                        // calls above left there.
                        var fy = a.FyTables.FindElement<FyItem>(n => n.FyId == "4900101010002002", true);
                        if (fy != null)
                        {
                            // 预算2014模板 总价措施项目清单汇总表 对其进行单独计算
                            fy.UpJe = a.FyCalcInfoStack.GetCanMdVarValue("措施费小计");
                            fy.UpJeView = a.FyCalcInfoStack.GetCanMdVarValue("措施费小计");
                        }
                    }
                    // Returning early skips UpdateFeiItems and leaves Calced and CalcedInfo
                    // unchanged; the finally block still pops the frame.
                    return;
                }
                // Children are calculated first, so their results are already on b when this
                // node's lists and fee tables are calculated.
                foreach (GcCatalog child in a.Children)
                {
                    DoCalcGcCatalog(child, b);
                }
                this.CalcAllXmLists(a, b);
                this.CalcAllZcLists(a, b);
                // Fxgc nodes only get their item lists calculated, not their fee tables.
                if (a is Fxgc)
                {
                    //暂时无操作
                }
                else if (a is Dwgc)
                {
                    // cfs is a separate stack that gathers the 措施费 and 其它费 subtotals; table "1"
                    // reads it below without those values being mixed into b.
                    CalcInfoStack cfs = this.NewCalcInfoStack();
                    if (this.malrByt1e9f.GFYScale == "")
                    {
                        this.malrByt1e9f.GFYScale = "";
                    }
                    double num = 0.0;
                    double GCZJ;
                    double num5;
                    // For change-file projects, tables at a 14% rate or whose text mentions 社保基金费,
                    // 社保费 or 土地开发费 are calculated on b first. Each result is then added to cfs
                    // under the subtotal id that GetXiaoji gives for that table.
                    if (Global.CheckCurProject("变更文件"))
                    {
                        IEnumerable<FyTable> enumerable = from n in a.FyTables.ToArray<FyTable>()
                                                          where (n.UpSE == "14%") || (n.UpText.Contains("社保基金费") || (n.UpText.Contains("社保费") || n.UpText.Contains("土地开发费")))
                                                          select n;
                        if (enumerable.Any<FyTable>())
                        {
                            IEnumerator<FyTable> enumerator = enumerable.GetEnumerator();
                            try
                            {
                                while (enumerator.MoveNext())
                                {
                                    FyTable table2 = enumerator.Current;
                                    num = this.CalcFyFee(table2, b, true, InfoItemOriginType.无, null, null);
                                    if (cfs != null)
                                    {
                                        cfs.ResetCurrent();
                                    }
                                    cfs.AddCalcedItem(FyTableTypeUitls.GetXiaoji(table2.FyId).ToString(), table2.UpText, num, 0);
                                }
                            }
                            finally
                            {
                                if (enumerator != null)
                                {
                                    enumerator.Dispose();
                                }
                            }
                        }
                    }
                    // First pass over the measure-fee table, run against cfs. For example, if
                    // CalcFyFee returns 1200.5, cfs records 措施费小计 = 1200.5 under "4900301010001".
                    FyTable table = a.FyTables.FirstOrDefault<FyTable>(n => n.FyId == "1010001");
                    num5 = this.CalcFyFee(table, cfs, true, InfoItemOriginType.措施费, b, false);
                    cfs.AddCalcedItem("4900301010001", "措施费小计", num5, 0);
                    table = a.FyTables.FirstOrDefault<FyTable>(n => n.FyId == "1020001");
                    num5 = this.CalcFyFee(table, cfs, true, InfoItemOriginType.其它费, b, false);
                    cfs.AddCalcedItem("4900301010002", "其它费小计", num5, 0);
                    table = a.FyTables.FirstOrDefault<FyTable>(n => n.FyId == "1030001");
                    this.CalcFyFee(table, cfs, true, InfoItemOriginType.造价汇总, b, false);
                    // Table "1" is calculated on b with cfs passed in, so it can use the subtotals
                    // gathered above.
                    table = a.FyTables.FirstOrDefault<FyTable>(n => n.FyId == "1");
                    num5 = this.CalcFyFee(table, b, true, InfoItemOriginType.无, cfs, null);
                    // The measure-fee table is calculated a second time, now against b. When
                    // SupportNewSbjjf is set, CalcFyTotal is used instead of CalcFyFee.
                    table = a.FyTables.FirstOrDefault<FyTable>(n => n.FyId == "1010001");
                    if (PrjectRule.SupportNewSbjjf)
                    {
                        GCZJ = this.CalcFyTotal(table, b, true, InfoItemOriginType.无, null);
                    }
                    else
                    {
                        GCZJ = this.CalcFyFee(table, b, true, InfoItemOriginType.无, null, null);
                    }
                    num5 = GCZJ;
                    b.AddCalcedItem("4900301010001", "措施费小计", num5, 0);
                    // Adds the value of the variable named by lookup 251934 to GCZJ. For example,
                    // GCZJ 1000 plus 200 stores 1200 under the key from lookup 251950.
                    num5 = GCZJ + b.GetCanMdVarValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251934));
                    b.AddCalcedItem(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251950), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251966), num5, 0);
                    // Selects every table whose FyId equals the same lookup string used as the
                    // item name above, then calculates each one on b and records its GetXiaoji
                    // subtotal.
                    var ContractLists = a.FyTables.Where(n => n.FyId == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251966));
                    if (ContractLists.Any())
                    {
                        FyTable[] TableArray = ContractLists.ToArray<FyTable>();
                        int TableCount = ContractLists.Count();
                        for (int i = 0; i < TableCount; i++)
                        {
                            FyTable table4 = TableArray[i];

                            num5 = this.CalcFyFee(table4, b, true, InfoItemOriginType.无, null, null);
                            b.AddCalcedItem(FyTableTypeUitls.GetXiaoji(table4.FyId).ToString(), table4.UpText, num5, 0);
                        }
                    }
                    FyTable Item = a.FyTables.FirstOrDefault(n => n.FyId == "1020001");

                    // With SupportTS, each item of the other-fee table is first calculated one by
                    // one against b, and only then is the whole table totalled.
                    if (PrjectRule.SupportTS)
                    {
                        CalcFyFeeTable(a, Item, b);
                    }
                    num5 = CalcFyFee(Item, b, true, InfoItemOriginType.其它费, null, null);
                    b.AddCalcedItem("4900301010002", "其它费小计", num5, 0);
                    // The summary table "1030001" is calculated last, because the subtotals it
                    // uses are only on b at this point.
                    table = a.FyTables.FirstOrDefault(n => n.FyId == "1030001");
                    num5 = CalcFyFee(table, b, true, InfoItemOriginType.造价汇总, null, null);
                    b.AddCalcedItem(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(233126), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251986), num5, 0);
                }
                else
                {
                    // Other catalog types, neither Fxgc nor Dwgc, calculate their fee tables by
                    // type in a fixed order; FyDlqf is included only with the new template.
                    CalcFyFeeTable(a, FyTableType.FyZlj, true);//暂列金额  暂估价  总承包服务费  双跑线列  其它费用  其它   措施费  总价措施项目清单汇总表
                    CalcFyFeeTable(a, FyTableType.FyZyzgj, true);
                    CalcFyFeeTable(a, FyTableType.FyZcbfwf, true);
                    CalcFyFeeTable(a, FyTableType.FySpxcqz, true);
                    CalcFyFeeTable(a, FyTableType.FyQtFy, true);
                    CalcFyFeeTable(a, FyTableType.FyQt, true);
                    CalcFyFeeTable(a, FyTableType.FyCs, true);
                    CalcFyFeeTable(a, FyTableType.FyZjhz, true);
                    if (SysUtils.IsUseNewYsTemplate())
                    {
                        CalcFyFeeTable(a, FyTableType.FyDlqf, true);
                    }
                    var fy = a.FyTables.FindElement<FyItem>(n => n.FyId == "4900101010002002", true);
                    if (fy != null)
                    {
                        // 预算2014模板 总价措施项目清单汇总表 对其进行单独计算
                        fy.UpJe = a.FyCalcInfoStack.GetCanMdVarValue("措施费小计");
                        fy.UpJeView = a.FyCalcInfoStack.GetCanMdVarValue("措施费小计");
                    }
                }
                // Whichever branch ran, the node's fee summary is refreshed first and then filled
                // with three values read back from b.
                a.UpdateFeiItems();
                a.FeiItems.Gczj = b.GetCanMdVarValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251998));
                a.FeiItems.Csxmfhj = b.GetCanMdVarValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(251934));
                a.FeiItems.Qtxmfhj = b.GetCanMdVarValue(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(252014));
                // The ShCalcInfoHelper step runs only for the root Document, and only when
                // Global.SupportShsh is set.
                if ((a is Document) && Global.SupportShsh)
                {
                    new ShCalcInfoHelper().AddShInfo(a, b);
                }
                a.Calced = true;
                if (this.KeepInfo)
                {
                    // The snapshot is taken before PopInfo, so it includes this node's frame. It
                    // is what the reuse check at the top restores on the next run.
                    a.CalcedInfo = (CalcInfoVector)b.CloneInfo(true);
                }
            }
            finally
            {
                b.PopInfo(1.0, false);
            }
        }
        /// <summary>
        /// Calculates each item of one fee table through FyItemCalcContext, which carries the
        /// catalog and stack into CalcFyItem. A null table or a null stack does nothing.
        /// </summary>
        void CalcFyFeeTable(RaldaZa.QD2013.Model.GcCatalog A_0, RaldaZa.QD2013.Model.FyTable A_1, CalcInfoStack A_2)
        {
            ProjectCalctorOfDw.FyItemCalcContext context = new ProjectCalctorOfDw.FyItemCalcContext();
            context.gcCatalog = A_0;
            context.calcInfoStack = A_2;
            if (A_1 != null && context.calcInfoStack != null)
            {
                A_1.FyItems.ForEachFyItems(new Action<FyItem>(context.CalcFyItem), true);
            }
        }
        /// <summary>
        /// Only Fxgc nodes are handled. Each item of the Yzgj list is reset with UpdateYzj(0) and
        /// then passed to the Fbfx and Cs items through Update_Yzj. Afterwards the Yzgj list is
        /// recalculated on a new stack, so the caller's stack is not touched.
        /// </summary>
        void UpdateYzgj(GcCatalog A_0, CalcInfoStack A_1)
        {
            bool flag = A_0 is Fxgc;
            if (flag)
            {
                Fxgc fxgc = A_0 as Fxgc;
                XmList xmList = fxgc.GetXmList(XmListType.Yzgj);
                if (xmList != null)
                {
                    using (IEnumerator<XmItem> itemsE = xmList.GetEnumerator())
                    {
                        while (itemsE.MoveNext())
                        {
                            XmItem item = itemsE.Current;
                            item.UpdateYzj(0);
                            fxgc.ForEachXmItems(item.Update_Yzj, XmListType.Fbfx | XmListType.Cs, true, true);
                        }
                    }
                }
                this.CalcXmList(A_0, XmListType.Yzgj, this.NewCalcInfoStack());
            }
        }
    }
}
