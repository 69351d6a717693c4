/*
 * Runs the calculation for a unit project. The object-typed Calc hands off to an XmList overload,
 * which recalculates fees for the whole list, or to an Element overload, which recalculates one
 * catalog tree, project item or fee table. Every path shares one parent info stack and two lists
 * of per-period leaf stacks, and each path rebuilds the parent info from the root document first.
 * Each overload saves ForceCalc and restores it afterwards, and clears m_doc when it finishes.
 * Exceptions are logged rather than rethrown. ReverseCalcCoeff works back from an item's total
 * price to the coefficient behind one key.
 */
using RaldaZa.Framework.Core;
using RaldaZa.Framework.Core.Parsers;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness.计算.扩展.计算;
using System;
using System.Collections.Generic;
using System.Linq;
using RaldaZa.QD2013.QDCommon;

namespace RaldaZa.QD2013.PrjCalc
{
    /// <summary>
    /// 完整单位工程计算
    /// </summary>
    public partial class ProjectCalctorForYg : IProjectCalctor, IDisposable
    {
        #region 变量和属性

        /// <summary>
        /// The Calc overloads set this for the length of one call and restore the earlier value in
        /// their finally blocks.
        /// </summary>
        public bool ForceCalc { get; set; }
        public bool KeepInfo { get; set; }
        /// <summary>
        /// CalcXmItem turns this on only while UpdateXmItemFyInfo runs, then puts back the earlier
        /// value.
        /// </summary>
        public bool KeepConstInfo { get; set; }

        private CalctorHelperForYg Calctor { get; set; }

        private PrjectRule m_prjRule;
        /// <summary>
        /// Built as a CeCalctor in the constructor and set to null in Dispose.
        /// </summary>
        private ICalctor tEdrJYN85Ps;

        private HlTotalRuleTable m_hlTotalRule;

        private Document m_curDoc;
        private Document m_doc;

        private CalcInfoStack m_parentInfo;
        /// <summary>
        /// Built from the project rule in the constructor.
        /// </summary>
        private FyCxCalctorForYg haWrJUvaU4g;

        private List<CalcInfoStack> m_LeafStackGc;  //工程量项
        private List<CalcInfoStack> m_LeafStackFy;  //费用项

        private Dictionary<string, List<TcClTz>> IoLrKTKFdPk;
        private Dictionary<string, List<TcClTz>> i0ErKZ9PJGf;
        private Dictionary<string, List<TcClTz>> nb6rKLw2IGl;

        #endregion

        #region 构造函数

        /// <summary>
        /// m_hlTotalRule is assigned before any stack is built, because every CalcInfoStack is
        /// created from it. KeepInfo starts out true.
        /// </summary>
        public ProjectCalctorForYg(PrjectRule prjectRule, HlTotalRuleTable hlTotalRule)
        {
            m_prjRule = prjectRule;
            tEdrJYN85Ps = new CeCalctor();
            m_hlTotalRule = hlTotalRule;

            Calctor = new CalctorHelperForYg();

            haWrJUvaU4g = new FyCxCalctorForYg(prjectRule);

            // This must stay below the assignment of m_hlTotalRule, or the parent stack would be
            // built with a null rule table.
            m_parentInfo = NewCalcInfoStack();

            m_LeafStackFy = NewCalcInfoStack(AppSetting.CurPeriodCount);
            m_LeafStackGc = NewCalcInfoStack(AppSetting.CurPeriodCount);

            KeepInfo = true;
        }

