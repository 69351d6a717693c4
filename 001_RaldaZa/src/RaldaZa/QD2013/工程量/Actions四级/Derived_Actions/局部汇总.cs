/*
 * Handles the 工程量.局部汇总 command. It resolves the active catalog and its Dwgc, stops under the 逐级汇总
 * summary mode, and recalculates that Dwgc. It then opens a modal 局部汇总窗体 given the workspace, its
 * document and both catalogs.
 */
using System.Windows.Forms;
using RaldaZa.Framework.Core;
using RaldaZa.QD2013.BillQuantity;
using RaldaZa.QD2013.Model;
using RaldaZa.QD2013.QDCommon;
using RaldaZa.QD2013.WorkSpace.工程目录.Others;
using RaldaZa.QD2013.工程量.Actions;

namespace RaldaZa.QD2013.工程量.Actions四级.Derived_Actions
{
	[Cmd("工程量.局部汇总")]
	public class 局部汇总 : NewFbfxViewAction
	{
		public 局部汇总(BillQuantityForm billQuantityForm) : base(billQuantityForm)
		{
		}

		public override IHistoryMemento PerformAction(IDocumentWorkspace workspace)
		{
			Dwgc dwgc = null;
			GcCatalog gcCatalog = null;
			if (workspace != null)
			{
				// An active Dwgc serves as both catalog and Dwgc. For an Fxgc, the Dwgc is taken
				// from its parent chain. Any other catalog ends the command.
				if (workspace.ActiveCatalog is Dwgc)
				{
					dwgc = (Dwgc) workspace.ActiveCatalog;
					gcCatalog = (Dwgc) workspace.ActiveCatalog;
				}
				else if (workspace.ActiveCatalog is Fxgc)
				{
					gcCatalog = (Fxgc) workspace.ActiveCatalog;
					dwgc = ((QObject) workspace.ActiveCatalog).ReversalParent<Dwgc>(false);
				}
				else
				{
					return null;
				}
			}
			if (AppSetting.CurCalcHzFs == QDCommon.枚举.工程汇总方式.逐级汇总)
			{
				MessageBox.Show("逐级汇总方式下不可使用‘局部汇总’命令！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return null;
			}
			局部汇总窗体 局部汇总窗体 = new 局部汇总窗体();
			// The Dwgc is recalculated before the form is filled and shown.
			workspace.Calcer.CalcElement(dwgc, true);
			局部汇总窗体.WorkSpace = workspace;
			局部汇总窗体.OldDocument = workspace.Document;
			局部汇总窗体.CurCatalog = gcCatalog;
			局部汇总窗体.CurDwgc = dwgc;
			局部汇总窗体.Init();
			局部汇总窗体.ShowDialog();
			// Every path returns null, including after the dialog closes.
			return null;
		}
	}
}
