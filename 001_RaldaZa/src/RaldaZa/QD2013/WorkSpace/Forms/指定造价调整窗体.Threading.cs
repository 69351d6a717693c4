/*
 * Wraps thread, wait-dialog and message-pump calls as static helpers that take loosely typed
 * arguments and cast them, so a caller can start a worker thread, show a wait form, poll the
 * thread's state with sleeps and message pumping, then close or dispose the form. A separate
 * builder turns a collected set of mementos into one history entry.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using RaldaZa.Framework.Common;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RaldaZa.Framework.Data;

namespace RaldaZa.QD2013.WorkSpace.Forms
{
	public partial class 指定造价调整窗体 : Form
	{
		private sealed partial class WaitThreadHelper
		{
			/// <summary>
			/// The argument must be a Thread; any other type throws InvalidCastException.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void AbortThread(object thread)
			{
				((Thread)thread).Abort();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static object NewWait(object caption, object message, object owner)
			{
				// Caption and message must be strings or null and owner a Form, or the cast
				// throws.
				return WaitUtils.NewWait((string)caption, (string)message, (Form)owner);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void Sleep(int milliseconds)
			{
				Thread.Sleep(milliseconds);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static System.Threading.ThreadState GetThreadState(object thread)
			{
				// The state is a snapshot that can change as soon as it is read.
				return ((Thread)thread).ThreadState;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void DisposeObject(object disposable)
			{
				((IDisposable)disposable).Dispose();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void CloseLoadingForm(object waitForm)
			{
				((WaitForm2)waitForm).CloseLoadingForm();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void DoEvents()
			{
				// Processes pending window messages on the calling thread, so the UI stays
				// responsive while it waits.
				Application.DoEvents();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal static void StartThread(object thread)
			{
				((Thread)thread).Start();
			}
		}

		private sealed class MementoGroupBuilder
		{
			/// <summary>
			/// The caller must set this before calling CreateMemento, because the group wraps
			/// whatever it holds at that moment.
			/// </summary>
			public GenAndSetMementoMonitor mementos;

			[MethodImpl(MethodImplOptions.NoInlining)]
			internal IHistoryMemento CreateMemento(IDocumentWorkspace workspce)
			{
				// The group's caption comes from a numbered string lookup.
				return new ElementHistoryMementoGroup(HwHp17KdMbb9H16exS3.H3gSDMKsHDQ8wrt746O.YOOnZ6LLN90(467870), mementos);
			}
		}
	}
}
