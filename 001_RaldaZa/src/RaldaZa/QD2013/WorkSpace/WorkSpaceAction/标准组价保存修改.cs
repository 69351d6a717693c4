/*
 * Copies the Dex children of each item in the active catalog onto every matching Qdx item of the
 * document, for both the Fbfx and Cs lists, and collects undo records as it goes. PerformAction
 * runs SaveChange once per list type into a fresh memento list and wraps the result in one
 * ElementHistoryMementoGroup. SaveChange finds the targets through the document's per-type
 * dictionaries keyed by BzzjQdFilter. It replaces each target's children with clones whose SL is
 * scaled from the target's SL by the number in the child's DW unit.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using RaldaZa.Framework.Extension;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.WorkSpace;
using RaldaZa.QD2013.HistoryMementos;

namespace RaldaZa.QD2013.WorkSpace.WorkSpaceAction
{
    /// <summary>
    /// 设计文件关于组价的所有信息的保存
    /// </summary>
    [Cmd("工程.标准组价保存修改")]
    public class 标准组价保存修改 : DocumentWorkspaceAction
    {
        /// <summary>
        /// Delete and Add mementos from both SaveChange passes, in the order the changes were made;
        /// it is reset on each PerformAction call.
        /// </summary>
        private List<IMemento> _mementos;

        /// <summary>
        /// 执行 
        /// </summary>
        /// <returns></returns>
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            if (workspace != null)
            {
                this._mementos = new List<IMemento>();
                GcCatalog activeCatalog = (GcCatalog)workspace.ActiveCatalog;
                this.SaveChange(workspace.Document, activeCatalog, XmListType.Fbfx);
                this.SaveChange(workspace.Document, activeCatalog, XmListType.Cs);
                return new ElementHistoryMementoGroup("标准组价保存修改", this._mementos);
            }
            return null;
        }

        /// <summary>
        /// Returns the first number in a unit string, or 1 when the string is empty, holds no digit
        /// or yields zero. For example, "100m2" gives 100 and "10.5m" gives 10.5.
        /// </summary>
        private double GetXscs(string dw)
        {
            if (string.IsNullOrEmpty(dw))
            {
                return 1;
            }
            double num = 1.0;
            string text = new Regex(@"(\d\.?\d*)").Match(dw).Groups[1].Value;
            if (!string.IsNullOrEmpty(text))
            {
                num = text.ToParseDouble();
            }
            if (num == 0)
            {
                num = 1;
            }
            return num;
        }

        private void SaveChange(Document document, GcCatalog activeCatalog, XmListType type)
        {
            foreach (XmItem current in activeCatalog.GetXmItems(type))
            {
                if (current.BzzjQdFilter == null)
                {
                    continue;
                }
                // Skips the item unless the dictionary for the current list type has an entry
                // under its filter key, so the indexers below cannot miss.
                if (((type != XmListType.Fbfx) || !document.FbfxXmItemsDic.ContainsKey(current.BzzjQdFilter)) && ((type != XmListType.Cs) || !document.CsXmItemsDic.ContainsKey(current.BzzjQdFilter)))
                {
                    continue;
                }
                List<XmItem> list = new List<XmItem>();
                if (type == XmListType.Fbfx)
                {
                    list = document.FbfxXmItemsDic[current.BzzjQdFilter];
                }
                else if (type == XmListType.Cs)
                {
                    list = document.CsXmItemsDic[current.BzzjQdFilter];
                }
                foreach (XmItem item in list)
                {
                    if (item.IsQdx())
                    {
                        // Delete mementos are recorded before the clear, so undo can restore the
                        // target's previous children.
                        item.XmItems.ForEach(temp => this._mementos.Add(temp.GenerateMemento(MementoKind.Delete, new string[0])));
                        item.XmItems.Clear();
                        int num = 0;
                        foreach (XmItem child in current.XmItems)
                        {
                            if (!child.IsDex())
                            {
                                continue;
                            }
                            XmItem item2 = child.Clone2<XmItem>();
                            double num2 = 1.0;
                            num2 = this.GetXscs(child.DW);
                            if (num2.IsNotEqZero())
                            {
                                // The clone's quantity is the target's quantity divided by the
                                // unit factor; a target SL of 250 with DW "100m2" gives 2.5.
                                item2.SL = item.SL / num2;
                                item2.SlExp = item2.SL.ToStr();
                            }
                            item.XmItems.Add(item2);
                            this._mementos.Add(item2.GenerateMemento(MementoKind.Add, new string[0]));
                            // The remaining steps apply only to Yunnan 2020 projects and only to
                            // the first Dex child cloned for this target.
                            if (!AppSetting.IsYunNanSheng20Project())
                            {
                                continue;
                            }
                            num++;
                            if (num != 1)
                            {
                                continue;
                            }
                            XmItem parentXm = child.ParentXm;
                            // If the source child's parent carries DlQf and the target does not,
                            // the target gets a copy of the parent's ZhdjFy table, not the same
                            // instance.
                            if (!item.IsDlQf() && parentXm.IsDlQf())
                            {
                                FyTable table = (FyTable)parentXm.ZhdjFy.Copy(null);
                                item.SetDlqf(true, table);
                            }
                        }
                        // Set before AfterPaste so the post-paste handling sees this flag on the
                        // target.
                        item.IsNotMakeNewQdBh = true;
                        item.AfterPaste();
                    }
                }
            }
        }
    }
}
