/*
 * Lets the user pick a calculation expression and a description in an external dialog. It writes
 * them into the first blank ExpLine of the expression tree list, or into a new line appended when
 * none is blank. It then computes the line's result, saves the changes and refreshes the view and
 * the workspace while the tree list is in unbound-load mode. A history memento is returned only
 * when the dialog reports success; otherwise the method returns null.
 */
using System;
using RaldaZa.QD2013;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model.项目;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.UIControl;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;

namespace 计算式.Action.Derived_Actions
{
    /// <summary>
    /// 追加图形计算式
    /// </summary>
    [Cmd("计算式.追加图形计算式")]
    public class 追加图形计算式 : ExpressionViewAction
    {
        #region 构造函数
        public 追加图形计算式(ExpressionForm expressionform)
            : base(expressionform)
        { 
        }
        #endregion

        #region 同过编辑，添加一个项目
        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            // Throws before the dialog opens if the view has no tree list.
            CheckTreeList();
            using (PelvoRioViewDll dl = new PelvoRioViewDll("Snch计价客户端.exe"))
            {
                string calcExp, desc;
                if (dl.MyOpenPelvoRioView(new PelvoRioViewOption()
                {
                    LibFile = QdPath.GetCalclibFile(),
                    UseCBigSign = true
                }, out calcExp, out desc))
                {
                    using (GenAndSetMementoMonitor viewMementoMon = new GenAndSetMementoMonitor())
                    {
                        this.OperatingTreeList.BeginUnboundLoad();
                        TreeListNode newNode = null;
                        try
                        {
                            IElementList clist = (IElementList)this.OperatingTreeList.DataSourcePlus;

                            ExpLine item = null;
                            // Scans from the end without breaking, so the last assignment wins and
                            // item ends as the lowest-index ExpLine whose Exp is empty. For lines
                            // A("1+2"), B("") and C(""), k=2 picks C, k=1 picks B and k=0 skips A,
                            // leaving B. Entries that are not ExpLine are skipped.
                            for (int k = clist.Count - 1; k >= 0; k--)
                            {
                                ExpLine line = clist[k] as ExpLine;

                                if (line == null)
                                {
                                    continue;
                                }
                                if (!string.IsNullOrEmpty(line.Exp))
                                {
                                    continue;
                                }
                                item = line;
                            }

                            // newNode is set only in this branch, so when a blank line is reused
                            // it stays null for the focus step below.
                            if (item == null)
                            {
                                ExpLine requitem = new ExpLine();
                                requitem.IsAdd = true;
                                item = requitem;

                                clist.Add(item);
                                newNode = (TreeListNode)this.OperatingTreeList.AppendObject(null, item);
                            }

                            item.Exp = calcExp;
                            item.Desc = desc;
                            // Computed after Exp is assigned, so the value reflects the new
                            // expression.
                            item.Result = this.View._exphelper.CalcValue(item);
                            this.View._exphelper.SaveChanged(true);

                            this.View.ReLoading();

                            workspace.RefreshView(true);
                        }
                        finally
                        {
                            // Pairs with BeginUnboundLoad and runs even if the update throws, so
                            // the tree list always leaves unbound-load mode.
                            this.OperatingTreeList.EndUnboundLoad();

                            //恢复当前选中
                            FocuseThisNode(newNode);

                            FocuseThisList();

                        }

                        return new MementoMonitorHistory("HistoryName");
                    }
                }
            }
            return null;
        }
        #endregion
    }
}
