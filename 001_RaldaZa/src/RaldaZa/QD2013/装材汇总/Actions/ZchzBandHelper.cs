/*
 * Handles edits to rows of the 装材汇总 form's element list. SetNodeValueExtand writes the new value
 * to the element, keeps the linked quantity and supply fields of ZpsClItem rows consistent, marks
 * the element for recalculation and returns whether it handled the field. DoAfterSeValue takes a
 * field name, recalculates the active catalog for a fixed set of fields and refreshes the display.
 * When a 引入页码 edit moves a row into the other item list of its parent Fxgc, _IsLastCanXiuGai is
 * set, so later refreshes redraw the whole view instead of only the tree.
 */
using RaldaZa.Framework;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using System;
using System.Linq;
using RaldaZa.QD2013.装材汇总.Forms;

namespace RaldaZa.QD2013.装材汇总.Actions
{
    public class ZchzBandHelper : ElementListBandHelper<装材汇总Form>
    {
        public ZchzBandHelper(装材汇总Form view) : base(view)
        {
        }

        /// <summary>
        /// Set only after a row has been moved between lists. Nothing here clears it, so from then
        /// on every listed field edit redraws the whole view.
        /// </summary>
        bool _IsLastCanXiuGai = false;

        public override void DoAfterSeValue(string fieldname)
        {
            // Recalculation runs before the refresh so the display shows the recomputed values.
            // Field names outside this list cause neither recalculation nor refresh.
            if (fieldname.In(new string[] { "扣修比", "修改", "新单价", "新数量", "新合价", "机具台班扣减系数", "机具台班扣减金额", "机具台班扣减系数金额", "定额标准", "配套施工机具定额标准", "装材定额标准", "JGSL", "引入页码", "QZGCL", "Zhblje", "ZhblDeSl", "ZhblDe", "QJ_TCS", "GLRGBZ" }))
            {
                (View.Workspace.Calcer as ICalcer).CalcActiveCatalog(false);
                if (_IsLastCanXiuGai)
                    View.RefreshView(false);
                else
                    OperatingTreeList.Refresh();
            }
        }

