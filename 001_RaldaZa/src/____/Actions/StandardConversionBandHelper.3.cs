/*
 * Copies conversion adjustments from a source project item onto a target item. Both items' spec
 * and worker category are looked up through KdHsHelper, and each target entry is paired with the
 * source entry whose SourceMatchRule equals its MatchRule. Only pairs whose source entry is
 * checked are applied. Every change to the target is preceded by a memento added to the monitor,
 * so it can be undone.
 */
using RaldaZa.QD2013;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace 标准换算.Actions
{
    public partial class StandardConversionBandHelper : ElementListBandHelper<StandardConversionFrm>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyKdHsItems(XmItem sourceElement,
            XmItem targetElement,
            GenAndSetMementoMonitor monitor)
        {
            // Source entries serve only as a lookup; FirstOrDefault takes the first equal rule, so
            // later duplicates are ignored.
            IEnumerable<KdHsItem>
                kdItems = new KdHsHelper().GetMatchedItems(((Xm)sourceElement).EleProjectSpec,
                    ((Xm)sourceElement).RsInfoWorkerCategory, "");

            // The enumerator is driven by hand so the finally block below can dispose it even if
            // applying an entry throws.
            IEnumerator<KdHsItem> enumerator = new KdHsHelper().GetMatchedItems(((Xm)targetElement).EleProjectSpec,
                ((Xm)targetElement).RsInfoWorkerCategory, "").GetEnumerator();

            try
            {
                while (enumerator.MoveNext())
                {
                    KdHsItem kdHsItem1 = enumerator.Current;

                    KdHsItem kdHsItem2 = kdItems.FirstOrDefault(delegate (KdHsItem m)
                    {
                        return m.SourceMatchRule == kdHsItem1.MatchRule;
                    });

                    if (kdHsItem2 == null)
                    {
                        continue;
                    }

                    if (!kdHsItem2.Checked)
                    {
                        continue;
                    }

                    // An empty start with this end marker makes the entry a toggle: a checked
                    // entry is reverted, an unchecked one is applied using its CursorValue.
                    if (kdHsItem1.HsContentStart == "" && kdHsItem1.HsContentEnd == "游标值!")
                    {
                        if (kdHsItem1.Checked)
                        {
                            // Any null along this chain, or no log with a matching HsKind, yields
                            // null and skips the entry, which then stays checked.
                            DePubHsLog depubHsLog = ((DeHs)targetElement?.HsElement)?.DePubHsLogs?.Find(delegate (DePubHsLog m)
                            {
                                return m.HsKind == kdHsItem1.HsKind;
                            });

                            if (depubHsLog == null)
                            {
                                continue;
                            }

                            // The memento is taken before Del changes so that undo restores the
                            // earlier value.
                            monitor.Add(targetElement.CreateMemento(MementoKind.ChangedPropValue));

                            targetElement.Del = depubHsLog.Del;

                            RefreshWorkspace(JAHaoqcZy5Y);

                            // Unchecking lets the next call take the apply path for this entry.
                            kdHsItem1.Checked = false;
                            continue;
                        }

                        // The entry is marked checked before applying, so the next call reverts
                        // it.
                        kdHsItem1.Checked = true;

                        string matchRuleReg = kdHsItem1.GetSourceMatchRuleReg(kdHsItem1.CursorValue);
                        string matchRuleFlg = kdHsItem1.SourceMatchRuleFlag;
                        string matchRule = kdHsItem1.SourceMatchRule;
                        string matchRuleScale = kdHsItem1.SourceMatchRuleScale;

                        // The greedy pattern spans from the first '[' to the last ']', e.g. "Wall
                        // [A] x [B]" becomes "Wall ".
                        Regex regex = new Regex(@"(\[.*])");

                        monitor.Add(targetElement.CreateMemento(MementoKind.ChangedPropValue));

                        setAmount(targetElement, matchRule, matchRuleReg, matchRuleFlg, matchRuleScale);

                        // Replace removes every occurrence of the matched text, not only the
                        // first.
                        if (regex.IsMatch(((Xm)targetElement).ProjectSpec))
                        {
                            ((Xm)targetElement).ProjectSpec = ((Xm)targetElement).ProjectSpec.Replace(regex.Match(((Xm)targetElement).ProjectSpec).Groups[1].ToString(), "");
                        }
                    }
                    else
                    {
                        // Non-toggle entries pass no cursor value and are reapplied on every call.
                        string matchRuleReg = kdHsItem1.GetSourceMatchRuleReg(null);
                        string matchRuleFlg = kdHsItem1.SourceMatchRuleFlag;
                        string matchRule = kdHsItem1.SourceMatchRule;
                        string matchRuleScale = kdHsItem1.SourceMatchRuleScale;

                        Regex regex = new Regex(@"(\[.*])");

                        monitor.Add(targetElement.CreateMemento(MementoKind.ChangedPropValue));

                        setAmount(targetElement, matchRule, matchRuleReg, matchRuleFlg, matchRuleScale);

                        if (regex.IsMatch(((Xm)targetElement).ProjectSpec))
                        {
                            ((Xm)targetElement).ProjectSpec = ((Xm)targetElement).ProjectSpec.Replace(regex.Match(((Xm)targetElement).ProjectSpec).Groups[1].ToString(), "");
                        }

                        kdHsItem1.Checked = true;
                    }
                }
            }
            finally
            {
                // Disposes the enumerator whether the loop ends normally or with an exception.
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
        }
    }
}