        public CalcInfoStack NewCalcInfoStack()
        {
            return new CalcInfoStack(m_hlTotalRule);
        }
        /// <summary>
        /// Returns an empty list when count is zero or negative. A count of 3 gives three separate
        /// stacks that share the same rule table.
        /// </summary>
        public List<CalcInfoStack> NewCalcInfoStack(int count)
        {
            List<CalcInfoStack> rs = new List<CalcInfoStack>();
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    rs.Add(new CalcInfoStack(m_hlTotalRule));
                }
            }
            return rs;
        }

        /// <summary>
        /// Only drops references, so the instance should not be used for calculation after this
        /// call.
        /// </summary>
        public void Dispose()
        {
            m_prjRule = null;
            m_hlTotalRule = null;

            haWrJUvaU4g = null;

            m_parentInfo = null;
            tEdrJYN85Ps = null;
            m_curDoc = null;
            m_doc = null;

            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// 计算某个对象  每个分类和项目都是一个对象
        /// </summary>
        /// <param name="obj">参加计算的对象 分类或项目项</param>
        /// <param name="forceCalc">强制重新计算项目属性的标识</param>
        public void Calc(object obj, bool forceCalc)
        {
            // XmList is tested before Element. Null input, and any other type, returns without
            // doing anything.
            object item = obj;
            if (item == null)
            {
                return;
            }
            XmList className = item as XmList;
            if (className != null)
            {
                Calc(className, forceCalc);
                return;
            }
            Element element = item as Element;
            if (element != null)
            {
                Calc(element, forceCalc);
            }
        }

        /// <summary>
        /// 计算表达式数值
        /// </summary>
        /// <param name="exp">表达式文本</param>
        /// <returns>计算结果双精度值</returns>
        public double CalcExp(string exp)
        {
            // Evaluates the text alone, without using any of this instance's calculation stacks.
            return CalcUtils.Calculate(exp, null, false);
        }

        /// <summary>
        /// Empties each per-period stack but keeps the list lengths, so period indexes stay the
        /// same. A null list is skipped.
        /// </summary>
        private void clearLeafStackForCalc()
        {
            if (m_LeafStackGc != null)
            {
                foreach (CalcInfoStack item in m_LeafStackGc)
                {
                    item.Clear(false);
                }
            }

            if (m_LeafStackFy != null)
            {
                foreach (CalcInfoStack item in m_LeafStackFy)
                {
                    item.Clear(false);
                }
            }
        }
        private void clearProjectCalcInfo()
        {
            // One stack per period is kept. The lists are rebuilt whenever the period count no
            // longer matches, so indexes by period stay valid.
            if (m_LeafStackGc == null || m_LeafStackGc.Count != AppSetting.CurPeriodCount)
                m_LeafStackGc = NewCalcInfoStack(AppSetting.CurPeriodCount);
            if (m_LeafStackFy == null || m_LeafStackFy.Count != AppSetting.CurPeriodCount)
                m_LeafStackFy = NewCalcInfoStack(AppSetting.CurPeriodCount);
        }

        /// <summary>
        /// 主计算函数
        /// </summary>
        /// <param name="xmList"></param>
        public void Calc(XmList xmList, bool forceCalc)
        {
            // Returns before ForceCalc is touched, so a null list leaves the flag unchanged.
            if (xmList == null)
                return;
            // The old value is put back in the outer finally, even when the calculation throws.
            bool oldForceCalc = ForceCalc;
            SetReverseCalc(false);
            try
            {
                ForceCalc = forceCalc;

                // If the root is not a Document, the cast throws, and the outer catch handles it.
                m_doc = (Document)xmList.GetRootNode();

                if (m_doc != null)
                {
                    try
                    {
                        // Returning here still runs both finally blocks, so m_doc is cleared and
                        // ForceCalc restored while the document is loading.
                        if (m_doc.IsLoading)
                            return;

                        // Order matters here. The leaf stacks are first resized to AppSetting.CurPeriodCount,
                        // then the parent and leaf stacks are emptied, and only then is the parent
                        // info rebuilt from the document before the fees are updated.
                        clearProjectCalcInfo();
                        m_parentInfo.Clear(false);
                        clearLeafStackForCalc();
                        SetupParentInfo(m_doc);

                        {//计算费用
                            // The fee update is given the rule name looked up for this list, the
                            // parent info, a factor of 1.0 and both leaf stack lists.
                            UpdateFyFeeInfo(xmList, FyCxCalctorForYg.GetFyTableRuleName(xmList), m_parentInfo, 1.0, m_LeafStackGc, m_LeafStackFy);
                        }
                    }
                    finally
                    {
                        // Clears the document reference so no stale document carries over into the
                        // next call.
                        m_doc = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only written to debug and trace output, so the caller gets no
                // sign that the calculation failed.
                System.Diagnostics.Debug.WriteLine(ex.Message);
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            finally
            {
                ForceCalc = oldForceCalc;
            }
        }

        /// <summary>
        /// 指定工程下的元素节点计算
        /// </summary>
        /// <param name="element"></param>
        public void Calc(Element element, bool forceCalc)
        {
            // Unlike the XmList overload, this path neither checks IsLoading nor tests m_doc for
            // null. It also does not empty the leaf stacks, because the catalog and item branches
            // call their helpers with clear set to false.
            if (element == null)
                return;
            bool oldForceCalc = ForceCalc;
            SetReverseCalc(false);
            try
            {
                ForceCalc = forceCalc;

                m_doc = (Document)element.GetRootNode();

                try
                {
                    {
                        m_parentInfo.Clear(false);
                        SetupParentInfo(m_doc);
                    }

                    // Only GcCatalog, XmItem and FyTable trigger a calculation. For any other
                    // element, only the parent info is rebuilt.
                    if (element is GcCatalog)
                    {
                        GcCatalog catalog = (GcCatalog)element;
                        CalcYeYojingForCatalogTree(catalog, false);
                    }
                    else if (element is XmItem)
                    {
                        XmItem item = (XmItem)element;
                        CalcXmItem(item, false);
                    }
                    else if (element is FyTable)
                    {
                        FyTable table = (FyTable)element;
                        CalcYgFyTable(table, m_parentInfo, true, InfoItemOriginType.无, null, -1, "SOURCE", null);
                    }
                }
                catch (Exception e)
                {
                    // Failures in setup or calculation are logged here. The outer catch mostly
                    // sees a failed root cast.
                    LogHelper.LogError(e.Message);
                }
                finally
                {
                    m_doc = null;
                }
            }
            catch (Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.Message);
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
            finally
            {
                ForceCalc = oldForceCalc;
            }
        }

        /// <summary>
        /// 反算指定项的系数
        /// </summary>
        /// <param name="item">项目项</param>
        /// <param name="key">参与反算的数据项</param>
        /// <returns>反算结果</returns>
        private double ReverseCalcCoeff(XmItem item, string key)
        {
            double result = 0.0;
            double baseA = 0.0;
            double baseB = 0.0;
            double baseC = 0.0;
            double rate = item.GetRate(key);
            // Reverse mode stays on for both evaluations, and the finally turns it off even when
            // evaluation throws.
            SetReverseCalc(true);
            try
            {
                double zeroValue;
                double unitValue;
                double target;
                CalcInfoStack stack = NewCalcInfoStack();
                stack.PushInfo();
                try
                {
                    // The base is read after the item's outer info has been loaded into the stack,
                    // and before the key is overwritten.
                    FUpdateOuterInfoForStack(item.HLItems, stack, true);
                    if (key == "KEY_A")
                        baseA = stack.GetValue("BASE_A");
                    else if (key == "KEY_B")
                        baseB = stack.GetValue("BASE_B");
                    else if (key == "KEY_C")
                        baseC = stack.GetValue("BASE_C");
                    stack.SetValue(key, 0.0);
                    // Fee table value with the key's contribution set to zero.
                    zeroValue = CalcFyTableValue((FyTable)item.GetFyTableSet(false), stack, false);
                }
                finally
                {
                    stack.PopInfo(1.0, false);
                }

                // The stack is fully cleared so nothing from the first evaluation affects the
                // second.
                stack.Clear(true);
                stack.PushInfo();
                try
                {
                    FUpdateOuterInfoForStack(item.HLItems, stack, true);
                    stack.SetValue(key, 1.0);
                    // Evaluating with the key at 1 and subtracting zeroValue gives how much one
                    // unit of the key adds.
                    unitValue = CalcFyTableValue((FyTable)item.GetFyTableSet(false), stack, false) - zeroValue;
                }
                finally
                {
                    stack.PopInfo(1.0, false);
                }

                target = item.Zhdj - zeroValue;
                // When unitValue is effectively zero, the key has no effect, and target stays as
                // Zhdj − zeroValue without being divided.
                if (Math.Abs(unitValue) > double.Epsilon)
                    target /= unitValue;

                if (key == "KEY_A")
                {
                    // A zero rate is handled on its own, but it gives the same result as the
                    // general formula with rate 0.
                    if (Math.Abs(rate) < double.Epsilon)
                        result = target - baseA;
                    else
                        result = (target - baseA) / (1.0 + rate / 100.0);
                }
                else if (key == "KEY_B")
                {
                    if (Math.Abs(rate) < double.Epsilon)
                        result = target - baseB;
                    else
                        result = (target - baseB) / (1.0 + rate / 100.0);
                }
                else if (key == "KEY_C")
                {
                    if (Math.Abs(rate) < double.Epsilon)
                        result = target - baseC;
                    else
                        result = (target - baseC) / (1.0 + rate / 100.0);
                }
            }
            finally
            {
                SetReverseCalc(false);
            }
            return result;
        }

        /// <summary>
        /// 计算分类树
        /// </summary>
        private void CalcYeYojingForCatalogTree(GcCatalog catalog, bool clear = false)
        {
            // The leaf stacks are always resized to the current period count. They are emptied
            // only when clear is true, so parent info built by the caller is kept.
            clearProjectCalcInfo();
            if (clear)
            {
                m_parentInfo.Clear(false);
                clearLeafStackForCalc();
            }
            CalcCatalogTree(catalog, m_parentInfo, m_LeafStackGc, m_LeafStackFy);
        }

        #region UpdateFyInfo

        /// <summary>
        /// 刷新费用信息
        /// </summary>
        private void CalcXmItem(XmItem item, bool clear = false)
        {
            clearProjectCalcInfo();
            if (clear)
            {
                m_parentInfo.Clear(false);
                clearLeafStackForCalc();
            }
            // The flag is restored in finally, so an exception in the update does not leave
            // KeepConstInfo on.
            bool oldKeepConstInfo = KeepConstInfo;
            try
            {
                KeepConstInfo = true;
                UpdateXmItemFyInfo(item, FyCxCalctorForYg.GetFyTableRuleName(item), m_parentInfo, m_LeafStackGc, m_LeafStackFy);
            }
            finally
            {
                KeepConstInfo = oldKeepConstInfo;
            }
        }

        #endregion
    }
}