        /// <summary>
        /// 修改装材节点 JGSL   GYFS   JGBL   QZGCL
        /// </summary>
        /// <param name="e">上下文变量 Element  FieldName Value Oldvalue等</param>
        /// <returns>向下一个传递标志</returns>
        public override bool SetNodeValueExtand(NodeValueChangeExtandEventArgs e)
        {
            bool result = false;
            // The view is flagged as changed before the null check, so even an edit without an
            // element marks it changed.
            View.IsChange = true;
            if (e.Element == null)
                return result;
            // Rows that are not ZpsClItem still get the value written, but they skip every
            // ZpsClItem-specific adjustment below.
            RaldaZa.QD2013.Model.ZpsClItem curEle = e.Element as RaldaZa.QD2013.Model.ZpsClItem;
            if (curEle != null)
            {
                Fxgc catalogfxgc = curEle.ReversalParent<Fxgc>(true);
                if (catalogfxgc != null)
                    catalogfxgc.CanAddZcDe = true;
            }
            switch (e.FieldName)
            {
                // For these fields the value is only stored and the element is marked as needing
                // recalculation.
                case "新单价":
                case "机具台班扣减系数":
                case "机具台班扣减金额":
                case "机具台班扣减系数金额":
                case "定额标准":
                    result = true;
                    e.Element.SetPropertyValue(e.FieldName, e.Value);
                    e.Element.SetCalcState(false);
                    break;
                case "修改":
                    result = true;
                    e.Element.SetPropertyValue(e.FieldName, e.Value);
                    if (curEle != null)
                    {
                        // ChangeZhblDeSl runs against the old QZGCL flag, and the flag is
                        // recomputed only afterwards.
                        if (!curEle.QZGCL)
                            curEle.ChangeZhblDeSl();
                        curEle.QZGCL = curEle.IsQZGCL();
                    }
                    e.Element.SetCalcState(false);
                    break;
                case "新数量":
                    result = true;
                    e.Element.SetPropertyValue(e.FieldName, e.Value);
                    if (curEle != null)
                    {
                        // Example: with GYFS containing 全额甲供 and SL 10, JGSL becomes 10.
                        // Otherwise, with JGBL 0.3 and SL 10, JGSL becomes 3.
                        if (!string.IsNullOrEmpty(curEle.GYFS) && curEle.GYFS.Contains("全额甲供"))
                            curEle.JGSL = curEle.SL;
                        else if (curEle.SL == curEle.JGSL)
                            curEle.GYFS = "全额甲供";
                        else if (curEle.JGBL.IsNotEqZero())
                            curEle.JGSL = curEle.JGBL * curEle.SL;

                        // If QZGCL is set, only the flag is recomputed. If it is not set,
                        // ChangeZhblDeSl runs and the flag stays false.
                        if (curEle.QZGCL)
                            curEle.QZGCL = curEle.IsQZGCL();
                        else
                            curEle.ChangeZhblDeSl();
                    }
                    e.Element.SetCalcState(false);
                    break;
                case "配套施工机具定额标准":
                    result = true;
                    e.Element.SetPropertyValue(e.FieldName, e.Value);
                    // A 自购 value clears both the quantity JGSL and the ratio JGBL.
                    if (e.Value.ToString().Contains("自购") && curEle != null)
                    {
                        curEle.JGSL = 0;
                        curEle.JGBL = 0;
                    }
                    e.Element.SetCalcState(false);
                    break;
                case "装材定额标准":
                    result = true;
                    e.Element.SetPropertyValue(e.FieldName, e.Value);
                    if (curEle != null)
                    {
                        // The comparisons against 0 and 1 are exact. Example: SL 20 with JGBL 0.5
                        // gives 部分甲供 and JGSL 10.
                        if (curEle.JGBL == 0)
                            curEle.GYFS = "自购";
                        else if (curEle.JGBL == 1)
                            curEle.GYFS = "全额甲供";
                        else
                            curEle.GYFS = "部分甲供";
                        curEle.JGSL = curEle.SL * curEle.JGBL;
                    }
                    e.Element.SetCalcState(false);
                    break;
                case "JGSL":
                    result = true;
                    e.Element.SetPropertyValue(e.FieldName, e.Value);
                    if (curEle != null)
                    {
                        // The ratio is reset so that the typed JGSL wins over any earlier
                        // JGBL-derived value.
                        curEle.JGBL = 0;
                        if (curEle.JGSL.IsEqZero())
                        {
                            curEle.GYFS = "自购";
                        }
                        else
                        {
                            // Example: SL 0 with JGSL 5 sets SL to 5 and gives 全额甲供. SL 8 with
                            // JGSL 5 gives 部分甲供.
                            if (curEle.SL.IsEqZero())
                                curEle.SL = curEle.JGSL;
                            if (curEle.SL == curEle.JGSL)
                                curEle.GYFS = "全额甲供";
                            else
                                curEle.GYFS = "部分甲供";
                        }
                    }
                    e.Element.SetCalcState(false);
                    break;
                case "QZGCL":
                    result = true;
                    e.Element.SetPropertyValue(e.FieldName, e.Value);
                    // The stored value is replaced by what IsQZGCL computes, so the typed flag may
                    // not persist.
                    if (curEle != null)
                        curEle.QZGCL = curEle.IsQZGCL();
                    e.Element.SetCalcState(false);
                    break;
                case "Zhblje":
                    result = true;
                    e.Element.SetPropertyValue(e.FieldName, e.Value);
                    if (curEle != null && !curEle.QZGCL)
                        curEle.ChangeZhblDeSl();
                    e.Element.SetCalcState(false);
                    break;
                case "引入页码":
                    result = true;
                    e.Element.SetPropertyValue(e.FieldName, e.Value);
                    e.Element.SetCalcState(false);
                    // A move happens only when the value's QJZC1 marker disagrees with the kind of
                    // view. In the Sb view the target is ZpsZcItems, otherwise it is ZpsSbItems.
                    if (View.IsSbView != e.Value.ToString().Contains("QJZC1"))
                    {
                        Fxgc parentfxgc = curEle.ParentAs<Fxgc>();
                        if (parentfxgc != null)
                        {
                            using (GenAndSetMementoMonitor h = new GenAndSetMementoMonitor())
                            {
                                ElementList<ZpsClItem> items;
                                if (View.IsSbView)
                                    items = parentfxgc.ZpsZcItems;
                                else
                                    items = parentfxgc.ZpsSbItems;

                                // The Add memento is taken right after creation, and the Delete
                                // memento is taken before RemoveThis, so both states are captured
                                // in order for the 移动装材 group.
                                RaldaZa.QD2013.Model.ZpsClItem item = items.Add();
                                h.Add(item.GenerateMemento(MementoKind.Add));
                                item.CopyValueFrom(curEle);
                                // CC records which side the copy now belongs to: QJ when the value
                                // contains QJZC1, otherwise QD.
                                item.CC = e.Value.ToString().Contains("QJZC1") ? "QJ" : "QD";
                                item.AfterPaste();
                                h.Add(curEle.GenerateMemento(MementoKind.Delete));
                                curEle.RemoveThis();
                                new ElementHistoryMementoGroup("移动装材", h);

                                // The row set has changed, so the next DoAfterSeValue redraws the
                                // full view rather than only refreshing the tree.
                                _IsLastCanXiuGai = true;
                            }
                        }
                    }

                    break;
                default:
                    break;

            }
            // Only the field names in the switch return true. All other fields return false and
            // are not written here.
            return result;
        }
    }
}
