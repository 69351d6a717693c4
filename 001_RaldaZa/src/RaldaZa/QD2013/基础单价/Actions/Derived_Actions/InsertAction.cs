/*
 * Inserts a new HLItem into the consumption list selected in the form's tree list, as an undoable
 * command. PerformAction reads the selection through GetSelectObj and builds the item with a
 * generated BH and province-specific flags. It places the item in the tree and in the list
 * together, then runs the follow-up steps: WjtzHelper, the operation log, the summary log on the
 * parent item, material child nodes, Shanghai multi-document handling and the top item's ZJFS.
 * Mementos from every step gather in one monitor and are returned as a single group, and the
 * finally block restores the tree and focus whether the insert ran or not.
 */
using System;
using System.Linq;
using DevExpress.XtraBars;
using RaldaZa.QD2013.Consumption.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.Framework.Extension;
using RaldaZa.UIControl;
using RaldaZa.QD2013.HistoryMementos;
using Newtonsoft.Json.Linq;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.消耗量.Actions;


namespace RaldaZa.QD2013.基础单价.Actions.Derived_Actions
{
    /// <summary>
    /// 插入 
    /// </summary>
    [Cmd("消耗量.插入")]
    public class InsertAction : XhlViewAction
    {
        public InsertAction(ConsumeCompositionsFrm consumeCompositionsFrm)
            : base(consumeCompositionsFrm)
        {
        }

