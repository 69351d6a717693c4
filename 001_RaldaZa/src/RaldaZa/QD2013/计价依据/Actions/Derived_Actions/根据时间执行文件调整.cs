/*
 * Three menu commands each read the caption of the same menu item, mi根据当前时间, pull a date out of it
 * with their own pattern, and apply file adjustments for that date through
 * WjtzHelper.PerformRecentWjtz. The helper runs inside a GenAndSetMementoMonitor, so the changes
 * it records can be bundled into one ElementHistoryMementoGroup named 文件调整. The view reloads its
 * adjustment info only when at least one change was recorded. Otherwise, or when the caption
 * doesn't match or the date doesn't parse, the command returns null.
 */
using System;

using System.Text.RegularExpressions;
using RaldaZa.QD2013.Actions;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.ValuationBasis;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa;
using RaldaZa.QD2013;

namespace RaldaZa.QD2013.计价依据.Actions.Derived_Actions
{
    //计价依据界面
    /// <summary>
    /// 获取计价依据编辑的文件调整
    /// </summary>
    [Cmd("计价依据.根据编制时间执行文件调整")]
    public class 根据编制时间执行文件调整 : ValuationBasisViewAction
    {
        public 根据编制时间执行文件调整(ValuationBasisForm valuationBasisForm)
            : base(valuationBasisForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // The date comes from the menu caption, not the clock, so the caption must hold a date
            // that DateTime.TryParse accepts under the current culture.
            string MenuText = View.mi根据当前时间.Text;

            // The lazy group captures only the text between the fixed prefix and the first
            // following occurrence of the fixed suffix. A caption without both parts skips the
            // command.
            Regex pattern = new Regex("默认(?<day>.*?)前的最近文件");
            if (pattern.IsMatch(MenuText))
            {
                string day = pattern.Match(MenuText).Groups["day"].Value;
                DateTime date;
                // Text that does not parse as a date ends the command with nothing changed.
                if (DateTime.TryParse(day, out date))
                {
                    // The monitor collects the mementos produced while it is open. It is disposed
                    // when the block exits, including on the early return.
                    using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor())
                    {
                        WjtzHelper.PerformRecentWjtz(true, date);

                        // A count of zero means nothing was adjusted, so the view is not reloaded
                        // and no history entry is made.
                        if (monitor.Count > 0)
                        {
                            this.View.LoadWjTzInfo();
                            IHistoryMemento memento = new ElementHistoryMementoGroup("文件调整", monitor);
                            return memento;
                        }
                    }
                }
            }
            // Null means the command has nothing to add to history.
            return null;
        }
    }
    /// <summary>
    /// 获取计价依据编辑的文件调整
    /// </summary>
    [Cmd("计价依据.根据创建时间执行文件调整")]
    public class 根据创建时间执行文件调整 : ValuationBasisViewAction
    {
        public 根据创建时间执行文件调整(ValuationBasisForm valuationBasisForm)
            : base(valuationBasisForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            string MenuText = View.mi根据当前时间.Text;

            // Same flow as the class above; only the pattern differs, and it is matched against
            // the same menu item.
            Regex pattern = new Regex("开始日期(?<day>.*?)前文件");
            if (pattern.IsMatch(MenuText))
            {
                string day = pattern.Match(MenuText).Groups["day"].Value;
                DateTime date;
                if (DateTime.TryParse(day, out date))
                {
                    using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor())
                    {
                        WjtzHelper.PerformRecentWjtz(true, date);

                        if (monitor.Count > 0)
                        {
                            this.View.LoadWjTzInfo();
                            IHistoryMemento memento = new ElementHistoryMementoGroup("文件调整", monitor);
                            return memento;
                        }
                    }
                }
            }

            return null;
        }
    }
    /// <summary>
    /// 获取计价依据编辑的文件调整
    /// </summary>
    [Cmd("计价依据.根据当前时间执行文件调整")]
    public class 根据当前时间执行文件调整 : ValuationBasisViewAction
    {
        public 根据当前时间执行文件调整(ValuationBasisForm valuationBasisForm)
            : base(valuationBasisForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            string MenuText = View.mi根据当前时间.Text;

            // The same caption is read again with a third pattern. The parsed date goes to the
            // helper with the same first argument as in the other two commands.
            Regex pattern = new Regex("当前时间(?<day>.*?)使用的文件");
            if (pattern.IsMatch(MenuText))
            {
                string day = pattern.Match(MenuText).Groups["day"].Value;
                DateTime date;
                if (DateTime.TryParse(day, out date))
                {
                    using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor())
                    {
                        WjtzHelper.PerformRecentWjtz(true, date);

                        if (monitor.Count > 0)
                        {
                            this.View.LoadWjTzInfo();
                            IHistoryMemento memento = new ElementHistoryMementoGroup("文件调整", monitor);
                            return memento;
                        }
                    }
                }
            }

            return null;
        }
    }
}
