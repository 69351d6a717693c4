/*
 * Fetches price data for the JjCommon.xxj_on value through CostAssistantHelper. Each returned
 * entry is matched to a summary row whose BH equals the entry's oldid. A positive parsed price is
 * written to that row's price fields, its XXJ_ID and XXJ_NO, and to the same fields on each linked
 * HLRec item. Every changed object's memento goes into one monitor, so the whole batch undoes as a
 * single group. When nothing changes, null is returned and no refresh happens.
 */
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.Model.工具类.ClHz;
using RaldaZa.QD2013.QDCommon;
using System.Windows.Forms;

namespace RaldaZa.QD2013.材料汇总.Actions.Derived_Actions
{
    [Cmd("材料汇总.批量设置信息价")]
    public class 批量设置信息价 : ClhzViewAction
    {
        public 批量设置信息价(MaterialSummaryYgForm materialSummaryForm) : base(materialSummaryForm) { }


        /// <summary>
        /// Linear scan of the main data source that returns the first row whose BH equals bh, or
        /// null when no row matches; rows with a duplicate BH after the first are never reached.
        /// </summary>
        private ClHzItem Get工料机条目(string bh)
        {
            foreach (ClHzItem cl in this.View.GetMainDataSource())
            {
                if (cl.BH == bh)
                {
                    return cl;
                }
            }
            return null;
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            造价助手.cx_result cx = null;

            // Each early exit returns null, so no history entry is recorded when xxj_on is empty,
            // the fetch fails, or the result is null or has no entries.
            if (string.IsNullOrEmpty(JjCommon.xxj_on))
            {
                return null;
            }
            if (!造价助手.CostAssistantHelper.GetXxjData(JjCommon.xxj_on, ref cx))
            {
                return null;
            }
            if (cx == null)
            {
                return null;
            }
            if (cx.data.li.Count == 0)
            {
                return null;
            }
            using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor())
            {
                foreach (造价助手.cx_result_lixm lixm in cx.data.li)
                {
                    // Entries whose price does not parse or is zero or negative are skipped; for
                    // example, "0" or "abc" leaves every row untouched.
                    if (double.TryParse(lixm.price, out double xxj) && xxj > 0)
                    {
                        string bh = lixm.oldid;
                        ClHzItem cl = this.Get工料机条目(bh);
                        // Entries whose oldid matches no summary row are ignored.
                        if (cl != null)
                        {
                            // The summary row's memento is taken before it changes, as its linked
                            // items' are, so undo restores it too.
                            monitor.Add(cl.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                            cl.XXJ = xxj;
                            cl.DJ = xxj;
                            cl.SQDJ = xxj;
                            cl.SHDJ = xxj;
                            cl.XXJ_ID = lixm.id;
                            cl.XXJ_NO = lixm.no;
                            if (cl.HLRecList.Count > 0)
                            {
                                foreach (HLRec rec in cl.HLRecList)
                                {
                                    // Each linked item's memento is taken before its fields
                                    // change, so undo restores the linked items along with the
                                    // summary row.
                                    monitor.Add(rec.HlItem.GenerateMemento(MementoKind.ChangedPropValue, new string[0]));
                                    rec.HlItem.DJ = xxj;
                                    rec.HlItem.XXJ = xxj;
                                    rec.HlItem.SQDJ = xxj;
                                    rec.HlItem.SHDJ = xxj;
                                    rec.HlItem.XXJ_ID = lixm.id;
                                    rec.HlItem.XXJ_NO = lixm.no;
                                }
                            }
                        }
                    }
                }
                // Views are refreshed and an undo group is returned only when at least one memento
                // was added; otherwise execution falls through to return null.
                if (monitor.Count > 0)
                {
                    this.OperatingTreeList.Refresh();
                    this.View.RefreshJgInfo();
                    ((IBaseDocumentWorkspace)workspace).ActiveExpansionView.RefreshView(false);
                    return new ElementHistoryMementoGroup("批量设置信息价", monitor);
                }
            }

            return null;
        }
    }
}