        /// <summary>
        /// Returns null when nothing is selected. If any step throws, the finally block still runs
        /// and the exception propagates.
        /// </summary>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // Declared outside the try so the finally block can focus the node; it stays null when
            // nothing was inserted.
            TreeListNode newlyGenerateNode = null;
            CheckTreeList();
            // Paired with EndUnboundLoad in the finally block, so the tree list stays in
            // unbound-load mode for the whole insert.
            OperatingTreeList.BeginUnboundLoad();
            try
            {
                HLList selListElements;
                TreeListNode selXmNode;
                HLItem selLastChildElement;
                // The three out values describe where to insert. On false the method skips to the
                // finally block and returns null.
                if (GetSelectObj(out selXmNode, out selListElements, out selLastChildElement))
                {
                    using (GenAndSetMementoMonitor monitor = new GenAndSetMementoMonitor())
                    {
                        // Used only by AddXHLZCNode, which runs only when the new item's parent is
                        // an XmItem.
                        MaterialData materialData = new MaterialData();//用于保存折算后对应的价格
                        using (HsOprHelper hsOprHelper = new HsOprHelper())
                        {
                            HLItem gdlNewGdl = new HLItem();
                            gdlNewGdl.IsInsert = true;
                            gdlNewGdl.IsJj = true;
                            // Default number, used when the list holds no inserted items yet.
                            gdlNewGdl.BH = "A-1";
                            gdlNewGdl.LB = "HL";

                            if (selListElements.Count(p => p.IsInsert) != 0)
                            {
                                // BH values are ordered as strings, not as numbers.
                                HLItem preElement = selListElements.Where(p => p.IsInsert).OrderBy(p => p.BH).Last();//找到序号最大的我插入元素，将当前元素放在该元素的下方
                                if (preElement != null)
                                {
                                    // With a dash, only the part before it counts, so "3-2" gives
                                    // "4"; otherwise the number itself plus one, so "5" gives "6".
                                    // When the part before the dash is not an integer, the part
                                    // after the last dash goes up by one, so "A-1" gives "A-2".
                                    // Any other BH makes Convert.ToInt32 throw.
                                    int bhHead;
                                    int bhDash = preElement.BH.LastIndexOf('-');
                                    if (bhDash < 0)
                                        gdlNewGdl.BH = (Convert.ToInt32(preElement.BH) + 1).ToStr();
                                    else if (int.TryParse(preElement.BH.Split('-')[0], out bhHead))
                                        gdlNewGdl.BH = (bhHead + 1).ToStr();
                                    else
                                        gdlNewGdl.BH = preElement.BH.Substring(0, bhDash + 1) + (Convert.ToInt32(preElement.BH.Substring(bhDash + 1)) + 1).ToStr();
                                }
                            }

                            if (AppSetting.CurProvince == "GuangXiSheng" && gdlNewGdl.IsInsert)
                            {
                                gdlNewGdl.LB = "HL";
                            }

                            RaldaZa.QD2013.Model.Utils.JxzlbHelper.SetClZlb(gdlNewGdl);
                            // Every child is marked IsJj. Under RlDlProvince, children that are
                            // IsRlDl or IsDlf are instead excluded and hidden.
                            if (gdlNewGdl.HasChild())
                            {
                                foreach (var t_hlItem in gdlNewGdl.BcpItems)
                                {
                                    t_hlItem.IsJj = true;
                                    if (AppSetting.CurProvince == "RlDlProvince")
                                    {
                                        if (t_hlItem.IsRlDl() || t_hlItem.IsDlf())
                                        {
                                            t_hlItem.IsJj = false;
                                            t_hlItem.IsInvisible = true;
                                        }
                                    }
                                }
                            }

                            // For these projects a IsZhJx item also gets its grandchildren marked
                            // IsJj.
                            if (AppSetting.IsYunNanSheng20Project() && gdlNewGdl.IsZhJx())
                            {
                                foreach (var za in gdlNewGdl.BcpItems)
                                {
                                    foreach (var z in za.BcpItems)
                                    {
                                        z.IsJj = true;
                                    }
                                }
                            }

                            // With a selected node, the item goes before it in the tree and into
                            // the list at selLastChildElement's index. Otherwise it is appended to
                            // the end of both. Tree and list must change together so they keep
                            // matching.
                            if (selXmNode != null)
                            {
                                newlyGenerateNode = OperatingTreeList.InsertObject(selXmNode, gdlNewGdl, InsertNodePosition.inpBefore) as TreeListNode;
                                selListElements.Insert(selLastChildElement.IndexInList(), gdlNewGdl);
                                monitor.Add(gdlNewGdl.GenerateMemento(MementoKind.Add));
                            }
                            else
                            {
                                newlyGenerateNode = OperatingTreeList.AppendObject(null, gdlNewGdl) as TreeListNode; //追加到最后
                                selListElements.Add(gdlNewGdl);
                                monitor.Add(gdlNewGdl.GenerateMemento(MementoKind.Add));
                            }

                            // Runs after the insert, so the item already sits in its list.
                            WjtzHelper.PerformWjtzForCl(gdlNewGdl, new string[] { "InsertHl" });

                            // Records the serialized item, its Ident and the list owner's Ident;
                            // hsOprHelper's text becomes the log detail below.
                            hsOprHelper.AddAddHlOpr(gdlNewGdl.WriteToString(true), gdlNewGdl.Ident, selListElements.GetOwner().Ident);

                            // Looks up through the parents for an XmItem matching IsDex. When none
                            // is found, no summary log is written.
                            XmItem xmItemTop = gdlNewGdl.ReversalParent<Model.Element, XmItem>(true, x => x.IsDex());
                            if (xmItemTop != null)
                            {
                                // The log caption is BH and MC joined by a space, for example
                                // "A-2" followed by the item's name.
                                BaseDeHsLog hsLog = xmItemTop.AddHs(HsType.AddHl, string.Format("{0} {1}", gdlNewGdl.BH, gdlNewGdl.MC), hsOprHelper.ToString(), "");//这条汇总
                                monitor.Add(hsLog.GenerateMemento(MementoKind.Add));
                            }

                            // Child material nodes are added under the new tree node only for
                            // items sitting directly under an XmItem.
                            if (gdlNewGdl.GetParent() is XmItem)
                            {
                                AddXHLZCNode(newlyGenerateNode, gdlNewGdl, materialData);
                            }

                            if (JjCommon.IsShModel)
                            {
                                MultiDocumentHelper.SetItemAddType(gdlNewGdl, monitor);// （上海）多本专用
                                gdlNewGdl.SetShTypeCalced(false, true);
                            }

                            XmItem topXm = gdlNewGdl.GetTopXm() as XmItem;
                            // A top-level IsQdx item priced by ZjFs is switched to HjFs once an
                            // item is inserted beneath it.
                            if (topXm != null && topXm.IsQdx() && topXm.ZJFS == XmZjfs.ZjFs)
                            {
                                topXm.ZJFS = XmZjfs.HjFs;
                            }
                        }

                        // Returned from inside the using blocks, so the monitor and helper are
                        // disposed only after the group is built.
                        return new ElementHistoryMementoGroup("插入", monitor);
                    }
                }
            }
            finally
            {
                // Loading ends before the view refresh, and the new node is focused before the
                // list.
                OperatingTreeList.EndUnboundLoad();
                workspace.RefreshActiveExpansionView(true);
                FocuseThisNode(newlyGenerateNode);                  // 新行的插入显示出来
                FocuseThisList();
            }
            // Reached only when GetSelectObj returned false.
            return null;
        }
    }
}
