/*
 * Replaces the fee template of the active Fxgc catalog. It collects the owning Dwgc's Ration, the
 * document's JJLX, and the catalog's MBMC and Tags, then shows the replace-template dialog. When
 * the dialog returns true, it resets the catalog to the chosen macro file, recalculates it and
 * refreshes the view. A property memento taken before the reset is then pushed as an undo group
 * through workspace.Runer. Any exception is shown in a message box.
 */
using RaldaZa.QD2013.FeeConfig;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QdViewShare.ReplaceTemplet;
using RaldaZa.QD2013.TemplateCenter;
using System;
using System.Windows.Forms;
using Document = RaldaZa.QD2013.Model.Document;

namespace RaldaZa.QD2013.取费设置.Actions.Derived_Actions
{
    [Cmd("取费设置.模板详细")]
    public class 模板详细 : FeeConfigViewAction
    {
        public 模板详细(BaseFeeConfigForm view)
            : base(view)
        {
        }

        public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
        {
            try
            {
                Fxgc fxgc = View.Workspace.ActiveCatalog as Fxgc;
                // The Dwgc comes from fxgc through ReversalParent; if either fxgc or dwgc is null,
                // nothing happens and null is returned.
                Dwgc dwgc = fxgc?.ReversalParent<Dwgc>(false);
                var doc = fxgc?.GetDocument();
                if (fxgc != null && dwgc != null)
                {
                    string macroMb = dwgc.Info.Ration;
                    string gcjj = doc.GcInfo.JJLX;
                    string mbMc = fxgc.Info.MBMC;
                    // A null Tags value is passed to the dialog as an empty string.
                    string mbTag = fxgc.Info.Tags ?? "";
                    string newMbMacroFile =  "";
                    // If this returns false, nothing is reset, recalculated or recorded.
                    if(ReplaceTempletHelper.ShowReplaceTempletForm(macroMb, gcjj, mbMc, out newMbMacroFile,mbTag,fxgc))
                    {
                        var view = (FeeConfigForm)View;
                        if (workspace != null && workspace.ActiveCatalog != null)
                        {
                            var mem = new GenAndSetMementoMonitor();
                            try
                            {
                                // The Info memento is taken before ResetCatalogMb, so it reflects
                                // the values from before the new template.
                                mem.Add(
                                    workspace.ActiveCatalog.Info.GenerateMemento(MementoKind.ChangedPropValue));
                                DocTempleteHelper.ResetCatalogMb(workspace.ActiveCatalog,
                                    newMbMacroFile);
                                // The catalog is marked as not calculated before CalcActiveCatalog
                                // runs.
                                workspace.ActiveCatalog.SetCalcedFalse(true);
                                workspace.Calcer.CalcActiveCatalog(false);
                                view.RefreshData();
                                // An undo group is pushed only when at least one memento was
                                // collected.
                                if (mem.Count > 0)
                                {
                                    workspace.Runer.PerformAction(m => new ElementHistoryMementoGroup("获取其他数据", 
                                        mem), false);
                                }
                            }
                            finally
                            {
                                // The monitor is disposed even if the reset, calculation or
                                // refresh throws; that exception then reaches the outer catch.
                                if (mem != null)
                                {
                                    mem.Dispose();
                                }
                            }
                            // The label shows the catalog's Tags as read after the reset.
                            view.lblExtProps.Text = String.Format("模板类型：{0}",
                              fxgc.Info.Tags);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // Every path returns null; any undo entry was already pushed through Runer above.
            return null;
        }
    }
}
