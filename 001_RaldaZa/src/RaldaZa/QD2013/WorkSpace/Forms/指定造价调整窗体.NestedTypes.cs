/*
 * Holds nested helpers for the price-adjustment form: static wrappers that forward layout and
 * initialization calls to a Form, Control or ISupportInitialize, a tree cell-style handler, a
 * recursive catalog selector, and the objects that run an adjustment on a separate thread.
 * AdjustContext carries the form and a preview flag to AdjustWorker. AdjustWorker's Run reads the
 * form's check boxes and tree lists, calls DoAdjust, and stores the outcome in the static
 * oneKeyResult. AdjustThreadContext pairs that worker with its Thread: StartAdjust starts the
 * thread and waits until it reports running, and CancelAdjust aborts it and waits for the abort to
 * finish before closing the wait form.
 */
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDBusiness;
using RaldaZa.QD2013.QDBusiness.统一调价;
using RaldaZa.QD2013.QDBusiness.自动调价;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
    public partial class 指定造价调整窗体 : Form
    {
        /// <summary>
        /// Each wrapper casts its object argument to the target type, so passing an object of any
        /// other type throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object a, System.Windows.Forms.FormStartPosition b)
        {
            ((System.Windows.Forms.Form)a).StartPosition = b;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInitOf(object a)
        {
            ((System.ComponentModel.ISupportInitialize)a).EndInit();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).ResumeLayout(b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object a)
        {
            ((System.Windows.Forms.Control)a).PerformLayout();
        }

        /// <summary>
        /// Makes the same call as ResumeControlLayout and differs from it only by name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object a, bool b)
        {
            ((System.Windows.Forms.Control)a).ResumeLayout(b);
        }

        /// <summary>
        /// Supplies the cell-style callback for a tree list; the static constructor creates one
        /// shared instance.
        /// </summary>
        [System.Serializable]
        private sealed class CellStyleHandler
        {
            public static readonly 指定造价调整窗体.CellStyleHandler Instance;

            /// <summary>
            /// Stays null until some caller assigns it, since nothing in this class sets it.
            /// </summary>
            public static GetCustomNodeCellStyleEventHandler CachedHandler;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static CellStyleHandler()
            {
                QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
                Instance = new 指定造价调整窗体.CellStyleHandler();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public CellStyleHandler()
            {
                QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
                aXkVIyt85UhEnSLRUXlQ(this);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void OnCustomNodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs args)
            {
                // Only the one column whose field name comes from the string lookup is styled;
                // every other column keeps its normal appearance.
                if (args.Column.FieldName == HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(449592))
                {
                    AdjustPriceModel adjustPriceModel = args.Node.Tag as AdjustPriceModel;
                    // The null check skips rows whose tag is not an AdjustPriceModel; a model
                    // whose TzPrice is not equal to 0.0 is drawn in red, so rows with a nonzero
                    // TzPrice stand out.
                    if (adjustPriceModel != null && !adjustPriceModel.TzPrice.Equals(0.0))
                    {
                        args.Appearance.ForeColor = Color.Red;
                    }
                }
            }
        }

        /// <summary>
        /// Writes one check state into every AdjustPriceCatalog in a node collection, refreshing
        /// each node and handing its children to action; if action points back to SelectNodes, the
        /// flag spreads through the whole subtree.
        /// </summary>
        private sealed class NodeSelector
        {
            /// <summary>
            /// The TzSelect value copied into each catalog visited; one call applies the same value
            /// throughout.
            /// </summary>
            public bool selelcted;

            public System.Action<TreeListNodes> action;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public NodeSelector()
            {
                QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
                ySet4Xt8SReqA2iLYT6G(this);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void SelectNodes(TreeListNodes nodes)
            {
                foreach (TreeListNode current in nodes)
                {
                    AdjustPriceCatalog catalog = current.Tag as AdjustPriceCatalog;
                    // A node without a catalog tag is skipped together with its children, because
                    // action is never called for them.
                    if (catalog == null)
                    {
                        continue;
                    }
                    catalog.TzSelect = selelcted;
                    // RefreshNode redraws the row so the new TzSelect state shows at once.
                    current.TreeList.RefreshNode(current);
                    action.Invoke(current.Nodes);
                }
            }
        }

        /// <summary>
        /// Shared by AdjustWorker and the code that starts it: the form whose controls Run reads,
        /// and whether DoAdjust runs as a preview.
        /// </summary>
        private sealed class AdjustContext
        {
            public 指定造价调整窗体 form;

            public bool preview;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public AdjustContext()
            {
                QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
                rFZ2oXt8FU19MdyKNkXe(this);
            }
        }

        private sealed class AdjustWorker
        {
            public RaldaZa.Framework.Common.WaitForm2 waitForm;

            public 指定造价调整窗体.AdjustContext context;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public AdjustWorker()
            {
                QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
                cJqXARt8Ywqyr7kFwik0(this);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void Run()
            {
                // Declared outside the catch so the finally block can tell whether the thread is
                // being aborted.
                System.Exception a = null;
                try
                {
                    // The six check-box states are copied into TjSetting before the call;
                    // radioButton2 and preview reach DoAdjust as separate arguments.
                    TjSetting tjSetting = new TjSetting();
                    tjSetting.ChkJD = context.form.checkBox1.Checked;
                    tjSetting.ChkJG = context.form.chk_fanwei.Checked;
                    tjSetting.ChkRG = context.form.chk_exFeeRateRange.Checked;
                    tjSetting.ChkZG = context.form.chk_fromInput.Checked;
                    tjSetting.ChkXS = context.form.checkBox5.Checked;
                    tjSetting.ChkZS = context.form.checkBox6.Checked;
                    TjSetting b = tjSetting;
                    指定造价调整窗体.MementoGroupBuilder c = new 指定造价调整窗体.MementoGroupBuilder();
                    // The monitor is created before DoAdjust and disposed only after the memento
                    // step, so it is alive for both; a Count above zero decides whether anything
                    // is recorded.
                    c.mementos = new GenAndSetMementoMonitor();
                    try
                    {
                        context.form.adjustPrice.DoAdjust(context.form.WorkSpace, context.form.treeList2.Nodes, context.form.treeList1.Nodes, context.form.radioButton2.Checked, context.preview, b);
                        // The result is copied to the static field even in preview mode, so the
                        // caller can read it after the thread ends.
                        指定造价调整窗体.oneKeyResult = context.form.adjustPrice.OneKeyResult;
                        if (c.mementos.Count > 0)
                        {
                            // Nothing is submitted when Count is 0, so a run that produced no
                            // mementos leaves no history entry.
                            context.form.WorkSpace.Runer.PerformAction(new System.Func<IDocumentWorkspace, IHistoryMemento>(c.CreateMemento), false);
                        }
                    }
                    finally
                    {
                        if (c.mementos != null)
                        {
                            ((System.IDisposable)c.mementos).Dispose();
                        }
                    }
                    // OK is set only after DoAdjust and the memento step both finish without
                    // throwing.
                    waitForm.DialogResult = System.Windows.Forms.DialogResult.OK;
                    return;
                }
                catch (System.Exception a2)
                {
                    a = a2;
                    // An abort is rethrown so the thread can end; in that path the result stays at
                    // the Abort value that CancelAdjust already set.
                    if (a is System.Threading.ThreadAbortException)
                    {
                        throw a2;
                    }
                    waitForm.DialogResult = System.Windows.Forms.DialogResult.No;
                    // On any other failure the wait form gets No, and oneKeyResult holds only a
                    // message formatted from the exception text, replacing any earlier result.
                    指定造价调整窗体.oneKeyResult = new OneKeyResult() { FailLogMessage = string.Format(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(467744), a2.Message) };
                    return;
                }
                finally
                {
                    // Skipped during an abort because CancelAdjust closes the wait form itself
                    // once the abort completes.
                    if (!(a is System.Threading.ThreadAbortException))
                    {
                        waitForm.CloseLoadingForm();
                    }
                }
            }
        }

        private sealed partial class AdjustThreadContext
        {
            /// <summary>
            /// The thread running the adjustment; StartAdjust and CancelAdjust both poll its state.
            /// </summary>
            public System.Threading.Thread thread;

            public 指定造价调整窗体.AdjustWorker worker;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public AdjustThreadContext()
            {
                QX8I9PKxZ28Ha9doAO3.EpkMbIKhb3wXvfxQu1L.gE38L3mzZd8OL();
                PK44wht1XA9lVwiqBfDb(this);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void CancelAdjust(object o, System.EventArgs args)
            {
                try
                {
                    // The result is set to Abort first, and Run never overwrites it on an abort
                    // because it rethrows before reaching the code that sets No.
                    worker.waitForm.DialogResult = System.Windows.Forms.DialogResult.Abort;
                    worker.waitForm.Visible = false;
                    WaitThreadHelper.AbortThread(thread);
                    // A second wait dialog, owned by the form, stays up while the loop below
                    // checks every 500 ms until the AbortRequested flag clears, then it is
                    // disposed.
                    IWaitDialogChanger changer = (IWaitDialogChanger)WaitThreadHelper.NewWait(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(467846), HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(424572), worker.context.form);
                    try
                    {
                        while (WaitThreadHelper.GetThreadState(thread).HasFlag(System.Threading.ThreadState.AbortRequested))
                        {
                            WaitThreadHelper.Sleep(500);
                        }
                    }
                    finally
                    {
                        if (changer != null)
                        {
                            WaitThreadHelper.DisposeObject(changer);
                        }
                    }
                    // Closing here stands in for the close that Run's finally block skips on an
                    // abort.
                    WaitThreadHelper.CloseLoadingForm(worker.waitForm);
                }
                catch (System.Exception)
                {
                }
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal void StartAdjust(object o, System.EventArgs args)
            {
                // Pending UI messages are processed before the thread starts.
                WaitThreadHelper.DoEvents();
                WaitThreadHelper.StartThread(thread);
                // ThreadState.Running is 0, so an exact match means a started foreground thread,
                // while a started background thread reports Background alone; the loop checks once
                // a second until either holds.
                while (WaitThreadHelper.GetThreadState(thread) != System.Threading.ThreadState.Running
                    && WaitThreadHelper.GetThreadState(thread) != System.Threading.ThreadState.Background)
                {
                    WaitThreadHelper.Sleep(1000);
                }
            }
        }
    }
}
