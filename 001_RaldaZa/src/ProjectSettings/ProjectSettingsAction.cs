/*
 * Shows the 工程设置窗体_YN dialog modally over the workspace's document. If a GenAndSetMementoMonitor
 * counted any mementos while the dialog was open, they are returned as one group named 属性.
 */
using System.Runtime.CompilerServices;
using RaldaZa.QD2013;
using RaldaZa.QD2013.HistoryMementos;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.WorkSpace.Forms;
namespace ProjectSettings
{
	[Cmd("工程.设置", new object[0])]
	internal class ProjectSettingsAction : DocumentWorkspaceAction
	{
		public override IHistoryMemento PerformAction(IDocumentWorkspace a)
		{
			// Without a workspace there is no document to give the dialog, so nothing opens.
			if (a == null)
			{
				return null;
			}
			工程设置窗体_YN @object = new 工程设置窗体_YN();
			using (@object)
			{
				using (GenAndSetMementoMonitor genAndSetMementoMonitor = new GenAndSetMementoMonitor())
				{
					@object.Workspace = a;
					@object.Document = a.Document;
					@object.Init();
					@object.TopLevel = true;
					// ShowDialog blocks until the dialog closes, so the monitor is still live for
					// every change the dialog makes.
					@object.ShowDialog();
					if (genAndSetMementoMonitor.Count > 0)
					{
						return new ElementHistoryMementoGroup("属性", genAndSetMementoMonitor);
					}
				}
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ProjectSettingsAction()
		{
			RunInitialization();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunInitialization()
		{
			CalcInitializer.AppBootstrap.lvuaXG6zTnu3n();
		}
	}
}
