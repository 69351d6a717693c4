/*
 * Three commands for the bill-quantity view, each bound to a command name by its Cmd attribute and
 * run through PerformAction. The first opens a batch-edit dialog for the selected item, then
 * recalculates and refreshes. The second reverses the latest repeat-set log entry on the items
 * chosen in a dialog, and groups the undo mementos it records. The third opens an external
 * graphics library and writes the XML it returns into the selected item's expression.
 */
using System.Linq;
using System.Windows.Forms;
using RaldaZa.QD2013.基础单价.右键菜单窗体;


namespace RaldaZa.QD2013.工程量.Actions.Derived_Actions
{
    [Cmd("工程量.名称同步修改")]
    public class 名称同步修改New : NewFbfxViewAction
    {


        public 名称同步修改New(RaldaZa.QD2013.BillQuantity.BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace documentWorkspace)
        {

            // Declared outside the try so the finally block can dispose the form even when Init or
            // ShowDialog throws.
            BatchOperateXmForm frmXm=null;
            try
            {
                frmXm = new BatchOperateXmForm { WorkSpace = documentWorkspace,SelectItem=SelectItem};

                frmXm.Init();
                frmXm.ShowDialog();
            }
            finally
            {
                if (frmXm != null) frmXm.Dispose();
            }
         
            // Runs after the dialog closes whatever its result, so the catalog is recalculated
            // even on cancel; the action always returns null and adds no history entry of its own.
            View.CalcActiveCatalog(false);
            View.RefreshView(false);
          return null;   
    


        }
        

      

        

    }

    [Cmd("工程量.块恢复")]
    public class 块恢复New : NewFbfxViewAction
    {
        private RaldaZa.QD2013.DataProcess.RationNavigationManager _RationNavigationManager = null;
        /// <summary>
        /// Built on first read from View.RationName and reused afterwards.
        /// </summary>
        public RaldaZa.QD2013.DataProcess.RationNavigationManager RationNavigationManager
        {
            get
            {
                if (_RationNavigationManager == null)
                    _RationNavigationManager = new RaldaZa.QD2013.DataProcess.RationNavigationManager(View.RationName);
                return _RationNavigationManager;
            }
        }


        public 块恢复New(RaldaZa.QD2013.BillQuantity.BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {

        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {

            RaldaZa.QD2013.Model.DePubHsLog dhl;

            using (重套窗体 rt = new 重套窗体())
            {
                rt.Init(workspace, RaldaZa.QD2013.QDCommon.CommonUtil.RsRepeatCode);
                rt.ShowDialog();

                // Any result other than OK skips all changes and falls through to return null.
                if (rt.DialogResult == DialogResult.OK)
                {
                    // Keeps only XmItem elements whose IsQdDeZx check is false; other element
                    // types in the selection are dropped.
                    var selectDXma = rt.SelectElements.OfType<RaldaZa.QD2013.Model.XmItem>().Where(x => !x.IsQdDeZx()).ToList();
                    if (selectDXma.Count > 0)
                    {
                        using (RaldaZa.QD2013.Model.GenAndSetMementoMonitor mementos = new RaldaZa.QD2013.Model.GenAndSetMementoMonitor())
                        {


                            foreach (var xm in selectDXma)
                            {
                                // Captured before any change so undo can restore the earlier
                                // property values; this happens even for items with no log entry.
                                mementos.Add(xm.GenerateMemento(RaldaZa.QD2013.Model.MementoKind.ChangedPropValue));

                                //把删除的重套明细增加详细项目标记为删除
                                if (xm.DeHs.DePubHsLogs.Count > 0)
                                {
                                    // Only the last entry is reversed per run; with three logs,
                                    // the one at index 2 is taken and the other two stay.
                                    dhl = xm.DeHs.DePubHsLogs[xm.DeHs.DePubHsLogs.Count - 1];

                                    // The delete memento is recorded before CalcelHs acts on the
                                    // entry, so undo can bring the entry back.
                                    mementos.Add(dhl.GenerateMemento(RaldaZa.QD2013.Model.MementoKind.Delete));

                                    bool isSuccess = xm.CalcelHs(dhl.Ident);
                                    // Clears the item's calculated state ahead of the
                                    // CalcActiveCatalog call below.
                                    xm.SetCalcState(false);

                                    //如果是审核版要把删除标记为普通（没计算过）
                                    if(QDCommon.JjCommon.IsShModel)
                                    {
                                        QDBusiness.MultiDocumentHelper.SetItemChangeType(xm, mementos);
                                        xm.SetShTypeCalced(false,true);
                                    }
                                }



                            }

                            // Recalculation and both refreshes run once after the loop, not once
                            // per item.
                            CalcActiveCatalog(false);
                            View.RefreshView(false);
                            View.RefreshActiveExpansionView(false);

                            if (mementos.Count > 0)
                            {
                                // 生成备忘录
                                return new RaldaZa.QD2013.HistoryMementos.ElementHistoryMementoGroup(RaldaZa.QD2013.QDCommon.CommonUtil.RsRepeatCode, mementos);
                            }


                        }
                    }








                }




            }



            // Reached on cancel, when no eligible item was selected, or when no memento was
            // collected.
            return null;
        }
    }

    [Cmd("工程量.基础图形库")]
    public class 基础图形库New : NewFbfxViewAction
    {
        

        public 基础图形库New(RaldaZa.QD2013.BillQuantity.BillQuantityForm billQuantityForm) : base(billQuantityForm)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {

            

            #region 新处理

            
                var xm = this.SelectItem;

                // With no selected item the library is never opened.
                if (xm == null)
                {
                    return null;
                }

                // Disposed in the finally block whether the dialog succeeds, is cancelled or
                // throws.
                var dll = new RaldaZa.Framework.Core.PelvoRioViewDll(RaldaZa.QD2013.QDCommon.CommonUtil.ImageModifyCode);

                try
                {

                    string xml;
                    string exp;

                    // Only a true result writes the returned XML; on false the method falls
                    // through to return null.
                    if (dll.MyOpenPelvoRioView(new RaldaZa.Framework.Core.PelvoRioViewOption()
                    {
                        LibFile = RaldaZa.QD2013.QDCommon.QdPath.GetCalclibFile(),
                        UseCBigSign=true   // 用双精度类型，否则有些图形面积不准

                   
                    }, out xml, out exp))
                    {
                        using (RaldaZa.QD2013.Model.GenAndSetMementoMonitor monitor = new RaldaZa.QD2013.Model.GenAndSetMementoMonitor())
                        {

                            // The memento is taken before SlExp is overwritten, so undo can
                            // restore the previous expression.
                            RaldaZa.QD2013.Model.MementoMonitorVistor.Notify(() => { return xm.GenerateMemento(RaldaZa.QD2013.Model.MementoKind.ChangedPropValue); });


                            // 设置表达式
                            xm.SlExp = xml;

                            View.RefreshView(true);

                            // Returned from inside the using block, so the monitor is disposed
                            // after this history object is built.
                            return new RaldaZa.QD2013.HistoryMementos.MementoMonitorHistory(RaldaZa.QD2013.QDCommon.CommonUtil.IncirleExpCode);
                        }

                    }
                }
                finally
                {
                    if (dll != null) dll.Dispose();
                }
            
            return null;


            #endregion





        }



    }
}
